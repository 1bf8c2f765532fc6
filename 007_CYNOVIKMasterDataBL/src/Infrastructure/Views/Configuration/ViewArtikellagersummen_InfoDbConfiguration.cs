/*
 * Maps the keyless entity ViewArtikellagersummen_InfoDb onto VIEWARTIKELLAGERSUMMEN_INFO for EF
 * Core and sets maximum lengths on seven string columns by name. Rows are queried but not tracked
 * or saved.
 */
using System.Reflection.Emit;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYNOVIK.MasterData.BL.Infrastructure.Views;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewArtikellagersummen_InfoDbConfiguration : IEntityTypeConfiguration<ViewArtikellagersummen_InfoDb>
{
   public void Configure(EntityTypeBuilder<ViewArtikellagersummen_InfoDb> builder)
   {
        builder.ToTable("VIEWARTIKELLAGERSUMMEN_INFO").HasNoKey();
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Artid").HasMaxLength(14);
        builder.Property("Artmatrixid").HasMaxLength(14);
        builder.Property("Depotid").HasMaxLength(14);
        builder.Property("Stplid").HasMaxLength(14);
        builder.Property("Artlagerstellplatz").HasMaxLength(20);
        // Artlagerbjahr allows 8 characters, the only length of 8 in this view.
        builder.Property("Artlagerbjahr").HasMaxLength(8);
    }
}
