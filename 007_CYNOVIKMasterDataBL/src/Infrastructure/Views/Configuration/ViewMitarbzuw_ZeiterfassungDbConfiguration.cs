/*
 * Maps the VIEWMITARBZUW_ZEITERFASSUNG view onto the keyless, read-only
 * ViewMitarbzuw_ZeiterfassungDb entity and caps the lengths of its seven configured string
 * properties.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewMitarbzuw_ZeiterfassungDbConfiguration : IEntityTypeConfiguration<ViewMitarbzuw_ZeiterfassungDb>
{
    public void Configure(EntityTypeBuilder<ViewMitarbzuw_ZeiterfassungDb> builder)
    {
        builder.ToTable("VIEWMITARBZUW_ZEITERFASSUNG")
               .HasNoKey(); // Since this is a view

        // Basic property configurations
        builder.Property(e => e.Firmaid).HasMaxLength(3);
        builder.Property(e => e.Mitarbid).HasMaxLength(14);
        builder.Property(e => e.Prjid).HasMaxLength(14);
        builder.Property(e => e.Aufid).HasMaxLength(14);
        // Kode, Bezeichnung and Sprid use the same lengths (4000, 100 and 3) as in the
        // Mitarbzeit_Zeiterfassung view mapping.
        builder.Property(e => e.Kode).HasMaxLength(4000);
        builder.Property(e => e.Bezeichnung).HasMaxLength(100);
        builder.Property(e => e.Sprid).HasMaxLength(3);
    }
}
