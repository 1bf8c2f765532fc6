/*
 * Maps the article text entity onto ARTIKELTEXTE for EF Core. It gives the entity a generated
 * Char(14) key, Char and Varchar2 columns, a concurrency token checked on save and a foreign key
 * from ArtID to the article entity.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration;

public class ArtikelTexteDbConfiguration : IEntityTypeConfiguration<ArtikelTexteDb>
{
    public void Configure(EntityTypeBuilder<ArtikelTexteDb> builder)
    {
        builder.ToTable("ARTIKELTEXTE");

        builder.HasKey(q => q.ID);

        builder.Property(q => q.ID).HasColumnName("ArtTxtID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.Nummer).HasColumnName("ArtTxtNummer");
        builder.Property(q => q.SprID).HasColumnType("Char").HasMaxLength(3);
        // Text and TextSucheNoHtml share the same Varchar2 limit of 4000. A longer value does not
        // fit in either column, and EF Core uses this length when it builds the model.
        builder.Property(q => q.Text).HasColumnName("ArtTxtText").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.Anspringen).HasColumnName("ArtTxtAnspringen");

        // UpdateCnt is compared in UPDATE and DELETE statements, so a save against a changed row
        // fails with DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TextSucheNoHtml).HasColumnName("ArtTxtTextSucheNoHtml").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.NichtEditierbar).HasColumnName("ArtTxtNichtEditierbar");


        // ArtID ties each text to one ArtikelDb. No inverse navigation is declared, so the article
        // side has no text collection.
        builder.HasOne<ArtikelDb>(q => q.Artikel)
            .WithMany().HasForeignKey(q => q.ArtID);
    }
}
