/*
 * Maps GrafikenDb onto the GRAFIKEN table for Entity Framework Core, following the same pattern as
 * BENUTZER. It has a single ID key filled by RadixNewIdValueGenerator, column names prefixed with
 * Grafik, and an UpdateCnt concurrency token. Daten goes to a Blob column. Format, Farbe, Hoehe,
 * Breite and the other properties without HasColumnType take the type the provider picks for their
 * CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Radix.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Configuration
{
	#region GrafikenDbConfiguration
	public class GrafikenDbConfiguration : IEntityTypeConfiguration<GrafikenDb>
	{
		#region Konfiguration
		public void Configure(EntityTypeBuilder<GrafikenDb> builder)
		{
			builder.ToTable("GRAFIKEN");
			builder.HasKey("ID");
			// The column is GrafikID. An added entity whose ID is still at its default value gets
			// one from RadixNewIdValueGenerator.
			builder.Property("ID").HasColumnName("GrafikID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId).HasValueGenerator<RadixNewIdValueGenerator>();
			builder.Property("Format").HasColumnName("GrafikFormat");
			// FirmaID keeps its own name as the column name and uses MaxLenFirmaId, not MaxLenId,
			// the same size as the FirmaID key part of EINSTELLUNGEN.
			builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenFirmaId);
			builder.Property("Kode").HasColumnName("GrafikKode").HasColumnType("Char").HasMaxLength(30);
			builder.Property("Zaehler").HasColumnName("GrafikZaehler");
			builder.Property("Typ").HasColumnName("GrafikTyp");
			builder.Property("Farbe").HasColumnName("GrafikFarbe");
			builder.Property("Hoehe").HasColumnName("GrafikHoehe");
			builder.Property("Breite").HasColumnName("GrafikBreite");
			builder.Property("Proportion").HasColumnName("GrafikProportion");
			builder.Property("Original").HasColumnName("GrafikOriginal");
			builder.Property("DateiName").HasColumnName("GrafikDateiName").HasColumnType("Varchar2").HasMaxLength(250);
			builder.Property("Aktualisieren").HasColumnName("GrafikAktualisieren");
			// Blob sets no max length, so the size of Daten is limited only by the database column
			// type.
			builder.Property("Daten").HasColumnName("GrafikDaten").HasColumnType("Blob");
			// As in BENUTZER, a save against a row whose UpdateCnt has changed affects no row, and
			// SaveChanges throws DbUpdateConcurrencyException.
			builder.Property("UpdateCnt").IsConcurrencyToken();
			builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
			builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(SysEntityConstants.MaxLenId);
		}
		#endregion Konfiguration
	}
	#endregion GrafikenDbConfiguration
}
