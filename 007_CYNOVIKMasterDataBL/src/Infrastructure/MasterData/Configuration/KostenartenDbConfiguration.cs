/*
 * Maps KostenartenDb onto the KOSTENARTEN table with Koa-prefixed columns. It sets a generated
 * Char(14) key, a 12-character Kode, three 50-character Bezeichnung columns and a 500-character
 * Bemerkung, with UpdateCnt as the concurrency token. No relationships are declared, so the entity
 * has no mapped navigations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;
public class KostenartenDbConfiguration : IEntityTypeConfiguration<KostenartenDb>
{
    public void Configure(EntityTypeBuilder<KostenartenDb> builder)
    {
        builder.ToTable("KOSTENARTEN");
         builder.HasKey(c => c.ID);

        // ID becomes column KoaID, and its value comes from RadixNewIdValueGenerator when a row is
        // inserted without a key.
        builder.Property(c => c.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KoaID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(c => c.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Char(12) is a fixed-width type. A shorter code such as "A1" is stored blank-padded to 12
        // characters, so comparisons against it depend on the padding.
        builder.Property(c => c.Kode).HasColumnType("Char").HasMaxLength(12).HasColumnName("KoaKode");
        builder.Property(c => c.Typ).HasColumnName("KoaTyp");
        builder.Property(c => c.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KoaBezeichnung1");
        builder.Property(c => c.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KoaBezeichnung2");
        builder.Property(c => c.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("KoaBezeichnung3");
        builder.Property(c => c.BewegungsArt).HasColumnName("KoaBewegungsArt");
        builder.Property(c => c.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("KoaBemerkung");
        builder.Property(c => c.Gesperrt).HasColumnName("KoaGesperrt");
        builder.Property(c => c.Inaktiv).HasColumnName("KoaInAktiv");
       // A change to the stored UpdateCnt by another writer makes this entity's next UPDATE or
       // DELETE match no row, and SaveChanges fails instead of overwriting.
       builder.Property(c => c.UpdateCnt).IsConcurrencyToken();
        builder.Property(c => c.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(c => c.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        
    }
}
