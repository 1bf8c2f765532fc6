/*
 * Maps the activities view as a keyless entity and limits the lengths of its three id columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Keyless mapping of VIEWAKTIVITAETEN, read only.
/// </summary>
public class ViewAktivitaetenDbConfiguration : IEntityTypeConfiguration<ViewAktivitaetenDb>
{
    public void Configure(EntityTypeBuilder<ViewAktivitaetenDb> builder)
    {
        // HasNoKey stops EF Core from tracking these rows or saving changes to them, so the entity
        // can only be queried.
        builder.ToTable("VIEWAKTIVITAETEN")
            .HasNoKey();

        builder.Property(e => e.Aktid)
            .HasMaxLength(14);
        builder.Property(e => e.Firmaid)
            .HasMaxLength(3);
        builder.Property(e => e.Tckid)
            .HasMaxLength(14);
    }
}
