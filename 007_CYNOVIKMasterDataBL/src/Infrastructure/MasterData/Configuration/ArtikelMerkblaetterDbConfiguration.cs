/*
 * Maps the ArtikelMerkblaetterDb entity onto the ARTIKELMERKBLAETTER table for Entity Framework
 * Core, which calls Configure once while building its model. It sets a generated key, fixed-width
 * Char ID columns, a Clob text column, an optimistic concurrency token and two one-way references.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class ArtikelMerkblaetterDbConfiguration : IEntityTypeConfiguration<ArtikelMerkblaetterDb>
{
	public void Configure(EntityTypeBuilder<ArtikelMerkblaetterDb> builder)
	{
		builder.ToTable("ARTIKELMERKBLAETTER");

		builder.HasKey(k => k.ID);

		// The key lives in column ArtMerkBlID, and when an entity is added without a key value EF
		// Core fills it from RadixNewIdValueGenerator, so callers need not assign it.
		builder.Property(p => p.ID)
			.HasColumnType("Char")
			.HasMaxLength(14)
			.HasColumnName("ArtMerkBlID")
			.HasValueGenerator<RadixNewIdValueGenerator>();

		builder.Property(p => p.FirmaID)
			.HasColumnType("Char")
			.HasMaxLength(3);

		builder.Property(p => p.MerkBlDefID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.ArtID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.SprID)
			.HasColumnType("Char")
			.HasMaxLength(3);

		builder.Property(p => p.Text)
			.HasColumnName("ArtMerkBlText")
			.HasColumnType("Clob");

		// EF Core puts the loaded UpdateCnt value into the WHERE clause of each update and delete.
		// If another writer changed the row, nothing matches and SaveChanges throws
		// DbUpdateConcurrencyException.
		builder.Property(p => p.UpdateCnt)
			.IsConcurrencyToken();

		builder.Property(p => p.CreateUser)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.UpdateUser)
			.HasColumnType("Char")
			.HasMaxLength(14);

 
		// Foreign Keys
		builder.HasOne<MerkblaetterDefinitionenDb>(o => o.MerkblaetterDefinitionen)
			.WithMany()			
			.HasForeignKey(fk => fk.MerkBlDefID);

		builder.HasOne<ArtikelDb>(o => o.Artikel)
			.WithMany()
			.HasForeignKey(fk => fk.ArtID);
	}
}
