/*
 * Maps the access-data group entity onto the KUNDENZUGRIFFSDATENGRUPPEN table. It uses the same
 * pattern as the access-data mapping: a generated CHAR(14) key, KzdGrp-prefixed column names and
 * an UpdateCnt concurrency token. No relationships are configured here; access-data rows point to
 * a group through their KzdGrpID foreign key.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

//---------------------- KundenZugriffsdatenGruppenDbConfiguration ----------------------------------//
public class KundenZugriffsdatenGruppenDbConfiguration : IEntityTypeConfiguration<KundenZugriffsdatenGruppenDb> {
  public void Configure(EntityTypeBuilder<KundenZugriffsdatenGruppenDb> builder) {
    builder.ToTable("KUNDENZUGRIFFSDATENGRUPPEN");
    builder.HasKey(p => p.ID);

    builder.Property(p => p.ID).HasColumnName("KzdGrpID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
    builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
    // Kode is a fixed-length CHAR(10), so shorter codes are stored blank-padded to ten characters.
    builder.Property(p => p.Kode).HasColumnName("KzdGrpKode").HasColumnType("Char").HasMaxLength(10);
    builder.Property(p => p.Bezeichnung1).HasColumnName("KzdGrpBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
    builder.Property(p => p.Bezeichnung2).HasColumnName("KzdGrpBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
    builder.Property(p => p.Bezeichnung3).HasColumnName("KzdGrpBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
    builder.Property(p => p.Bemerkung).HasColumnName("KzdGrpBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
    builder.Property(p => p.Gesperrt).HasColumnName("KzdGrpGesperrt");
    builder.Property(p => p.Inaktiv).HasColumnName("KzdGrpInAktiv");
    builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
    builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
    // EF checks this counter on update and delete but never raises it.
    builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
    builder.Property(p => p.Farbe).HasColumnName("KzdGrpFarbe");
    // Icon is stored in an Oracle BLOB column. Farbe has no explicit type, so its column type
    // comes from the property's CLR type.
    builder.Property(p => p.Icon).HasColumnName("KzdGrpIcon").HasColumnType("Blob");
  }
}
