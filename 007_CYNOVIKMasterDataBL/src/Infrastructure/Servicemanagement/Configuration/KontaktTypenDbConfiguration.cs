/*
 * Maps KontaktTypenDb onto the KONTAKTTYPEN table by setting its key, column names, column types
 * and lengths, and by marking UpdateCnt as a concurrency token. Configure only describes the
 * model; EF Core runs it while it builds the model, and queries and saves then use this mapping.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class KontaktTypenDbConfiguration : IEntityTypeConfiguration<KontaktTypenDb>
{
  public void Configure(EntityTypeBuilder<KontaktTypenDb> builder)
  {
    builder.ToTable("KONTAKTTYPEN");
    builder.HasKey(t => t.ID);

    // The key column is KontaktTypID. RadixNewIdValueGenerator supplies the value when a new
    // entity is added with its key unset, so callers need not assign one.
    builder.Property(p => p.ID)
      .HasColumnType("Char")
      .HasColumnName("KontaktTypID")
      .HasMaxLength(14)
      .HasValueGenerator<RadixNewIdValueGenerator>();

    // FirmaID has no HasColumnName, so by EF Core convention its column name matches the property
    // name; CreateUser and UpdateUser are mapped the same way.
    builder.Property(p => p.FirmaID)
      .HasColumnType("Char")
      .HasMaxLength(3);

    builder.Property(p => p.Kode)
      .HasColumnType("Char")
      .HasColumnName("KontaktTypKode")
      .HasMaxLength(10);

    builder.Property(p => p.Bezeichnung1)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktTypBezeichnung1")
     .HasMaxLength(50);

    builder.Property(p => p.Bezeichnung2)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktTypBezeichnung2")
     .HasMaxLength(50);

    builder.Property(p => p.Bezeichnung3)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktTypBezeichnung3")
     .HasMaxLength(50);

    // No column type is given for Folge, Farbe, Gesperrt or Inaktiv, so the provider picks one
    // from each property's CLR type.
    builder.Property(p => p.Folge)
     .HasColumnName("KontaktTypFolge");

    builder.Property(p => p.Farbe)
     .HasColumnName("KontaktTypFarbe");

    builder.Property(p => p.Icon)
     .HasColumnType("Blob")
     .HasColumnName("KontaktTypIcon");

    builder.Property(p => p.Bemerkung)
     .HasColumnType("Varchar2")
     .HasColumnName("KontaktTypBemerkung")
     .HasMaxLength(500);

    builder.Property(p => p.Gesperrt)
     .HasColumnName("KontaktTypGesperrt");

    builder.Property(p => p.Inaktiv)
     .HasColumnName("KontaktTypInAktiv");

    builder.Property(p => p.CreateUser)
      .HasColumnType("Char")
      .HasMaxLength(14);

    builder.Property(p => p.UpdateUser)
   .HasColumnType("Char")
   .HasMaxLength(14);

    // EF Core puts the original UpdateCnt value into the WHERE clause of updates and deletes. If
    // the row changed in the meantime, nothing matches and SaveChanges throws
    // DbUpdateConcurrencyException.
    builder.Property(p => p.UpdateCnt)
      .IsConcurrencyToken();
  }
}
