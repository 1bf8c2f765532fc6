/*
 * Maps the contact-type entity to the KONTAKTTYPEN table for Entity Framework Core. EF calls
 * Configure once while building the model. The column names, database types, lengths, key
 * generation and concurrency check set here then apply to every query and save of KontaktTypenDb.
 */
#nullable disable

using System;
using System.Dynamic;

using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
	public class KontaktTypenDbConfiguration : IEntityTypeConfiguration<KontaktTypenDb>
	{
		public void Configure(EntityTypeBuilder<KontaktTypenDb> builder)
		{
			builder.ToTable("KONTAKTTYPEN");

			builder.HasKey(nameof(KontaktTypenDb.ID));
			// The ID gets its value from RadixNewIdValueGenerator when an entity is added with the
			// key still at its default, so an insert needs no key set beforehand. Most columns
			// carry the KontaktTyp prefix, so the stored names differ from the property names.
			builder.Property(nameof(KontaktTypenDb.ID)).HasColumnName("KontaktTypID").
				HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
			// FirmaID and the audit user columns have no HasColumnName, so by EF convention the
			// column name is the property name.
			builder.Property(nameof(KontaktTypenDb.FirmaID)).HasColumnType("Char").HasMaxLength(3);
			builder.Property(nameof(KontaktTypenDb.Kode)).HasColumnName("KontaktTypKode").
				HasColumnType("Char").HasMaxLength(10);
			builder.Property(nameof(KontaktTypenDb.Bezeichnung1)).HasColumnName("KontaktTypBezeichnung1").
				HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(nameof(KontaktTypenDb.Bezeichnung2)).HasColumnName("KontaktTypBezeichnung2").
				HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(nameof(KontaktTypenDb.Bezeichnung3)).HasColumnName("KontaktTypBezeichnung3").
				HasColumnType("Varchar2").HasMaxLength(50);
			// Folge, Farbe and the flags have no HasColumnType, so the provider picks the database
			// type from the property's CLR type.
			builder.Property(nameof(KontaktTypenDb.Folge)).HasColumnName("KontaktTypFolge");
			builder.Property(nameof(KontaktTypenDb.Farbe)).HasColumnName("KontaktTypFarbe");
			builder.Property(nameof(KontaktTypenDb.Icon)).HasColumnName("KontaktTypIcon").
				HasColumnType("Blob");
			builder.Property(nameof(KontaktTypenDb.Bemerkung)).HasColumnName("KontaktTypBemerkung").
				HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(nameof(KontaktTypenDb.Gesperrt)).HasColumnName("KontaktTypGesperrt");
			builder.Property(nameof(KontaktTypenDb.Inaktiv)).HasColumnName("KontaktTypInAktiv");

			builder.Property(nameof(KontaktTypenDb.CreateUser)).HasColumnType("Char").HasMaxLength(14);
			builder.Property(nameof(KontaktTypenDb.UpdateUser)).HasColumnType("Char").HasMaxLength(14);
			// UpdateCnt's original value is added to the WHERE of each UPDATE and DELETE. If
			// another writer changed it, no row matches and SaveChanges throws
			// DbUpdateConcurrencyException.
			builder.Property(nameof(KontaktTypenDb.UpdateCnt)).IsConcurrencyToken();
		}
	}
}
