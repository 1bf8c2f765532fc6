/*
 * Maps two Entity Framework Core entity types onto their tables: ArbeitsScheineDb and a link
 * entity that ties a sheet to ArbeitsAuftraegeDb and ProduktionenDb rows. EF Core calls each
 * Configure while it builds the model. Both set a table name, a Char key filled by
 * RadixNewIdValueGenerator, explicit column names and types, and UpdateCnt as a concurrency token.
 * The link mapping's foreign key to ArbeitsScheineDb depends on ArbSchID keeping the same Char
 * type and length as the sheet key mapped first.
 */
using System;

using JalraRo.Radix.BL.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
	public class ArbeitsScheineDbConfiguration : IEntityTypeConfiguration<ArbeitsScheineDb>
	{
		public void Configure(EntityTypeBuilder<ArbeitsScheineDb> builder)
		{
			// The table name is passed through unchanged, so it must match the database's spelling
			// and case exactly.
			builder.ToTable("ARBEITSSCHEINE");

			builder.HasKey(k => k.ID);

			// When an entity is added with an unset ID, EF Core asks RadixNewIdValueGenerator for
			// a value, so callers need not assign the key.
			builder.Property(p => p.ID)	.HasColumnName("ArbSchID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
			// No column name is given, so by convention the column is named FirmaID, like the
			// property.
			builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);

			builder.Property(p => p.Nummer)   .HasColumnName("ArbSchNummer");
			builder.Property(p => p.Datum)    .HasColumnName("ArbSchDatum");
			builder.Property(p => p.Gedruckt) .HasColumnName("ArbSchGedruckt");
			builder.Property(p => p.GedrucktAutomatisch).HasColumnName("ArbSchGedrucktAutomatisch");
			builder.Property(p => p.GedrucktDatumZeit).HasColumnName("ArbSchGedrucktDatumZeit");
			builder.Property(p => p.GedrucktUser).HasColumnName("ArbSchGedrucktUser").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);

			// EF Core puts the originally loaded UpdateCnt into the WHERE clause of UPDATE and
			// DELETE. If no row matches, SaveChanges throws DbUpdateConcurrencyException. Nothing
			// here changes the value, so it must be set elsewhere for the check to detect later
			// edits.
			builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
			builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);

			builder.Property(p => p.StopMenge).HasColumnName("ArbSchStopMenge");
			builder.Property(p => p.StopMengeAusschuss).HasColumnName("ArbSchStopMengeAusschuss");
			builder.Property(p => p.SNAutomatisch).HasColumnName("ArbSchSNAutomatisch");
			builder.Property(p => p.SNDatumZeit).HasColumnName("ArbSchSNDatumZeit");
			builder.Property(p => p.SNUser).HasColumnName("ArbSchSNUser").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property(p => p.ReferenzGewicht).HasColumnName("ArbSchReferenzGewicht");
			builder.Property(p => p.VerpackteMenge).HasColumnName("ArbSchVerpackteMenge");
			builder.Property(p => p.VerpackteBeutel).HasColumnName("ArbSchVerpackteBeutel");
			builder.Property(p => p.VerpackteEinheiten).HasColumnName("ArbSchVerpackteEinheiten");
			builder.Property(p => p.ReferenzMenge).HasColumnName("ArbSchReferenzMenge");
			builder.Property(p => p.ReferenzGewichtGesamt).HasColumnName("ArbSchReferenzGewichtGesamt");
			// Only this column and TokenArchivierung get explicit sizes that are not taken from
			// SysEntityConstants.
			builder.Property(p => p.BarcodeArchivierung).HasColumnName("ArbSchBarcodeArchivierung").HasColumnType("Char").HasMaxLength(20);
			// Varchar2, unlike the Char columns, stores values at their own length without a fixed
			// width.
			builder.Property(p => p.TokenArchivierung).HasColumnName("ArbSchTokenArchivierung").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(p => p.ExportiertDatumZeit).HasColumnName("ArbSchExportiertDatumZeit");
			builder.Property(p => p.ArchiviertDatumZeit).HasColumnName("ArbSchArchiviertDatumZeit");
			builder.Property(p => p.ManuelleArchivierung).HasColumnName("ArbSchManuelleArchivierung");
		}
	}

	public class ArbScheine_ArbAufArbSchritteDbConfiguration : IEntityTypeConfiguration<ArbScheine_ArbAufArbSchritteDb>
	{
		public void Configure(EntityTypeBuilder<ArbScheine_ArbAufArbSchritteDb> builder)
		{
			builder.ToTable("ARBSCHEINE_ARBAUFARBSCHRITTE");

			builder.HasKey(k => k.ID);

			builder.Property(p => p.ID)	.HasColumnName("ArbSchArbSchrittID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
			builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);

			// These foreign key columns use the same Char type and MaxLenId length as the keys
			// they point to, so the values compare equal.
			builder.Property(p => p.ArbSchID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property(p => p.ArbAufArbSchrittID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property(p => p.ArbAufID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);

			builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
			builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);

			builder.Property(p => p.ProdLagerID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property(p => p.ProdID).HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);

			builder.Property(p => p.StartMenge).HasColumnName("ArbSchArbSchrittStartMenge");
			// StartMenge and DauerEff are the only mapped properties given prefixed column names,
			// ArbSchArbSchritt plus the property name. The ID columns keep their property names.
			builder.Property(p => p.DauerEff).HasColumnName("ArbSchArbSchrittDauerEff");

			// WithMany() with no argument defines no collection on ArbeitsScheineDb, so the link
			// is only navigable from this side. Whether the relationship is required follows from
			// the nullability of ArbSchID.
			builder.HasOne<ArbeitsScheineDb>(q => q.ArbeitsScheine)
					.WithMany()
					.HasForeignKey(q => q.ArbSchID);

			builder.HasOne<ArbeitsAuftraegeDb>(q => q.ArbeitsAuftraege)
					.WithMany()
					.HasForeignKey(q => q.ArbAufID);

			// ProdLagerID and ArbAufArbSchrittID are mapped as plain columns, with no relationship
			// configured here.
			builder.HasOne<ProduktionenDb>(q => q.Produktionen)
					.WithMany()
					.HasForeignKey(q => q.ProdID);
		}
	}
}
