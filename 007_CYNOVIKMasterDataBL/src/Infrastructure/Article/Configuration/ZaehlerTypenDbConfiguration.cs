/*
 * Maps ZaehlerTypenDb to the Oracle table ZAEHLERTYPEN, mostly renaming properties to
 * ZaehlTyp-prefixed columns with Oracle types and lengths. It also links two of its columns to
 * Artikel. The key is a single generated ID, and UpdateCnt guards concurrent updates as in the
 * other configurations.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class ZaehlerTypenDbConfiguration : IEntityTypeConfiguration<ZaehlerTypenDb>
    {
        public void Configure(EntityTypeBuilder<ZaehlerTypenDb> builder)
        {
            _ = builder.ToTable("ZAEHLERTYPEN");
            _ = builder.HasKey("ID");
            // EF Core fills ID from RadixNewIdValueGenerator when an added entity still holds the
            // default value, and stores it in ZaehlTypID as Char(14).
            _ = builder.Property(x => x.ID)
                .HasValueGenerator<RadixNewIdValueGenerator>()
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("ZaehlTypID");
            _ = builder.Property(x => x.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            _ = builder.Property(x => x.Kode)
                .HasColumnType("Char")
                .HasMaxLength(10)
                .HasColumnName("ZaehlTypKode");
            // TxtID is a plain Char(14) column with no relationship. TEXTE's key has three parts,
            // so this single column does not match it on its own.
            _ = builder.Property(x => x.TxtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.ZaehlTypArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.Bemerkung)
                .HasColumnType("Varchar2")
                .HasMaxLength(500)
                .HasColumnName("ZaehlTypBemerkung");
            _ = builder.Property(x => x.Gesperrt)
                .HasColumnName("ZaehlTypGesperrt");
            _ = builder.Property(x => x.Inaktiv)
                .HasColumnName("ZaehlTypInAktiv");
            _ = builder.Property(x => x.UpdateCnt)
                .IsConcurrencyToken();
            _ = builder.Property(x => x.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            _ = builder.Property(x => x.Dezimalstellen)
                .HasColumnName("ZaehlTypDezimalstellen");
            _ = builder.Property(x => x.ZaehlTypArtIDPauschal)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Art, Faktor, Folge, Farbe and the flags below get only column names. Their types
            // come from the provider's default mapping for each CLR type.
            _ = builder.Property(x => x.Art)
                .HasColumnName("ZaehlTypArt");
            _ = builder.Property(x => x.Faktor)
                .HasColumnName("ZaehlTypFaktor");
            _ = builder.Property(x => x.Folge)
                .HasColumnName("ZaehlTypFolge");
            _ = builder.Property(x => x.Farbe)
                .HasColumnName("ZaehlTypFarbe");
            _ = builder.Property(x => x.AnzeigeMonitoring)
                .HasColumnName("ZaehlTypAnzeigeMonitoring");
            _ = builder.Property(x => x.InaktivInSNStatistik)
                .HasColumnName("ZaehlTypInaktivInSNStatistik");
            // EF Core does not check the 4000 limit before saving, so a longer formula fails at
            // the database.
            _ = builder.Property(x => x.BerechnungFormel)
                .HasColumnType("Varchar2")
                .HasMaxLength(4000)
                .HasColumnName("ZaehlTypBerechnungFormel");
            _ = builder.Property(x => x.ArtManualMapping)
                .HasColumnType("Varchar2")
                .HasMaxLength(100)
                .HasColumnName("ZaehlTypArtManualMapping");


            // Both relationships target Artikel, so each pairs its own navigation with its own
            // column: Artikel_ZaehlTypArtID with ZaehlTypArtID, and Artikel_ZaehlTypArtIDPauschal
            // with ZaehlTypArtIDPauschal. WithMany() declares no collection on Artikel.
            _ = builder.HasOne(q => q.Artikel_ZaehlTypArtID).WithMany().HasForeignKey(q => q.ZaehlTypArtID);
            _ = builder.HasOne(q => q.Artikel_ZaehlTypArtIDPauschal).WithMany().HasForeignKey(q => q.ZaehlTypArtIDPauschal);
        }
    }
}
