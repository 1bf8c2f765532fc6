/*
 * Maps KundenAdressenDb to the KUNDENADRESSEN table, where each row links one Kunden entity to one
 * Adressen entity through the KunID and AdrID foreign keys. The key is a Char(14) column filled by
 * RadixNewIdValueGenerator.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

// ReSharper disable ConvertToLambdaExpression

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;
public class KundenAdressenDbConfiguration
	: IEntityTypeConfiguration<KundenAdressenDb>
{
	public void Configure(EntityTypeBuilder<KundenAdressenDb> builder)
	{
		builder
		.ToTable("KUNDENADRESSEN");
		builder.HasKey(q => q.ID);
		builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KunAdrID").HasValueGenerator<RadixNewIdValueGenerator>();
		builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
		builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.GueltigBis).HasColumnName("KunAdrGueltigBis");
		builder.Property(q => q.ImportID).HasColumnType("Char").HasMaxLength(14).HasColumnName("KunAdrImportID");

		// WithMany() has no collection argument, so the relationship has no navigation back from
		// Kunden. KunID is the foreign key, stored as Char(14).
		builder.HasOne(q=>q.Kunden)
			.WithMany()
			.HasForeignKey(q => q.KunID);

		 // Adressen is linked the same way, with AdrID as the foreign key and no navigation back.
		 builder.HasOne(q => q.Adressen)
			.WithMany()
			.HasForeignKey(q => q.AdrID);
	}
}
