/*
 * Maps KostenebenenDb onto the KOSTENEBENEN table with Koe-prefixed column names and explicit
 * store types for the text and ID columns. It uses the same generated Char(14) key and UpdateCnt
 * concurrency token as the account mappings beside it. Unlike those, it declares no relationships,
 * so no navigation or foreign key comes from this configuration.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class KostenebenenDbConfiguration : IEntityTypeConfiguration<KostenebenenDb>
{
    public void Configure(EntityTypeBuilder<KostenebenenDb> builder)
    {
        builder.ToTable("KOSTENEBENEN");
        builder.HasKey(q => new {q.ID});
        builder.Property(b => b.ID).HasColumnName("KoeID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is Char(3), shorter than the 14-character ID columns, and no relationship is
        // declared for it here.
        builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(b => b.Kode).HasColumnName("KoeKode").HasColumnType("Char").HasMaxLength(12);
        // Typ, Art and BewegungsArt get only a column name, so their store type is left to EF
        // Core's default for each property's CLR type.
        builder.Property(b => b.Typ).HasColumnName("KoeTyp");
        builder.Property(b => b.Art).HasColumnName("KoeArt");
        builder.Property(b => b.Bezeichnung1).HasColumnName("KoeBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.Bezeichnung2).HasColumnName("KoeBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.Bezeichnung3).HasColumnName("KoeBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(b => b.Bemerkung).HasColumnName("KoeBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(b => b.Gesperrt).HasColumnName("KoeGesperrt");
        builder.Property(b => b.Inaktiv).HasColumnName("KoeInAktiv");
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.BewegungsArt).HasColumnName("KoeBewegungsArt");
        builder.Property(b => b.WrkFlowMitArbZuweisung).HasColumnName("KoeWrkFlowMitArbZuweisung");
        builder.Property(b => b.MitArbIDWrkFlow).HasColumnName("KoeMitArbIDWrkFlow").HasColumnType("Char").HasMaxLength(14);
        // As with accounts, the filter is an unbounded Clob and the Where column is a Varchar2
        // limited to 4000 characters. Here the column name is spelled out in full, so it differs
        // from the corresponding account column and must be kept exactly as written.
        builder.Property(b => b.MitArbIDWrkFlowFilter).HasColumnName("KoeMitArbIDWrkFlowFilter").HasColumnType("Clob");
        builder.Property(b => b.MitArbIDWrkFlowFilterWhere).HasColumnName("KoeMitArbIDWrkFlowFilterWhere").HasColumnType("Varchar2").HasMaxLength(4000);
    }
}
