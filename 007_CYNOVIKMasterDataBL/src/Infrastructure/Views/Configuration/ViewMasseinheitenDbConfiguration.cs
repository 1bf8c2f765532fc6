/*
 * Maps the keyless entity ViewMasseinheitenDb onto VIEWMASSEINHEITEN and caps its string-named
 * properties. It follows the same pattern as the other view configurations: a read-only, untracked
 * mapping where HasMaxLength only shapes column and parameter sizes.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewMasseinheitenDbConfiguration : IEntityTypeConfiguration<ViewMasseinheitenDb>
{
    public void Configure(EntityTypeBuilder<ViewMasseinheitenDb> builder)
    {
        // Because this mapping is keyless, rows read through it are never tracked or saved.
        builder.ToTable("VIEWMASSEINHEITEN")
            .HasNoKey();

        builder.Property("Massid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Masskode").HasMaxLength(10);
        // Massbezeichnung1 to 3 and their plural variants all share a length of 50.
        // Massbezeichnung and Massbezeichnungplur further down use the same 50 limit.
        builder.Property("Massbezeichnung1").HasMaxLength(50);
        builder.Property("Massbezeichnung2").HasMaxLength(50);
        builder.Property("Massbezeichnung3").HasMaxLength(50);
        builder.Property("Massbezeichnungplur1").HasMaxLength(50);
        builder.Property("Massbezeichnungplur2").HasMaxLength(50);
        builder.Property("Massbezeichnungplur3").HasMaxLength(50);
        builder.Property("Txtid").HasMaxLength(14);
        builder.Property("Massid2").HasMaxLength(14);
        builder.Property("Massunkode").HasMaxLength(3);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Massbezeichnung").HasMaxLength(50);
        builder.Property("Massbezeichnungplur").HasMaxLength(50);
        // Masskuerzel is given 4000, much wider than the 10-character Masskode. Sprid and
        // Spralternativesprid below are both capped at 3.
        builder.Property("Masskuerzel").HasMaxLength(4000);
        builder.Property("Sprid").HasMaxLength(3);
        builder.Property("Spralternativesprid").HasMaxLength(3);
        builder.Property("Massaswcode").HasMaxLength(10);
        builder.Property("Massxreccode").HasMaxLength(5);
    }
}
