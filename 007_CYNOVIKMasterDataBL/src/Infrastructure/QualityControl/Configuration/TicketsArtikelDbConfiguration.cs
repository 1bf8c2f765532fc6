/*
 * Maps TicketsArtikelDb onto the TICKETSARTIKEL table for EF Core and ties each row to its
 * Tickets, Seriennummern, Artikel and Seriennummern_SNIDNeu navigations through Char(14) foreign
 * keys.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration
{
    public class TicketsArtikelDbConfiguration : IEntityTypeConfiguration<TicketsArtikelDb>
    {
        public void Configure(EntityTypeBuilder<TicketsArtikelDb> builder)
        {
            builder.ToTable("TICKETSARTIKEL");
            builder.HasKey(q => q.ID);
            // This uses the same key scheme as SMZUSTAENDE: RadixNewIdValueGenerator supplies the
            // ID for new rows added without one.
            builder.Property(q => q.ID).HasColumnName("TckArtID")
                .HasColumnType("Char").HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Position).HasColumnName("TckArtPosition");
            builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
            // SMArtZustandID is mapped only as a column, and this class configures no navigation
            // or foreign key for it.
            builder.Property(q => q.SMArtZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Bemerkung).HasColumnName("TckArtBemerkung")
                .HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.SNIDNeu).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Bemerkung2).HasColumnName("TckArtBemerkung2")
                .HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.MCBC).HasColumnName("TckArtMCBC");
            builder.Property(q => q.MDBC).HasColumnName("TckArtMDBC");

            // Each HasOne().WithMany() creates a one-way reference with no collection on the
            // principal side. Whether a link is required, and so cascades on delete by convention,
            // depends on whether its key property is nullable.
            builder.HasOne(q => q.Tickets).WithMany().HasForeignKey(q => q.TckID);
            builder.HasOne(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // SNIDNeu has its own navigation, so it and Snid act as two independent references.
            builder.HasOne(q => q.Seriennummern_SNIDNeu).WithMany().HasForeignKey(q => q.SNIDNeu);
        }
    }
}
