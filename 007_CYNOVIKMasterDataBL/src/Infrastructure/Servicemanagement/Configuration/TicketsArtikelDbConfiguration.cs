/*
 * Maps TicketsArtikelDb onto the TICKETSARTIKEL table. Each row references one ticket and one
 * article, and it can reference two rows in SeriennummernDb through Snid and SNIDNeu. A row also
 * holds two Varchar2(4000) remarks and uses UpdateCnt for optimistic concurrency. The four
 * relationships have no inverse collections, so the tickets, articles and serial numbers cannot
 * navigate back to these rows.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class TicketsArtikelDbConfiguration : IEntityTypeConfiguration<TicketsArtikelDb>
{
    public void Configure(EntityTypeBuilder<TicketsArtikelDb> builder)
    {
        builder.ToTable("TICKETSARTIKEL");
        builder.HasKey(b => b.ID);
        builder.Property(b => b.ID).HasColumnName("TckArtID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(b => b.TckID).HasColumnType("Char").HasMaxLength(14);
        // The position is stored under the name TckArtPosition with the provider's default type.
        // This mapping places no uniqueness rule on it within a ticket.
        builder.Property(b => b.Position).HasColumnName("TckArtPosition");
        builder.Property(b => b.Snid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.SMArtZustandID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.Bemerkung).HasColumnName("TckArtBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(b => b.UpdateCnt).IsConcurrencyToken();
        builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // SNIDNeu uses the same Char(14) format as Snid. Both columns are foreign keys into
        // SeriennummernDb.
        builder.Property(b => b.SNIDNeu).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.Bemerkung2).HasColumnName("TckArtBemerkung2").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(b => b.MCBC).HasColumnName("TckArtMCBC");
        builder.Property(b => b.MDBC).HasColumnName("TckArtMDBC");

        builder.HasOne<TicketsDb>(q => q.Tickets).WithMany().HasForeignKey(q => q.TckID);
        // Snid and SNIDNeu both point at SeriennummernDb. Each relationship states its navigation
        // and foreign key explicitly, which fixes which key loads which navigation.
        builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        builder.HasOne<SeriennummernDb>(q => q.Seriennummern_SNIDNeu).WithMany().HasForeignKey(q => q.SNIDNeu);
    }
}
