/*
 * Maps KuendigungsGruendeDb onto the KUENDIGUNGSGRUENDE table by setting the key, the
 * KuenGr-prefixed column names, Oracle column types and lengths, and UpdateCnt as the concurrency
 * token. Configure runs while EF Core builds the model.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class KuendigungsGruendeDbConfiguration : IEntityTypeConfiguration<KuendigungsGruendeDb>
{
  public void Configure(EntityTypeBuilder<KuendigungsGruendeDb> builder)
  {
    builder.ToTable("KUENDIGUNGSGRUENDE");
    builder.HasKey(t => t.ID);

    // The key column is KuenGrID. RadixNewIdValueGenerator fills it in when a new entity is added
    // without a key.
    builder.Property(p => p.ID)
      .HasColumnType("Char")
      .HasColumnName("KuenGrID")
      .HasMaxLength(14)
      .HasValueGenerator<RadixNewIdValueGenerator>();

    builder.Property(p => p.FirmaID)
      .HasColumnType("Char")
      .HasMaxLength(3);

    // The code is capped at 6 characters, while the contact type code above allows 10.
    builder.Property(p => p.Kode)
      .HasColumnType("Char")
      .HasColumnName("KuenGrKode")
      .HasMaxLength(6);

    builder.Property(p => p.Bezeichnung1)
     .HasColumnType("Varchar2")
     .HasColumnName("KuenGrBezeichnung1")
     .HasMaxLength(50);

    builder.Property(p => p.Bezeichnung2)
     .HasColumnType("Varchar2")
     .HasColumnName("KuenGrBezeichnung2")
     .HasMaxLength(50);

    builder.Property(p => p.Bezeichnung3)
     .HasColumnType("Varchar2")
     .HasColumnName("KuenGrBezeichnung3")
     .HasMaxLength(50);

    builder.Property(p => p.Bemerkung)
     .HasColumnType("Varchar2")
     .HasColumnName("KuenGrBemerkung")
     .HasMaxLength(500);

    builder.Property(p => p.Gesperrt)
     .HasColumnName("KuenGrGesperrt");

    builder.Property(p => p.Inaktiv)
     .HasColumnName("KuenGrInAktiv");

    // A save whose original UpdateCnt no longer matches the row makes SaveChanges throw
    // DbUpdateConcurrencyException.
    builder.Property(p => p.UpdateCnt)
      .IsConcurrencyToken();

    builder.Property(p => p.CreateUser)
      .HasColumnType("Char")
      .HasMaxLength(14);

    builder.Property(p => p.UpdateUser)
   .HasColumnType("Char")
   .HasMaxLength(14);
  }
}
