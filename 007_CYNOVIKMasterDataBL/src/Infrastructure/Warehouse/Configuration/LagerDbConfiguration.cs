/*
 * Maps the LagerDb entity onto the LAGER table for Entity Framework Core. EF Core runs Configure
 * while it builds the model, and every call only records metadata. Properties without
 * HasColumnName keep their property name as the column name. Properties without HasColumnType keep
 * the provider's default store type for their CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;

public class LagerDbConfiguration : IEntityTypeConfiguration<LagerDb>
{
    public void Configure(EntityTypeBuilder<LagerDb> builder)
		{
			// ID is the single key column, a 14-character Char column named LagerID. When an
			// entity is added with ID still at its default value, EF fills it from
			// RadixNewIdValueGenerator before the insert.
			builder.ToTable("LAGER");

			//Primary Key
			builder.HasKey(a => new { a.ID });

			//Columns
			builder.Property(a => a.ID)
				.HasColumnType("Char")
				.HasColumnName("LagerID")
				.HasMaxLength(14)
				.HasValueGenerator<RadixNewIdValueGenerator>();

			builder.Property(a => a.FirmaID)
				.HasColumnType("Char")
				.HasMaxLength(3);

			builder.Property(a => a.LagerRegID)
				.HasColumnType("Char")
				.HasMaxLength(14);

			builder.Property(a => a.BJahr)
				.HasColumnType("Char")
				.HasColumnName("LagerBJahr")
				.HasMaxLength(8);

			builder.Property(a => a.Nummer)
				.HasColumnName("LagerNummer");

			builder.Property(a => a.NummerZusatz)
				.HasColumnType("Char")
				.HasColumnName("LagerNummerZusatz")
				.HasMaxLength(1);

			builder.Property(a => a.DokID)
				.HasColumnType("Char")
				.HasMaxLength(14);

			builder.Property(a => a.Automatisch)
				.HasColumnName("LagerAutomatisch");

			builder.Property(a => a.Datum)
				.HasColumnName("LagerDatum");

			builder.Property(a => a.KW)
				.HasColumnName("LagerKW");

			builder.Property(a => a.KWJahr)
				.HasColumnName("LagerKWJahr");

			// EF adds the original UpdateCnt to the WHERE clause of UPDATE and DELETE. If no row
			// matches, SaveChanges throws DbUpdateConcurrencyException.
			builder.Property(a => a.UpdateCnt)
				.IsConcurrencyToken();

			builder.Property(a => a.CreateUser)
				.HasColumnType("Char")
				.HasMaxLength(14);

			builder.Property(a => a.UpdateUser)
				.HasColumnType("Char")
				.HasMaxLength(14);

			builder.Property(a => a.Definitiv)
				.HasColumnName("LagerDefinitiv");

			builder.Property(a => a.AufID)
				.HasColumnType("Char")
				.HasMaxLength(14);

			builder.Property(a => a.VKLfsID)
				.HasColumnType("Char")
				.HasMaxLength(14);

			builder.Property(a => a.BestID)
				.HasColumnType("Char")
				.HasMaxLength(14);

			builder.Property(a => a.DokIDVonPackmittel)
				.HasColumnType("Char")
				.HasMaxLength(14);

			//Relations
			builder.HasOne(a => a.Dokumente).WithMany().HasForeignKey(a => a.DokID);
			// Both links go to document entities, and each link names its own foreign key
			// explicitly, so EF does not fall back to a convention-named shadow key. WithMany()
			// leaves the principal without a back collection.
			builder.HasOne(a => a.Dokumente_DokIDVonPackmittel).WithMany().HasForeignKey(a => a.DokIDVonPackmittel);
		}
}
