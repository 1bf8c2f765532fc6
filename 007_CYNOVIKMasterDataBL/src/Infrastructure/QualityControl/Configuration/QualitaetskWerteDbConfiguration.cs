/*
 * Maps QualitaetskWerteDb onto the QUALITAETSKWERTE table for Entity Framework Core, which calls
 * Configure once while it builds the model, before any query or save. Each row hangs off one
 * QualitaetskontrollenDb through QkID and one QualitaetsmerkmaleDb through QualMerkID, and holds
 * paired Soll and Ist fields.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;
public class QualitaetskWerteDbConfiguration
    : IEntityTypeConfiguration<QualitaetskWerteDb>
{
    public void Configure(EntityTypeBuilder<QualitaetskWerteDb> builder)
    {
        builder.ToTable("QUALITAETSKWERTE");
        // A single-member anonymous type gives a one-column key on ID. The next mapping makes EF
        // Core fill it from RadixNewIdValueGenerator when a new entity is added with no key set.
        builder.HasKey(c => new { c.ID });
        //Spalten konfigurieren
        builder.Property(q => q.ID).HasColumnName("QKWerteID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.QkID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.QualMerkID).HasColumnType("Char").HasMaxLength(14);
        // Folge and Vergleich get only a column name, so their database types follow the
        // provider's default for each property's CLR type.
        builder.Property(q => q.Folge).HasColumnName("QKWerteFolge");
        builder.Property(q => q.Vergleich).HasColumnName("QKWerteVergleich");
        builder.Property(q => q.SollZeichen).HasColumnName("QKWerteSollZeichen").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.SollZahlVon).HasColumnName("QKWerteSollZahlVon");
        builder.Property(q => q.SollZahlBis).HasColumnName("QKWerteSollZahlBis");
        builder.Property(q => q.SollLogisch).HasColumnName("QKWerteSollLogisch");
        builder.Property(q => q.IstZeichen).HasColumnName("QKWerteIstZeichen").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(q => q.IstZahl).HasColumnName("QKWerteIstZahl");
        builder.Property(q => q.IstLogisch).HasColumnName("QKWerteIstLogisch");
        builder.Property(q => q.Bemerkung).HasColumnName("QKWerteBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        // As a concurrency token, the originally read UpdateCnt goes into the WHERE clause of each
        // UPDATE and DELETE. If no row matches, SaveChanges throws DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        //Relationen konfigurieren
        builder.HasOne<QualitaetskontrollenDb>(q => q.Qualitaetskontrollen).WithMany().HasForeignKey(q => q.QkID);
        // WithMany() without a collection leaves the referenced entities with no navigation back
        // to these rows.
        builder.HasOne<QualitaetsmerkmaleDb>(q => q.Qualitaetsmerkmale).WithMany().HasForeignKey(q => q.QualMerkID);
    }
}
