/*
 * Maps VersandmittelDb rows onto VERSANDMITTEL with VersMittel-prefixed column names. The layout
 * follows VersandartenDb, with Befoerderung and FraechterZulaessig in place of Lieferbedingung.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class VersandmittelDbConfiguration : IEntityTypeConfiguration<VersandmittelDb>
{
	public void Configure(EntityTypeBuilder<VersandmittelDb> builder)
	{
		builder.ToTable("VERSANDMITTEL");

		builder.HasKey(new[] { nameof(VersandmittelDb.ID) });
		// The generator fills ID only for an added row whose ID is still at its default; the
		// 14-character Char column bounds what the ID may hold.
		builder.Property(t => t.ID).HasColumnName("VersMittelID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
		builder.Property(t => t.TxtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(t => t.Kode).HasColumnName("VersMittelKode").HasColumnType("Char").HasMaxLength(6);
		// As a concurrency token, UpdateCnt goes into the WHERE of each UPDATE and DELETE; a row
		// changed since loading makes SaveChanges throw DbUpdateConcurrencyException.
		builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
		builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(t => t.Bemerkung).HasColumnName("VersMittelBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(t => t.Gesperrt).HasColumnName("VersMittelGesperrt");
		builder.Property(t => t.Inaktiv).HasColumnName("VersMittelInAktiv");
		builder.Property(t => t.Befoerderung).HasColumnName("VersMittelBefoerderung");
		builder.Property(t => t.FraechterZulaessig).HasColumnName("VersMittelFraechterZulaessig");
	}
}
