/*
 * Maps VersandartenDb rows onto VERSANDARTEN with VersArt-prefixed column names, a generated
 * 14-character key, a FirmaID, a TxtID, a 6-character Kode and a one-character Lieferbedingung; no
 * relationships are configured here.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class VersandartenDbConfiguration : IEntityTypeConfiguration<VersandartenDb>
{
	public void Configure(EntityTypeBuilder<VersandartenDb> builder)
	{
		builder.ToTable("VERSANDARTEN");

		builder.HasKey(new[] { nameof(VersandartenDb.ID) });
		builder.Property(t => t.ID).HasColumnName("VersArtID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
		builder.Property(t => t.TxtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
		// In a Char column a shorter Kode is stored blank-padded to 6 characters, so comparisons
		// against it need to allow for trailing spaces.
		builder.Property(t => t.Kode).HasColumnName("VersArtKode").HasColumnType("Char").HasMaxLength(6);
		builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
		builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.Bemerkung).HasColumnName("VersArtBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
		// Gesperrt, Inaktiv and the other properties given only a column name take their column
		// type from their CLR type by EF convention.
		builder.Property(t => t.Gesperrt).HasColumnName("VersArtGesperrt");
		builder.Property(t => t.Inaktiv).HasColumnName("VersArtInAktiv");
		builder.Property(t => t.Lieferbedingung).HasColumnName("VersArtLieferbedingung").HasColumnType("Char").HasMaxLength(1);
	}
}
