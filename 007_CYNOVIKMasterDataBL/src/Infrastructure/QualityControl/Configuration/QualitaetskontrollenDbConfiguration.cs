/*
 * Maps QualitaetskontrollenDb onto the QUALITAETSKONTROLLEN table for EF Core, renaming most
 * business fields to QK-prefixed columns and fixing Char and Varchar2 widths. It uses the same key
 * scheme as the other quality tables: a Char(14) ID filled by RadixNewIdValueGenerator and an
 * UpdateCnt concurrency token. Four Char(14) reference columns are wired to RegisterDb,
 * SeriennummernDb, ArtikelDb and AktivitaetenDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;
public class QualitaetskontrollenDbConfiguration
    : IEntityTypeConfiguration<QualitaetskontrollenDb>
{
    public void Configure(EntityTypeBuilder<QualitaetskontrollenDb> builder)
    {
        builder.ToTable("QUALITAETSKONTROLLEN");
        // One-column key on ID, stored as QkID. The QkID foreign key in QUALITAETSKWERTE points at
        // this column and shares its Char(14) width.
        builder.HasKey(c => new { c.ID });
        //Spalten konfigurieren
        builder.Property(q => q.ID).HasColumnName("QkID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // Properties without HasColumnName, such as FirmaID, take a column named after the
        // property by EF Core convention.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.QKRegID).HasColumnType("Char").HasMaxLength(14);
        // KJahr is fixed at Char(8), so the database CHAR column pads shorter values with trailing
        // spaces.
        builder.Property(q => q.KJahr).HasColumnName("QKKJahr").HasColumnType("Char").HasMaxLength(8);
        builder.Property(q => q.Nummer).HasColumnName("QKNummer");
        builder.Property(q => q.NummerZusatz).HasColumnName("QKNummerZusatz").HasColumnType("Char").HasMaxLength(1);
        builder.Property(q => q.Bezeichnung1).HasColumnName("QKBezeichnung1").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.Bezeichnung2).HasColumnName("QKBezeichnung2").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.Bezeichnung3).HasColumnName("QKBezeichnung3").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.EKLfsBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.EKRecBewID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArbSchID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Bemerkung).HasColumnName("QKBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        // UpdateCnt works as an optimistic concurrency check: a save whose original UpdateCnt no
        // longer matches the stored row affects nothing, and EF Core raises
        // DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.MitarbID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Datum).HasColumnName("QKDatum");
        builder.Property(q => q.AktID).HasColumnType("Char").HasMaxLength(14);

        //Relationen konfigurieren
        builder.HasOne<RegisterDb>(q => q.Register_QKRegID).WithMany().HasForeignKey(q => q.QKRegID);
        // Each relation uses WithMany() with no collection. Its foreign key is an existing
        // Char(14) property of this entity, for example Snid for SeriennummernDb.
        builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
        builder.HasOne<ArtikelDb>(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
        builder.HasOne<AktivitaetenDb>(q => q.Aktivitaeten).WithMany().HasForeignKey(q => q.AktID);
    }
}
