/*
 * Maps TextDefOrdnerDb onto the TEXTDEFORDNER table and sets each property's column name, Oracle
 * type and length. EF Core runs Configure once while it builds the model, so these settings shape
 * the generated SQL and migrations. TextDefOrdnerRechteDbConfiguration uses this entity as the
 * target of its TXDefOrdID foreign key.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration;

public class TextDefOrdnerDbConfiguration : IEntityTypeConfiguration<TextDefOrdnerDb>
{
    public void Configure(EntityTypeBuilder<TextDefOrdnerDb> builder)
    {
        builder.ToTable("TEXTDEFORDNER");
        builder.HasKey(x => x.ID);
        // The key is a fixed-length Char column sized by SysEntityConstants.MaxLenId. When an
        // entity is added with its key unset, EF Core fills the key from RadixNewIdValueGenerator.
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("TXDefOrdID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(x => x.Nummer).HasColumnName("TXDefOrdNummer");
        builder.Property(x => x.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("TXDefOrdBezeichnung1");
        builder.Property(x => x.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("TXDefOrdBezeichnung2");
        builder.Property(x => x.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("TXDefOrdBezeichnung3");
        builder.Property(x => x.Typ).HasColumnName("TXDefOrdTyp");
        builder.Property(x => x.Reihenfolge).HasColumnName("TXDefOrdReihenfolge");
        builder.Property(x => x.TXDefPropertySichtbarkeiten).HasColumnType("Varchar2").HasMaxLength(4000);
        // EF Core puts the original UpdateCnt into the WHERE clause of updates and deletes. If
        // another writer changed the row in the meantime, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException.
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.InfoboxUeber).HasColumnName("TxDefOrdInfoboxUeber");
    }
}
