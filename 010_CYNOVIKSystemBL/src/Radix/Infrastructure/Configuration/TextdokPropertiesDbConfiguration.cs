/*
 * Maps TextdokPropertiesDb onto the TEXTDOKPROPERTIES table. Each row stores one Wert string and
 * carries foreign keys to a TextdokumenteDb row and a TextDefPropertiesDb row. Both relationships
 * use WithMany() with no collection, so they can only be followed from this entity.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration;

public class TextdokPropertiesDbConfiguration : IEntityTypeConfiguration<TextdokPropertiesDb>
{
    public void Configure(EntityTypeBuilder<TextdokPropertiesDb> builder)
    {
        builder.ToTable("TEXTDOKPROPERTIES");
        builder.HasKey(x => x.ID);
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasColumnName("TXDPropID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(x => x.TXDokID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
        builder.Property(x => x.TXDefID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        // Wert is capped at 250 characters. EF Core passes longer strings through unchanged, so
        // they fail when the database applies the limit.
        builder.Property(x => x.Wert).HasColumnType("Varchar2").HasMaxLength(250).HasColumnName("TXDPropWert");
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
        builder.HasOne<TextdokumenteDb>(q => q.Textdokumente).WithMany().HasForeignKey(q => q.TXDokID);
        builder.HasOne<TextDefPropertiesDb>(q => q.TextDefProperties).WithMany().HasForeignKey(q => q.TXDefID);
    }
}
