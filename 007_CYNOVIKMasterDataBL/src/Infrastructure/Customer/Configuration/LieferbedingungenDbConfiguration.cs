/*
 * Maps LieferbedingungenDb onto the LIEFERBEDINGUNGEN table for Entity Framework Core. It uses a
 * generated Char(14) key, gives most properties LiefBed-prefixed column names and links each row
 * to Fraechter through FraID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class LieferbedingungenDbConfiguration : IEntityTypeConfiguration<LieferbedingungenDb>
{
	public void Configure(EntityTypeBuilder<LieferbedingungenDb> builder)
	{
		builder.ToTable("LIEFERBEDINGUNGEN");
		builder.HasKey(q => q.ID);

		builder.Property(q => q.ID)
			.HasColumnType("Char").HasMaxLength(14)
			.HasColumnName("LiefBedID")
			.HasValueGenerator<RadixNewIdValueGenerator>();

		builder.Property(q => q.FirmaID)
			.HasColumnType("Char").HasMaxLength(3);

		builder.Property(q => q.Kode)
			.HasColumnType("Char").HasMaxLength(6)
			.HasColumnName("LiefBedKode");

		builder.Property(q => q.TxtID)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.Grundlage)
			.HasColumnName("LiefBedGrundlage");

		builder.Property(q => q.GrundlageStaffel)
			.HasColumnName("LiefBedGrundlageStaffel");

		builder.Property(q => q.Bemerkung)
			.HasColumnType("Varchar2").HasMaxLength(500)
			.HasColumnName("LiefBedBemerkung");

		builder.Property(q => q.Gesperrt)
			.HasColumnName("LiefBedGesperrt");

		builder.Property(q => q.Inaktiv)
			.HasColumnName("LiefBedInAktiv");

		builder.Property(q => q.UpdateUser)
			.HasColumnType("Char").HasMaxLength(14);

		builder.Property(q => q.CreateUser)
			.HasColumnType("Char").HasMaxLength(14);

		// UpdateCnt acts as an optimistic concurrency check: its original value is part of each
		// UPDATE and DELETE condition, so a stale write throws instead of overwriting.
		builder.Property(q => q.UpdateCnt)
			.IsConcurrencyToken();

		builder.Property(q => q.ProzentAuf)
			.HasColumnName("LiefBedProzentAuf");

		builder.Property(q => q.BisSummenFeld)
			.HasColumnName("LiefBedBisSummenFeld");

		builder.Property(q => q.SpesenGetrennt)
			.HasColumnName("LiefBedSpesenGetrennt");

		builder.Property(q => q.BetraegeInklMwSt)
			.HasColumnName("LiefBedBetraegeInklMwSt");

		builder.Property(q => q.AnzDezEinzelPreis)
			.HasColumnName("LiefBedAnzDezEinzelPreis");

		builder.Property(q => q.FraID)
			.HasColumnType("Char").HasMaxLength(14);

		// Clob is Oracle's large text type; unlike the 500-character Varchar2 used for Bemerkung,
		// no length limit is set here.
		builder.Property(q => q.MakroNachberechnung)
			.HasColumnType("Clob")
			.HasColumnName("LiefBedMakroNachberechnung");

		// FraID is the foreign key to Fraechter, and WithMany() leaves Fraechter without a
		// collection of these entities. TxtID, unlike FraID, gets no relationship here.
		builder.HasOne(q => q.Fraechter).WithMany().HasForeignKey(q => q.FraID);
	}
}
