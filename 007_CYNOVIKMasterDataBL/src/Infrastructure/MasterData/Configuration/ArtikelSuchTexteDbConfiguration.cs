/*
 * Tells Entity Framework Core how article search texts are stored in the Oracle table
 * ARTIKELSUCHTEXTE: the key, column types and lengths, renamed columns, a concurrency token and
 * two foreign-key links. Properties with no HasColumnName keep their own name as the column name,
 * so ArtID, FirmaID and the user columns map one to one.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class ArtikelSuchTexteDbConfiguration : IEntityTypeConfiguration<ArtikelSuchTexteDb>
{
    public void Configure(EntityTypeBuilder<ArtikelSuchTexteDb> builder)
    {
        builder.ToTable("ARTIKELSUCHTEXTE");
        builder.HasKey(q => q.ID);
        // When an entity is added with ID unset, EF Core fills ArtSuchID from
        // RadixNewIdValueGenerator before the insert.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ArtSuchID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.Typ).HasColumnName("ArtSuchTyp");
        builder.Property(q => q.Position).HasColumnName("ArtSuchPosition");
        builder.Property(q => q.Text).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ArtSuchText");
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtSuchIDTranslatedFrom).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SprIDTranslated).HasColumnType("Char").HasMaxLength(3);
        builder.HasOne<ArtikelDb>(q2 => q2.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        // Self-reference: a translated row points through ArtSuchIDTranslatedFrom to the row it
        // was translated from. WithMany() with no argument means the source row has no collection
        // of its translations.
        builder.HasOne<ArtikelSuchTexteDb>(q2 => q2.ArtikelSuchTexte_ArtSuchIDTranslatedFrom).WithMany().HasForeignKey(q => q.ArtSuchIDTranslatedFrom);
    }
}
