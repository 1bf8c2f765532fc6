/*
 * Maps the KostenebenenDb entity onto the KOSTENEBENEN table for Entity Framework Core. Most
 * properties get a column name with the Koe prefix, and text columns get fixed Oracle types (CHAR,
 * VARCHAR2, CLOB) and lengths. Properties given no column name keep the name EF Core derives from
 * the property itself.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{ 
    public class KostenebenenDbConfiguration : IEntityTypeConfiguration<KostenebenenDb>        
    {
        public void Configure(EntityTypeBuilder<KostenebenenDb> builder)
        {

            builder.ToTable("KOSTENEBENEN"); 
            builder.HasKey(m => new { m.ID });
            // The generator supplies the key when a new entity is added without one. The key is
            // stored as CHAR(14), so the database pads a shorter value with blanks to 14
            // characters.
            builder.Property(m => m.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("KoeID").HasColumnType("Char").HasMaxLength(14);
            // EF Core does not cut strings to HasMaxLength, so a value longer than the column
            // makes the database reject the save.
            builder.Property(m => m.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(m => m.Kode).HasColumnName("KoeKode").HasColumnType("Char").HasMaxLength(12);
            builder.Property(m => m.Typ).HasColumnName("KoeTyp"); 
            builder.Property(m => m.Art).HasColumnName("KoeArt"); 
            builder.Property(m => m.Bezeichnung1).HasColumnName("KoeBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(m => m.Bezeichnung2).HasColumnName("KoeBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(m => m.Bezeichnung3).HasColumnName("KoeBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(m => m.Bemerkung).HasColumnName("KoeBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(m => m.Gesperrt).HasColumnName("KoeGesperrt"); 
            builder.Property(m => m.Inaktiv).HasColumnName("KoeInAktiv"); 
            // EF Core adds the original UpdateCnt to the WHERE of each UPDATE and DELETE and
            // throws DbUpdateConcurrencyException when no row matches. It does not change the
            // value itself.
            builder.Property(m => m.UpdateCnt).IsConcurrencyToken();
            builder.Property(m => m.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(m => m.BewegungsArt).HasColumnName("KoeBewegungsArt"); 
            builder.Property(m => m.WrkFlowMitArbZuweisung).HasColumnName("KoeWrkFlowMitArbZuweisung"); 
            builder.Property(m => m.MitArbIDWrkFlow).HasColumnName("KoeMitArbIDWrkFlow").HasColumnType("Char").HasMaxLength(14);
            // The filter goes into a CLOB without a length cap, while its where part is limited to
            // 4000 characters.
            builder.Property(m => m.MitArbIDWrkFlowFilter).HasColumnName("KoeMitArbIDWrkFlowFilter").HasColumnType("Clob");
            builder.Property(m => m.MitArbIDWrkFlowFilterWhere).HasColumnName("KoeMitArbIDWrkFlowFilterWhere").HasColumnType("Varchar2").HasMaxLength(4000);

        }
    }

}
