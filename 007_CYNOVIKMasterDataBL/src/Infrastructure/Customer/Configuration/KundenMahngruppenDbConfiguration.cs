/*
 * Tells Entity Framework Core how KundenMahngruppenDb is stored in the KUNDENMAHNGRUPPEN table.
 * Configure takes the entity's builder, sets the table and primary key, then gives each property a
 * column name and, for text, a database type and length. Most columns carry the MahnGruppen prefix
 * through HasColumnName. FirmaID, UpdateCnt, CreateUser, UpdateUser and BriefID1 to BriefID5 have
 * no HasColumnName, so their column names equal their property names.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class KundenMahngruppenDbConfiguration : IEntityTypeConfiguration<KundenMahngruppenDb>
{
	public void Configure(EntityTypeBuilder<KundenMahngruppenDb> builder)
	{
		builder.ToTable("KUNDENMAHNGRUPPEN");
		builder.HasKey(q => q.ID);

		// When an entity is added with ID still at its default, EF Core asks
		// RadixNewIdValueGenerator for a value, so callers need not set keys; the generated value
		// has to fit the Char(14) column.
		builder.Property(q => q.ID)
			.HasColumnType("Char").HasMaxLength(14)
			.HasColumnName("MahnGruppenID")
			.HasValueGenerator<RadixNewIdValueGenerator>();

		builder.Property(q => q.FirmaID)
			.HasColumnType("Char").HasMaxLength(3);

		// UpdateCnt's original value goes into the WHERE clause of each UPDATE and DELETE. When no
		// row matches because another writer changed it, SaveChanges throws
		// DbUpdateConcurrencyException. IsConcurrencyToken alone does not make EF Core change the
		// value.
		builder.Property(q => q.UpdateCnt)
			.IsConcurrencyToken();

		builder.Property(q => q.CreateUser)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.UpdateUser)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.Bezeichnung1)
			.HasColumnType("Varchar2").HasMaxLength(50)
			.HasColumnName("MahnGruppenBezeichnung1");

		builder.Property(q => q.Bezeichnung2)
			.HasColumnType("Varchar2").HasMaxLength(50)
			.HasColumnName("MahnGruppenBezeichnung2");

		builder.Property(q => q.Bezeichnung3)
			.HasColumnType("Varchar2").HasMaxLength(50)
			.HasColumnName("MahnGruppenBezeichnung3");

		// Properties mapped with only a column name leave the column type to the provider's
		// default for the property's CLR type.
		builder.Property(q => q.Karenz)
			.HasColumnName("MahnGruppenKarenz");

		builder.Property(q => q.KarenzZinsen)
			.HasColumnName("MahnGruppenKarenzZinsen");

		builder.Property(q => q.BriefID1)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.BriefID2)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.BriefID3)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.BriefID4)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.BriefID5)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.ZinsenBerechnen)
			.HasColumnName("MahnGruppenZinsenBerechnen");

		// CHAR is fixed-width, so in Oracle a code shorter than 10 characters is stored padded
		// with blanks, which matters when comparing codes.
		builder.Property(q => q.Kode)
			.HasColumnType("Char").HasMaxLength(10)
			.HasColumnName("MahnGruppenKode");

		builder.Property(q => q.FidoKontrolle)
			.HasColumnName("MahnGruppenFidoKontrolle");

		builder.Property(q => q.UfAbTage)
			.HasColumnName("MahnGruppenUfAbTage");

		builder.Property(q => q.WarnAnzOP)
			.HasColumnName("MahnGruppenWarnAnzOP");

		builder.Property(q => q.WarnAnzTage)
			.HasColumnName("MahnGruppenWarnAnzTage");

		builder.Property(q => q.WarnUfArt)
			.HasColumnName("MahnGruppenWarnUfArt");

		builder.Property(q => q.WarnUfProzent)
			.HasColumnName("MahnGruppenWarnUfProzent");

		builder.Property(q => q.WarnUfBetragHW)
			.HasColumnName("MahnGruppenWarnUfBetragHW");

		builder.Property(q => q.WarnFido)
			.HasColumnName("MahnGruppenWarnFido");

		builder.Property(q => q.BlockAnzOP)
			.HasColumnName("MahnGruppenBlockAnzOP");

		builder.Property(q => q.BlockAnzTage)
			.HasColumnName("MahnGruppenBlockAnzTage");

		builder.Property(q => q.BlockUfArt)
			.HasColumnName("MahnGruppenBlockUfArt");

		builder.Property(q => q.BlockUfProzent)
			.HasColumnName("MahnGruppenBlockUfProzent");

		builder.Property(q => q.BlockUfBetragHW)
			.HasColumnName("MahnGruppenBlockUfBetragHW");

		builder.Property(q => q.BlockFido)
			.HasColumnName("MahnGruppenBlockFido");

		builder.Property(q => q.WarnVerkauf)
			.HasColumnName("MahnGruppenWarnVerkauf");

		builder.Property(q => q.BlockVerkauf)
			.HasColumnName("MahnGruppenBlockVerkauf");
	}
}
