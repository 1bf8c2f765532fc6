/*
 * Maps article texts onto the ARTIKELTEXTE table for EF Core. It follows the same pattern as the
 * search-text mapping, but adds a language ID and two 4000-character text columns, one for the
 * text and one for its search form.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class ArtikelTexteDbConfiguration : IEntityTypeConfiguration<ArtikelTexteDb>
{
    public void Configure(EntityTypeBuilder<ArtikelTexteDb> builder)
    {
        builder.ToTable("ARTIKELTEXTE");
        builder.HasKey(q => q.ID);
        // ArtTxtID is filled by RadixNewIdValueGenerator when a new entity is added without a key.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtTxtID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.Nummer).HasColumnName("ArtTxtNummer");
        builder.Property(q => q.SprID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.Text).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtTxtText");
        builder.Property(q => q.Anspringen).HasColumnName("ArtTxtAnspringen");
        // As a concurrency token, the UpdateCnt value read with the entity is added to the WHERE
        // clause of UPDATE and DELETE. If another save changed it, no row matches and EF Core
        // throws DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.TextSucheNoHtml).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("ArtTxtTextSucheNoHtml");
        builder.Property(q => q.NichtEditierbar).HasColumnName("ArtTxtNichtEditierbar");
        builder.HasOne<ArtikelDb>(q2 => q2.Artikel).WithMany().HasForeignKey(q => q.ArtID);
    }
}
