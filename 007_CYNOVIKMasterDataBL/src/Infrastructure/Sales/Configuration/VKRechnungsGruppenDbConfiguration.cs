/*
 * Maps VKRechnungsGruppenDb onto the VKRECHNUNGSGRUPPEN table with a generated Char(14) key in
 * column VKRecGruppeID, a Char(6) code, three 50-character descriptions, flag columns and an
 * UpdateCnt concurrency token, and declares no relationships.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class VKRechnungsGruppenDbConfiguration : IEntityTypeConfiguration<VKRechnungsGruppenDb> {
    public void Configure(EntityTypeBuilder<VKRechnungsGruppenDb> builder) {
        builder
            .ToTable("VKRECHNUNGSGRUPPEN"); // TABELLE
        builder.HasKey(new string[] {
            "ID"
        });
        // The key column VKRecGruppeID has the same name and Char(14) width as the VKRecGruppeID
        // foreign key in VKRECHNUNGEN, which VKRechnungenDbConfiguration links to this entity
        // through VKRechnungsGruppen.
        builder
            .Property("ID")
            .HasColumnType("Char")
            .HasColumnName("VKRecGruppeID")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder
            .Property("FirmaID")
            .HasColumnType("Char")
            .HasMaxLength(3);
        builder
            .Property("Kode")
            .HasColumnType("Char")
            .HasColumnName("VKRecGruppeKode")
            .HasMaxLength(6);
        builder
            .Property("Bezeichnung1")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecGruppeBezeichnung1")
            .HasMaxLength(50);
        builder
            .Property("Bezeichnung2")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecGruppeBezeichnung2")
            .HasMaxLength(50);
        builder
            .Property("Bezeichnung3")
            .HasColumnType("Varchar2")
            .HasColumnName("VKRecGruppeBezeichnung3")
            .HasMaxLength(50);
        builder
            .Property("LfsGruppieren")
            .HasColumnName("VKRecGruppeLfsGruppieren");
        builder
            .Property("Gesperrt")
            .HasColumnName("VKRecGruppeGesperrt");
        builder
            .Property("Inaktiv")
            .HasColumnName("VKRecGruppeInAktiv");
        // UpdateCnt's original value is checked on every UPDATE and DELETE, so a row changed by
        // another writer makes SaveChanges throw DbUpdateConcurrencyException instead of
        // overwriting it.
        builder
            .Property("UpdateCnt")
            .IsConcurrencyToken();
        builder
            .Property("CreateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder
            .Property("UpdateUser")
            .HasColumnType("Char")
            .HasMaxLength(14);
    }
}
