/*
 * Maps texts onto TEXTE, where one TxtID can carry several rows, one for each Typ and SprID, each
 * with a 4000-character Text and a Clob TextLang.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class TexteDbConfiguration : IEntityTypeConfiguration<TexteDb>
{
	public void Configure(EntityTypeBuilder<TexteDb> builder)
	{
		builder.ToTable("TEXTE");

		// Under this composite key, one ID with two SprID values is two rows. The generator below
		// fills ID only when it is unset, so adding a row to an existing text means setting ID to
		// that text's ID.
		builder.HasKey(c => new { c.ID, c.Typ, c.SprID });
		builder.Property(t => t.ID).HasColumnName("TxtID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
		builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(t => t.Typ).HasColumnName("TxtTyp");
		builder.Property(t => t.SprID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(t => t.Text).HasColumnName("TxtText").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
		builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.Gewicht).HasColumnName("TxtGewicht");
		builder.Property(t => t.TextLang).HasColumnName("TxtTextLang").HasColumnType("Clob");
	}
}
