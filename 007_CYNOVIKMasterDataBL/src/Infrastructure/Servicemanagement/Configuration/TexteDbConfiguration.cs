/*
 * Maps TexteDb onto the TEXTE table. A short text is stored in the Varchar2(4000) column TxtText
 * and a long one in the Clob column TxtTextLang.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class TexteDbConfiguration : IEntityTypeConfiguration<TexteDb>
{
    public void Configure(EntityTypeBuilder<TexteDb> builder)
    {
        builder.ToTable("TEXTE");
        // The key spans ID, Typ and SprID, so one TxtID can carry several rows, one for each type
        // and language code. A lookup by ID alone can return more than one row.
        builder.HasKey(c => new { c.ID, c.Typ, c.SprID });

        // The generator covers only the ID part of the composite key. Typ and SprID have no
        // generator, so their values must come from the caller.
        builder.Property(b => b.ID).HasColumnName("TxtID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(b => b.Typ).HasColumnName("TxtTyp");
        builder.Property(b => b.SprID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(b => b.Text).HasColumnName("TxtText").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(b => b.UpdateCnt).IsConcurrencyToken();
        builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.Gewicht).HasColumnName("TxtGewicht");
        builder.Property(b => b.TextLang).HasColumnName("TxtTextLang").HasColumnType("Clob");
    }
}
