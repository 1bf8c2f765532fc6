/*
 * Maps the article counter type entity onto ARTIKELZAEHLERTYPEN for EF Core. It links one counter
 * type to two article references, Artikel through ArtID and Artikel_ArtZaehlTypArtID through
 * ArtZaehlTypArtID, each with its own foreign key. It also sets Char ID columns, prefixed price,
 * limit and formula columns and a concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

public class ArtikelZaehlerTypenDbConfiguration : IEntityTypeConfiguration<ArtikelZaehlerTypenDb>
{
    public void Configure(EntityTypeBuilder<ArtikelZaehlerTypenDb> builder)
    {
        builder.ToTable("ARTIKELZAEHLERTYPEN");

        builder.HasKey(q => q.ID);

        builder.Property(q => q.ID).HasColumnName("ArtZaehlTypID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.ZaehlTypID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Position).HasColumnName("ArtZaehlTypPosition");
        builder.Property(q => q.ArtZaehlTypArtID).HasColumnType("Char").HasMaxLength(14);
        // Bemerkung is capped at 500 and BerechnungFormel at 4000. Both are Varchar2, so shorter
        // values are stored without the blank padding that the Char ID columns receive.
        builder.Property(q => q.Bemerkung).HasColumnName("ArtZaehlTypBemerkung").HasColumnType("Varchar2").HasMaxLength(500);

        // UpdateCnt is checked in the WHERE clause on update and delete. A stale value makes
        // SaveChanges throw DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.PreisEinheit).HasColumnName("ArtZaehlTypPreisEinheit");
        builder.Property(q => q.KopienPreisHW).HasColumnName("ArtZaehlTypKopienPreisHW");
        builder.Property(q => q.ACVMin).HasColumnName("ArtZaehlTypACVMin");
        builder.Property(q => q.ACVMax).HasColumnName("ArtZaehlTypACVMax");
        builder.Property(q => q.BerechnungFormel).HasColumnName("ArtZaehlTypBerechnungFormel").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.KopienEKPreisHW).HasColumnName("ArtZaehlTypKopienEKPreisHW");
        builder.Property(q => q.Farbe).HasColumnName("ArtZaehlTypFarbe");

        // ZaehlTypID is the foreign key to ZaehlerTypenDb, and no inverse collection is declared.
        builder.HasOne<ZaehlerTypenDb>(q => q.ZaehlerTypen).WithMany().HasForeignKey(q => q.ZaehlTypID);

        // Two relationships target ArtikelDb, so each call names its own navigation and foreign
        // key. This keeps ArtID bound to Artikel and ArtZaehlTypArtID bound to
        // Artikel_ArtZaehlTypArtID. If either lambda were dropped, EF Core would have to infer the
        // pairing for two links to the same type.
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        builder.HasOne<ArtikelDb>(q => q.Artikel_ArtZaehlTypArtID).WithMany().HasForeignKey(q => q.ArtZaehlTypArtID);
    }
}
