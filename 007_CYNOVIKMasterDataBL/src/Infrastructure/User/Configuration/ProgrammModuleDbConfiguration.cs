/*
 * Maps ProgrammModuleDb onto the Oracle table PROGRAMMMODULE for Entity Framework Core, giving
 * each property its column name, type and length. Like the employee mapping, it has a generated
 * CHAR(14) key in PrgModID and an UpdateCnt concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

public class ProgrammModuleDbConfiguration : IEntityTypeConfiguration<ProgrammModuleDb>
{
    public void Configure(EntityTypeBuilder<ProgrammModuleDb> builder)
    {
        builder.ToTable("PROGRAMMMODULE");

        builder.HasKey(q => q.ID);

        // A module added without an ID gets one from RadixNewIdValueGenerator, and a preset ID is
        // kept.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("PrgModID")
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("PrgModKode");
        // The two IOS properties have no explicit column name, so their columns are named
        // IOSPrjKode and IOSKundenKode.
        builder.Property(q => q.IOSPrjKode).HasColumnType("Char").HasMaxLength(12);
        builder.Property(q => q.IOSKundenKode).HasColumnType("Char").HasMaxLength(6);
        builder.Property(q => q.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PrgModBezeichnung1");
        builder.Property(q => q.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PrgModBezeichnung2");
        builder.Property(q => q.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("PrgModBezeichnung3");
        builder.Property(q => q.Aktiv).HasColumnName("PrgModAktiv");
        builder.Property(q => q.PruefNr).HasColumnType("Char").HasMaxLength(28).HasColumnName("PrgModPruefNr");
        // A stale update fails: the UpdateCnt value read earlier is checked in the UPDATE's WHERE
        // clause, and a mismatch makes SaveChanges throw DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // AnzahlLizenzen gets its database type from the provider's default for its CLR type.
        builder.Property(q => q.AnzahlLizenzen).HasColumnName("PrgModAnzahlLizenzen");
    }
}
