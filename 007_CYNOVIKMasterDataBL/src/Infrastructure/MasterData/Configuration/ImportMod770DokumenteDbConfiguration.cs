/*
 * Maps the ImportMod770DokumenteDb entity onto the IMPORTMOD770DOKUMENTE table for Entity
 * Framework Core. Configure sets the table and a generated 14-character key, and marks UpdateCnt
 * as the concurrency token. It then gives the status, date and message columns an ImpMod770 prefix
 * and sizes the remaining columns, with no relationships configured.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

/// <summary>
/// Senden EntityTypeConfiguration for Classes ImportMod770DokumenteDb.
/// </summary>
public class ImportMod770DokumenteDbConfiguration
 : IEntityTypeConfiguration<ImportMod770DokumenteDb>
{
 /// <summary>
 /// EntityTypeBuilder für ImportMod770DokumenteDb.
 /// </summary>
 /// <param name="builder">EntityTypeBuilder.</param>
 public void Configure(EntityTypeBuilder<ImportMod770DokumenteDb> builder)
 {
  // Setzung des relationalen Tabellennamens der Tabelle IMPORTMOD770DOKUMENTE.
  builder.ToTable("IMPORTMOD770DOKUMENTE");

  // Primärschlüsselkonfiguration.
  builder.HasKey(impmtableEint => new
  {
   impmtableEint.ID,
  });

  // The key column is ImpMod770ID. When an entity is added without a key, RadixNewIdValueGenerator
  // supplies it, within the 14-character width.
  builder.Property(impmtableEint => impmtableEint.ID)
   .HasColumnType("Char")
   .HasMaxLength(14)
   .HasColumnName("ImpMod770ID")
   .HasValueGenerator<RadixNewIdValueGenerator>();

  builder.Property(impmtableEint => impmtableEint.FirmaID)
   .HasColumnType("Char")
   .HasMaxLength(3);

  // UpdateCnt is compared on UPDATE and DELETE. A stale value makes SaveChanges throw
  // DbUpdateConcurrencyException instead of overwriting the row.
  builder.Property(sttisEint => sttisEint.UpdateCnt)
   .IsConcurrencyToken();

  builder.Property(impmtableEint => impmtableEint.CreateUser)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(impmtableEint => impmtableEint.UpdateUser)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(impmtableEint => impmtableEint.Status)
   .HasColumnName("ImpMod770Status");

  builder.Property(impmtableEint => impmtableEint.Datum)
   .HasColumnName("ImpMod770Datum");

  // Meldung is capped at 4000 characters; a longer message must be shortened before saving, or the
  // database rejects it.
  builder.Property(impmtableEint => impmtableEint.Meldung)
   .HasColumnName("ImpMod770Meldung")
   .HasColumnType("Varchar2")
   .HasMaxLength(4000);

  builder.Property(impmtableEint => impmtableEint.Mod770ID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  // Mod770KJahr is a Char column only 8 wide, narrower than the 14-character IDs.
  builder.Property(impmtableEint => impmtableEint.Mod770KJahr)
   .HasColumnType("Char")
   .HasMaxLength(8);

  // LiefID is sized like the other 14-character IDs, but no relationship is configured for it
  // here, so EF Core treats it as a plain column.
  builder.Property(impmtableEint => impmtableEint.LiefID)
   .HasColumnType("Char")
   .HasMaxLength(14);

  builder.Property(impmtableEint => impmtableEint.DokNummer)
   .HasColumnType("Varchar2")
   .HasMaxLength(25);

  builder.Property(impmtableEint => impmtableEint.DokCIG)
   .HasColumnType("Varchar2")
   .HasMaxLength(20);

  builder.Property(impmtableEint => impmtableEint.DokCUP)
   .HasColumnType("Varchar2")
   .HasMaxLength(20);

  builder.Property(impmtableEint => impmtableEint.Mod770Beschreibung)
   .HasColumnType("Varchar2")
   .HasMaxLength(4000);

  builder.Property(impmtableEint => impmtableEint.Mod770Ort)
   .HasColumnType("Varchar2")
   .HasMaxLength(4000);
 }
}
