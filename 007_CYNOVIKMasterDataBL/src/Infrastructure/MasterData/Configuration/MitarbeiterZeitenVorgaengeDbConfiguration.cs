/*
 * Maps the MitarbeiterZeitenVorgaengeDb entity onto the MITARBEITERZEITENVORGAENGE table for EF
 * Core. It follows the same pattern as the other master-data configurations: a generated Char(14)
 * key, column names prefixed per table, Oracle Char/Varchar2/Blob types with lengths, an UpdateCnt
 * concurrency token, and one-sided relationships to Kostenebenen, Konten and Artikel. Properties
 * such as FirmaID or UpdateUser, which have no HasColumnName, use their property name as the
 * column name.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class MitarbeiterZeitenVorgaengeDbConfiguration : IEntityTypeConfiguration<MitarbeiterZeitenVorgaengeDb>
{
    public void Configure(EntityTypeBuilder<MitarbeiterZeitenVorgaengeDb> builder)
    {
        builder.ToTable("MITARBEITERZEITENVORGAENGE");
        builder.HasKey(e => e.ID);
        // The key is stored in MitArbZeitVgID. When an entity is added without a key, EF Core
        // fills it from RadixNewIdValueGenerator, so inserts need no caller-assigned ID.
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

        // No type is configured, so the provider maps PreisHW from its CLR type. The same holds
        // for the flag and SollZeit columns below.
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

        // UpdateCnt takes part in optimistic concurrency. EF Core compares its original value on
        // UPDATE and DELETE and raises DbUpdateConcurrencyException when no row matches.
        builder.Property(e => e.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(e => e.Mengeneingabe)
            .HasColumnName("MitArbZeitVgMengeneingabe");

        builder.Property(e => e.Produktiv)
            .HasColumnName("MitArbZeitVgProduktiv");

        builder.Property(e => e.AuftragNotwendig)
            .HasColumnName("MitArbZeitVgAuftragNotwendig");

        builder.Property(e => e.KoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(e => e.SollZeit)
            .HasColumnName("MitArbZeitVgSollZeit");

        builder.Property(e => e.KontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // ZktrID is only a column: no relationship is declared for it, so no navigation is loaded.
        builder.Property(e => e.ZktrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(e => e.ArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Fakturieren, Farbe and Icon use the prefix spelled MitarbZeitVg, while the other columns
        // use MitArbZeitVg. The names are passed to the database exactly as written, so each
        // spelling must match the real column.
        builder.Property(e => e.Fakturieren)
            .HasColumnName("MitarbZeitVgFakturieren");

        builder.Property(e => e.Farbe)
            .HasColumnName("MitarbZeitVgFarbe");

        // Icon is mapped to a Blob column, which holds binary data of unbounded length. No
        // HasMaxLength applies here.
        builder.Property(e => e.Icon)
            .HasColumnName("MitarbZeitVgIcon")
            .HasColumnType("Blob");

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

        // All three relationships are declared only from this side with WithMany(), so the
        // referenced entities expose no collection back. Each navigation is resolved through its
        // Char(14) foreign key, for example Artikel through ArtID.
        builder.HasOne(q => q.Kostenebenen).WithMany().HasForeignKey(q => q.KoeID);
        builder.HasOne(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
        builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
    }
}
