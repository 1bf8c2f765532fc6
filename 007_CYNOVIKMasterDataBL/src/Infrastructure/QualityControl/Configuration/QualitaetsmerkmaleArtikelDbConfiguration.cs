/*
 * Maps QualitaetsmerkmaleArtikelDb onto QUALITAETSMERKMALEARTIKEL, whose rows tie one ArtikelDb
 * (ArtID) to one QualitaetsmerkmaleDb (QualMerkID) and point to a KlassifizierungenDb through
 * KlaID. It carries Soll columns matching those of QUALITAETSKWERTE, here prefixed QualMerkArt,
 * plus Pflicht, but no Ist columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;
public class QualitaetsmerkmaleArtikelDbConfiguration
    : IEntityTypeConfiguration<QualitaetsmerkmaleArtikelDb>
{
    public void Configure(EntityTypeBuilder<QualitaetsmerkmaleArtikelDb> builder)
    {
        builder.ToTable("QUALITAETSMERKMALEARTIKEL");
        // Single-column key on ID, stored as QualMerkArtID and filled by RadixNewIdValueGenerator
        // when a new entity is added without a key.
        builder.HasKey(c => new { c.ID });
        //Spalten konfigurieren
        builder.Property(q => q.ID).HasColumnName("QualMerkArtID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.QualMerkID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.SollVergleich).HasColumnName("QualMerkArtSollVergleich");
        // SollZeichen allows 4000 characters, the same width as QKWerteSollZeichen in
        // QUALITAETSKWERTE.
        builder.Property(q => q.SollZeichen).HasColumnName("QualMerkArtSollZeichen").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.SollZahlVon).HasColumnName("QualMerkArtSollZahlVon");
        builder.Property(q => q.SollZahlBis).HasColumnName("QualMerkArtSollZahlBis");
        builder.Property(q => q.SollLogisch).HasColumnName("QualMerkArtSollLogisch");
        builder.Property(q => q.Bemerkung).HasColumnName("QualMerkArtBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        // UpdateCnt is checked against the stored value on UPDATE and DELETE, so a stale entity
        // fails SaveChanges with DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Pflicht).HasColumnName("QualMerkArtPflicht");
        builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
       
        //Relationen konfigurieren
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        builder.HasOne<QualitaetsmerkmaleDb>(q => q.Qualitaetsmerkmale).WithMany().HasForeignKey(q => q.QualMerkID);
        // All three relations point from this row's Char(14) foreign keys to the referenced
        // entity's key, with no collection configured on the other side.
        builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
    }
}
