/*
 * Maps the VIEWMITARBZEIT_ZEITERFASSUNG view onto the keyless ViewMitarbzeit_ZeiterfassungDb
 * entity, which EF Core only reads, and sets maximum lengths for its string properties.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewMitarbzeit_ZeiterfassungDbConfiguration : IEntityTypeConfiguration<ViewMitarbzeit_ZeiterfassungDb>
{
    public void Configure(EntityTypeBuilder<ViewMitarbzeit_ZeiterfassungDb> builder)
    {
        builder.ToTable("VIEWMITARBZEIT_ZEITERFASSUNG")
               .HasNoKey(); // Since this is a view

        // Basic property configurations
        builder.Property(e => e.Mitarbzeitid).HasMaxLength(14);
        // Firmaid at 3 and Mitarbid at 14 match the lengths used in the other view mappings.
        builder.Property(e => e.Firmaid).HasMaxLength(3);
        builder.Property(e => e.Mitarbid).HasMaxLength(14);
        builder.Property(e => e.Mitarbzeitbemerkung).HasMaxLength(500);
        builder.Property(e => e.Mitarbzeitvgid).HasMaxLength(14);
        builder.Property(e => e.Mitarbzeitvgkode).HasMaxLength(10);
        builder.Property(e => e.Prjid).HasMaxLength(14);
        builder.Property(e => e.Pspdetid).HasMaxLength(14);
        builder.Property(e => e.Aufid).HasMaxLength(14);
        // Kode is allowed 4000 characters while Bezeichnung gets 100. The Mitarbzuw_Zeiterfassung
        // view mapping uses the same pair of lengths.
        builder.Property(e => e.Kode).HasMaxLength(4000);
        builder.Property(e => e.Bezeichnung).HasMaxLength(100);
        builder.Property(e => e.Sprid).HasMaxLength(3);
        builder.Property(e => e.Callid).HasMaxLength(14);
    }
}
