/*
 * Maps the classification definitions view as a keyless entity and sets the lengths of its two id
 * columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Keyless mapping of VIEWKLASSIFIZIERUNGSDEF, read only.
/// </summary>
public class ViewKlassifizierungsdefDbConfiguration : IEntityTypeConfiguration<ViewKlassifizierungsdefDb>
{
    public void Configure(EntityTypeBuilder<ViewKlassifizierungsdefDb> builder)
    {
        builder.ToTable("VIEWKLASSIFIZIERUNGSDEF")
            .HasNoKey();

        // The maximum lengths only shape the column and parameter types EF Core uses. EF Core does
        // not check or cut values against them.
        builder.Property(e => e.Kladefid)
            .HasMaxLength(14);
        builder.Property(e => e.Firmaid)
            .HasMaxLength(3);
    }
}
