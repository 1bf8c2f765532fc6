/*
 * Maps QualitaetsmerkmaleDb onto QUALITAETSMERKMALE, the entity that QUALITAETSKWERTE and
 * QUALITAETSMERKMALEARTIKEL both reference through QualMerkID. It configures columns only; the
 * links to it are declared in those referencing configurations.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration;
public class QualitaetsmerkmaleDbConfiguration
    : IEntityTypeConfiguration<QualitaetsmerkmaleDb>
{
    public void Configure(EntityTypeBuilder<QualitaetsmerkmaleDb> builder)
    {
        builder.ToTable("QUALITAETSMERKMALE");
        // One-column key on ID, held in QualMerkID as Char(14) and filled by
        // RadixNewIdValueGenerator when a new entity has no key set.
        builder.HasKey(c => new { c.ID });
        //Spalten konfigurieren
        builder.Property(q => q.ID).HasColumnName("QualMerkID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Kode is Char(10), so the database blank-pads a shorter value.
        builder.Property(q => q.Kode).HasColumnName("QualmerkKode").HasColumnType("Char").HasMaxLength(10);
        builder.Property(q => q.Bezeichnung1).HasColumnName("QualmerkBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.Bezeichnung2).HasColumnName("QualmerkBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.Bezeichnung3).HasColumnName("QualmerkBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
        // FeldTyp, FeldLaenge and FeldDezimal name their columns only, so their types come from
        // the provider's default mapping for each CLR type.
        builder.Property(q => q.FeldTyp).HasColumnName("QualmerkFeldTyp");
        builder.Property(q => q.FeldLaenge).HasColumnName("QualmerkFeldLaenge");
        builder.Property(q => q.FeldDezimal).HasColumnName("QualmerkFeldDezimal");
        builder.Property(q => q.Bemerkung).HasColumnName("QualmerkBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.Gesperrt).HasColumnName("QualmerkGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("QualmerkInAktiv");
        // As in the other quality tables, UpdateCnt is a concurrency token: an outdated value
        // makes SaveChanges fail rather than overwrite the stored row.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);      
    }
}
