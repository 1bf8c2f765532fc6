/*
 * Maps TextDefPropertiesDb onto the TEXTDEFPROPERTIES table and gives explicit column names,
 * Oracle types and lengths. This mapping declares no relationships.
 * TextdokPropertiesDbConfiguration references this entity through its TXDefID foreign key.
 * Properties without HasColumnName keep the column name set by the model's conventions.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration;

public class TextDefPropertiesDbConfiguration : IEntityTypeConfiguration<TextDefPropertiesDb>
{
    public void Configure(EntityTypeBuilder<TextDefPropertiesDb> builder)
    {
        builder.ToTable("TEXTDEFPROPERTIES");
        builder.HasKey(x => x.ID);
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("TXDefID").HasValueGenerator<RadixNewIdValueGenerator>();
        // Kode is a fixed-length Char(30) column, so Oracle pads a shorter value with blanks up to
        // 30 characters when it stores it.
        builder.Property(x => x.Kode).HasColumnType("Char").HasMaxLength(30).HasColumnName("TXDefKode");
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
        builder.Property(x => x.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("TXDefBezeichnung1");
        builder.Property(x => x.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("TXDefBezeichnung2");
        builder.Property(x => x.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("TXDefBezeichnung3");
        builder.Property(x => x.FieldspecInfo).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("TXDefFieldspecInfo");
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.PropInTextDok).HasColumnName("TXDefPropInTextDok");
        // Reihenfolge is stored as text in Char(5), not as a number, so ordering by it compares
        // characters. For example, '10' sorts before '9' because '1' is lower than '9', unless all
        // values are padded the same way.
        builder.Property(x => x.Reihenfolge).HasColumnType("Char").HasMaxLength(5).HasColumnName("TXDefReihenfolge");
    }
}
