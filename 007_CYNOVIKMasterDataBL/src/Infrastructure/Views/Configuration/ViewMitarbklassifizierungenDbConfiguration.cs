/*
 * Maps the VIEWMITARBKLASSIFIZIERUNGEN view onto the keyless ViewMitarbklassifizierungenDb entity
 * and sets maximum lengths for its string properties. The properties come in repeating groups:
 * three numbered Kladefbezeichnung variants plus an unnumbered one, ten Kladefebene levels each
 * with bez1 to bez3 and an unnumbered bez, and ten Klakode properties. After these come properties
 * such as Klaid, Mitarbklaid, Mitarbid and Firmaid. EF Core applies these settings once while
 * building the model, and queries on the entity then read from the view.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;


/// <summary>
/// Follows the same IEntityTypeConfiguration pattern as the other view mappings beside it, so the
/// class can be registered with ApplyConfiguration or found by ApplyConfigurationsFromAssembly.
/// </summary>
public class ViewMitarbklassifizierungenDbConfiguration : IEntityTypeConfiguration<ViewMitarbklassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<ViewMitarbklassifizierungenDb> builder)
    {
        // Keyless, so instances are not tracked and cannot be saved. With no key, several rows
        // with equal values come back as distinct objects.
        builder.ToTable("VIEWMITARBKLASSIFIZIERUNGEN")
               .HasNoKey(); // Since this is a view

        // Basic property configurations
        builder.Property(e => e.Kladefid).HasMaxLength(14);
        builder.Property(e => e.Kladefkode).HasMaxLength(6);
        builder.Property(e => e.Kladefbezeichnung1).HasMaxLength(30);
        builder.Property(e => e.Kladefbezeichnung2).HasMaxLength(30);
        builder.Property(e => e.Kladefbezeichnung3).HasMaxLength(30);
        // Ebene specific configurations
        builder.Property(e => e.Kladefebene1bez1).HasMaxLength(30);
        // All 40 Kladefebene properties use 30: levels 1 to 10, each with the suffixes bez1, bez2,
        // bez3 and bez, give 10 × 4 = 40 calls.
        builder.Property(e => e.Kladefebene1bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene1bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene1bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene2bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene2bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene2bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene2bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene3bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene3bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene3bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene3bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene4bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene4bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene4bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene4bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene5bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene5bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene5bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene5bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene6bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene6bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene6bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene6bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene7bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene7bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene7bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene7bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene8bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene8bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene8bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene8bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene9bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene9bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene9bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene9bez).HasMaxLength(30);
        builder.Property(e => e.Kladefebene10bez1).HasMaxLength(30);
        builder.Property(e => e.Kladefebene10bez2).HasMaxLength(30);
        builder.Property(e => e.Kladefebene10bez3).HasMaxLength(30);
        builder.Property(e => e.Kladefebene10bez).HasMaxLength(30);
        builder.Property(e => e.Kladefbezeichnung).HasMaxLength(30);
        // Klaid keeps the length of 14 used by most properties ending in id across these view
        // mappings (Kladefid, Txtid, Mitarbklaid and Mitarbid too), while Kladefkode above is only
        // 6.
        builder.Property(e => e.Klaid).HasMaxLength(14);
        // Klakode1 through Klakode10 are ten separate properties, each capped at 12.
        builder.Property(e => e.Klakode1).HasMaxLength(12);
        builder.Property(e => e.Klakode2).HasMaxLength(12);
        builder.Property(e => e.Klakode3).HasMaxLength(12);
        builder.Property(e => e.Klakode4).HasMaxLength(12);
        builder.Property(e => e.Klakode5).HasMaxLength(12);
        builder.Property(e => e.Klakode6).HasMaxLength(12);
        builder.Property(e => e.Klakode7).HasMaxLength(12);
        builder.Property(e => e.Klakode8).HasMaxLength(12);
        builder.Property(e => e.Klakode9).HasMaxLength(12);
        builder.Property(e => e.Klakode10).HasMaxLength(12);
        builder.Property(e => e.Txtid).HasMaxLength(14);
        builder.Property(e => e.Klagliederung).HasMaxLength(15);
        // Klabezeichnung allows 4000 characters, far more than the 30 given to every Kladef text
        // property above.
        builder.Property(e => e.Klabezeichnung).HasMaxLength(4000);
        builder.Property(e => e.Sprid).HasMaxLength(3);
        builder.Property(e => e.Mitarbklaid).HasMaxLength(14);
        builder.Property(e => e.Mitarbid).HasMaxLength(14);
        // Firmaid is 3 here, as in the other view mappings beside it. Mitarbid is 14 in each view
        // that has it, so values taken from these views line up on equal lengths.
        builder.Property(e => e.Firmaid).HasMaxLength(3);
        builder.Property(e => e.Mitarbklabemerkung).HasMaxLength(500);
        builder.Property(e => e.Createuser).HasMaxLength(14);
        builder.Property(e => e.Updateuser).HasMaxLength(14);
    }
}
