/*
 * Maps LandesbezeichnungenDb onto the LANDESBEZEICHNUNGEN table for Entity Framework Core. It
 * names the key, sets the type and length of text columns and gives most columns a Land prefix.
 * Configure also links each row to a Steuergruppen entity through StGrpID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class LandesbezeichnungenDbConfiguration : IEntityTypeConfiguration<LandesbezeichnungenDb>
{
	public void Configure(EntityTypeBuilder<LandesbezeichnungenDb> builder)
	{
		builder.ToTable("LANDESBEZEICHNUNGEN");
		builder.HasKey(q => q.ID);

		// The key follows the same scheme as the other configurations: the Char(14) LandID is
		// filled by RadixNewIdValueGenerator when a new entity is added without one.
		builder.Property(q => q.ID)
			.HasColumnType("Char").HasMaxLength(14)
			.HasColumnName("LandID")
			.HasValueGenerator<RadixNewIdValueGenerator>();

		builder.Property(q => q.FirmaID)
			.HasColumnType("Char").HasMaxLength(3);

		builder.Property(q => q.Kode)
			.HasColumnType("Char").HasMaxLength(3)
			.HasColumnName("LandKode");

		builder.Property(q => q.Bezeichnung)
			.HasColumnType("Varchar2").HasMaxLength(30)
			.HasColumnName("LandBezeichnung");

		builder.Property(q => q.Bezeichnung1)
			.HasColumnType("Varchar2").HasMaxLength(30)
			.HasColumnName("LandBezeichnung1");

		builder.Property(q => q.Bezeichnung2)
			.HasColumnType("Varchar2").HasMaxLength(30)
			.HasColumnName("LandBezeichnung2");

		builder.Property(q => q.Bezeichnung3)
			.HasColumnType("Varchar2").HasMaxLength(30)
			.HasColumnName("LandBezeichnung3");

		// The original UpdateCnt goes into the WHERE clause of updates and deletes, so a row
		// changed in the meantime makes SaveChanges fail with a concurrency exception.
		builder.Property(q => q.UpdateCnt)
			.IsConcurrencyToken();

		builder.Property(q => q.CreateUser)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.UpdateUser)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.Herkunft)
			.HasColumnName("LandHerkunft");

		builder.Property(q => q.ExternKey)
			.HasColumnType("Varchar2").HasMaxLength(25)
			.HasColumnName("LandExternKey");

		// StGrpID has no HasColumnName and keeps its property name as its column name; it is the
		// foreign key used by the relationship at the end of Configure.
		builder.Property(q => q.StGrpID)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.Kuerzel)
			.HasColumnType("Varchar2").HasMaxLength(5)
			.HasColumnName("LandKuerzel");

		builder.Property(q => q.SteuerParadies)
			.HasColumnName("LandSteuerParadies");

		builder.Property(q => q.StaatKode)
			.HasColumnType("Char").HasMaxLength(3)
			.HasColumnName("LandStaatKode");

		builder.Property(q => q.AdrVorlId)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.ExportFE)
			.HasColumnName("LandExportFE");

		builder.Property(q => q.BehandlungDok)
			.HasColumnName("LandBehandlungDok");

		// WithMany() without an argument gives Steuergruppen no collection pointing back to this
		// entity; the relationship exists only through the Steuergruppen navigation and StGrpID.
		builder.HasOne(q => q.Steuergruppen).WithMany().HasForeignKey(q => q.StGrpID);
	}
}
