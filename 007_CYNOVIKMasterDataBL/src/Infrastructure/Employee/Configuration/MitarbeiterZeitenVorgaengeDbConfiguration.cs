/*
 * Maps MitarbeiterZeitenVorgaengeDb onto the MITARBEITERZEITENVORGAENGE table for Entity Framework
 * Core, giving each property its column name, store type and length. The 14-character ID is filled
 * by RadixNewIdValueGenerator when a new entity is added, and UpdateCnt acts as the concurrency
 * token for updates and deletes. The ID columns KoeID, KontoID, ZktrID and ArtID are plain scalar
 * columns, since no relationships are declared here. Icon is stored as a Blob, and the three
 * descriptions and three abbreviations each have their own Varchar2(100) column.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;

public class MitarbeiterZeitenVorgaengeDbConfiguration : IEntityTypeConfiguration<MitarbeiterZeitenVorgaengeDb>
{
    public void Configure(EntityTypeBuilder<MitarbeiterZeitenVorgaengeDb> builder)
    {
        builder.ToTable("MITARBEITERZEITENVORGAENGE");

        // The anonymous type holds only ID, so this is a single-column key.
        builder.HasKey(e => new { e.ID });

        // The generator runs on Add when ID still holds its default value; its output must fit the
        // fixed 14-character Char column.
        builder.Property(e => e.ID)
            .HasColumnName("MitArbZeitVgID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(e => e.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(e => e.Kode)
            .HasColumnName("MitArbZeitVgKode")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(e => e.Bezeichnung1)
            .HasColumnName("MitArbZeitVgBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Bezeichnung2)
            .HasColumnName("MitArbZeitVgBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Bezeichnung3)
            .HasColumnName("MitArbZeitVgBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        // No HasColumnType, so the provider maps PreisHW from its CLR type; only the column name
        // is overridden.
        builder.Property(e => e.PreisHW)
            .HasColumnName("MitArbZeitVgPreisHW");

        builder.Property(e => e.Bemerkung)
            .HasColumnName("MitArbZeitVgBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(e => e.Gesperrt)
            .HasColumnName("MitArbZeitVgGesperrt");

        builder.Property(e => e.Inaktiv)
            .HasColumnName("MitArbZeitVgInAktiv");

        builder.Property(e => e.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // EF compares the original UpdateCnt in the WHERE clause of UPDATE and DELETE and throws
        // DbUpdateConcurrencyException when no row matches.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(e => e.Mengeneingabe)
            .HasColumnName("MitArbZeitVgMengeneingabe");

        builder.Property(e => e.Produktiv)
            .HasColumnName("MitArbZeitVgProduktiv");

        builder.Property(e => e.AuftragNotwendig)
            .HasColumnName("MitArbZeitVgAuftragNotwendig");

        // Mapped only as a Char(14) column; no navigation or foreign key constraint is configured
        // for it in this class.
        builder.Property(e => e.KoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.SollZeit)
            .HasColumnName("MitArbZeitVgSollZeit");

        builder.Property(e => e.KontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.ZktrID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.ArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.Fakturieren)
            .HasColumnName("MitarbZeitVgFakturieren");

        builder.Property(e => e.Farbe)
            .HasColumnName("MitarbZeitVgFarbe");

        // The "Blob" store type is passed to the provider as written, with no length limit set.
        builder.Property(e => e.Icon)
            .HasColumnName("MitarbZeitVgIcon")
            .HasColumnType("Blob");

        // The three abbreviation columns mirror the three Bezeichnung columns in type and length,
        // each Varchar2(100).
        builder.Property(e => e.Abkuerzung1)
            .HasColumnName("MitArbZeitVgAbkuerzung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Abkuerzung2)
            .HasColumnName("MitArbZeitVgAbkuerzung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(e => e.Abkuerzung3)
            .HasColumnName("MitArbZeitVgAbkuerzung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);
    }
}
