/*
 * Maps the keyless ViewArtikellagersummen_InfoDb type, whose class comes from the MasterData views
 * namespace, to VIEWARTIKELLAGERSUMMEN_INFO and sets its string lengths: 3 for Firmaid, 14 for the
 * ids, 20 for Artlagerstellplatz and 8 for Artlagerbjahr. Because no key is defined, its rows are
 * read-only through EF.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views.Configuration;

public class ViewArtikellagersummen_InfoDbConfiguration : IEntityTypeConfiguration<ViewArtikellagersummen_InfoDb>
{
    public void Configure(EntityTypeBuilder<ViewArtikellagersummen_InfoDb> builder)
    {
        builder.ToTable("VIEWARTIKELLAGERSUMMEN_INFO")
            .HasNoKey();

        builder.Property(e => e.Firmaid)
            .HasMaxLength(3);
        builder.Property(e => e.Artid)
            .HasMaxLength(14);
        builder.Property(e => e.Artmatrixid)
            .HasMaxLength(14);
        builder.Property(e => e.Depotid)
            .HasMaxLength(14);
        builder.Property(e => e.Stplid)
            .HasMaxLength(14);
        builder.Property(e => e.Artlagerstellplatz)
            .HasMaxLength(20);
        builder.Property(e => e.Artlagerbjahr)
            .HasMaxLength(8);
    }
}
