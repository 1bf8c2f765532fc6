/*
 * Maps DokumenteGruppenDb onto the DOKUMENTEGRUPPEN table for Entity Framework Core. It sets up a
 * generated 14-character key, fixed-width Char codes and Varchar2 texts. EF calls Configure while
 * it builds the model, not once per query, so nothing here runs against data.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class DokumenteGruppenDbConfiguration : IEntityTypeConfiguration<DokumenteGruppenDb>
{
    public void Configure(EntityTypeBuilder<DokumenteGruppenDb> builder)
    {
        builder.ToTable("DOKUMENTEGRUPPEN");
        builder.HasKey(p => p.ID);

        // RadixNewIdValueGenerator fills ID only when an entity is added without one, and an ID
        // the caller has set is kept. Char(14) is fixed-width, so shorter values come back
        // blank-padded.
        builder.Property(p => p.ID)
               .HasColumnName("DokGruppeID")
               .HasColumnType("Char")
               .HasMaxLength(14)
               .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(p => p.FirmaID)
               .HasColumnType("Char")
               .HasMaxLength(3);

        // Typ, Gesperrt and Inaktiv only get a column name, so their database type is the
        // provider's default for each CLR type.
        builder.Property(p => p.Typ)
               .HasColumnName("DokGruppeTyp");

        builder.Property(p => p.Kode)
               .HasColumnName("DokGruppeKode")
               .HasColumnType("Char")
               .HasMaxLength(10);

        builder.Property(p => p.Bezeichnung1)
               .HasColumnName("DokGruppeBezeichnung1")
               .HasColumnType("Varchar2")
               .HasMaxLength(50);

        builder.Property(p => p.Bezeichnung2)
               .HasColumnName("DokGruppeBezeichnung2")
               .HasColumnType("Varchar2")
               .HasMaxLength(50);

        builder.Property(p => p.Bezeichnung3)
               .HasColumnName("DokGruppeBezeichnung3")
               .HasColumnType("Varchar2")
               .HasMaxLength(50);

        builder.Property(p => p.Bemerkung)
               .HasColumnName("DokGruppeBemerkung")
               .HasColumnType("Varchar2")
               .HasMaxLength(500);

        builder.Property(p => p.Gesperrt)
               .HasColumnName("DokGruppeGesperrt");

        builder.Property(p => p.Inaktiv)
               .HasColumnName("DokGruppeInAktiv");

        // EF puts the original UpdateCnt into the WHERE clause of each update and delete, and
        // throws DbUpdateConcurrencyException when no row matches. Marking it as a token does not
        // increment it.
        builder.Property(p => p.UpdateCnt)
               .IsConcurrencyToken();

        builder.Property(p => p.CreateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);

        builder.Property(p => p.UpdateUser)
               .HasColumnType("Char")
               .HasMaxLength(14);
    }
} // end of DokumenteGruppenDbConfiguration
