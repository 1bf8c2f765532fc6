/*
 * Maps the contact entity to the KONTAKTE table for Entity Framework Core, the same way as the
 * contact-type mapping. Configure runs once during model building and fixes the column names,
 * types and lengths, the generated key and the concurrency token. It also sets up two separate
 * links from a contact to address rows, one through AdrID and one through KontaktAdrID. Queries,
 * inserts and updates of KontakteDb all rely on this model.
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
	public class KontakteDbConfiguration : IEntityTypeConfiguration<KontakteDb>
	{
		public void Configure(EntityTypeBuilder<KontakteDb> builder)
		{
			builder.ToTable("KONTAKTE");

			builder.HasKey(nameof(KontakteDb.ID));
			// When an entity is added with its key still at the default, RadixNewIdValueGenerator
			// fills the ID, so new contacts can be inserted without assigning one. The column is
			// Char(14), and each ID-like property below uses that same width.
			builder.Property(nameof(KontakteDb.ID)).HasColumnName("KontaktID")
				.HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
			// AdrID and KontaktAdrID keep their property names as column names and are typed to
			// match the foreign keys configured at the end.
			builder.Property(nameof(KontakteDb.AdrID)).HasColumnType("Char").HasMaxLength(14);
			builder.Property(nameof(KontakteDb.KontaktAdrID)).HasColumnType("Char").HasMaxLength(14);
			builder.Property(nameof(KontakteDb.FirmaID)).HasColumnType("Char").HasMaxLength(3);
			builder.Property(nameof(KontakteDb.KorrSprID)).HasColumnName("KontaktKorrSprID")
				.HasColumnType("Char").HasMaxLength(3);
			builder.Property(nameof(KontakteDb.Bezeichnung)).HasColumnName("KontaktBezeichnung")
				.HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property(nameof(KontakteDb.Position)).HasColumnName("KontaktPosition")
				.HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property(nameof(KontakteDb.Telefon)).HasColumnName("KontaktTelefon")
				.HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(nameof(KontakteDb.Telefax)).HasColumnName("KontaktTelefax").
				HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(nameof(KontakteDb.EMail)).HasColumnName("KontaktEMail")
				.HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(nameof(KontakteDb.Url)).HasColumnName("KontaktUrl")
				.HasColumnType("Varchar2").HasMaxLength(200);
			builder.Property(nameof(KontakteDb.AnredeAdresse)).HasColumnName("KontaktAnredeAdresse")
				.HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property(nameof(KontakteDb.AnredeBrief)).HasColumnName("KontaktAnredeBrief")
				.HasColumnType("Varchar2").HasMaxLength(100);
			// Properties with no HasColumnType, such as the date, gender and the ten Kompetenz
			// columns, get a provider type inferred from their CLR type.
			builder.Property(nameof(KontakteDb.Geburtsdatum)).HasColumnName("KontaktGeburtsdatum");
			builder.Property(nameof(KontakteDb.Geschlecht)).HasColumnName("KontaktGeschlecht");
			builder.Property(nameof(KontakteDb.Kompetenz1)).HasColumnName("KontaktKompetenz1");
			builder.Property(nameof(KontakteDb.Kompetenz2)).HasColumnName("KontaktKompetenz2");
			builder.Property(nameof(KontakteDb.Kompetenz3)).HasColumnName("KontaktKompetenz3");
			builder.Property(nameof(KontakteDb.Kompetenz4)).HasColumnName("KontaktKompetenz4");
			builder.Property(nameof(KontakteDb.Kompetenz5)).HasColumnName("KontaktKompetenz5");
			builder.Property(nameof(KontakteDb.Kompetenz6)).HasColumnName("KontaktKompetenz6");
			builder.Property(nameof(KontakteDb.Kompetenz7)).HasColumnName("KontaktKompetenz7");
			builder.Property(nameof(KontakteDb.Kompetenz8)).HasColumnName("KontaktKompetenz8");
			builder.Property(nameof(KontakteDb.Kompetenz9)).HasColumnName("KontaktKompetenz9");
			builder.Property(nameof(KontakteDb.Kompetenz10)).HasColumnName("KontaktKompetenz10");
			// UpdateCnt's original value is included in the WHERE of each UPDATE and DELETE. A
			// stale value matches no row, and SaveChanges then throws
			// DbUpdateConcurrencyException. This mapping only compares the value; it does not set
			// a new one.
			builder.Property(nameof(KontakteDb.UpdateCnt)).IsConcurrencyToken();

			// The audit user columns and BenID have no HasColumnName, so their column names equal
			// the property names.
			builder.Property(nameof(KontakteDb.CreateUser)).HasColumnType("Char").HasMaxLength(14);
			builder.Property(nameof(KontakteDb.UpdateUser)).HasColumnType("Char").HasMaxLength(14);
			builder.Property(nameof(KontakteDb.Inaktiv)).HasColumnName("KontaktInAktiv");
			builder.Property(nameof(KontakteDb.BenID)).HasColumnType("Char").HasMaxLength(14);
			builder.Property(nameof(KontakteDb.Bemerkung)).HasColumnName("KontaktBemerkung")
				.HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(nameof(KontakteDb.Titel)).HasColumnName("KontaktTitel")
				.HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property(nameof(KontakteDb.Vorname)).HasColumnName("KontaktVorname")
				.HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property(nameof(KontakteDb.Nachname)).HasColumnName("KontaktNachname")
				.HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property(nameof(KontakteDb.Abteilung)).HasColumnName("KontaktAbteilung")
				.HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property(nameof(KontakteDb.ImportID)).HasColumnName("KontaktImportID")
				.HasColumnType("Char").HasMaxLength(14);
			builder.Property(nameof(KontakteDb.EMailPec)).	HasColumnName("KontaktEMailPec")
				.HasColumnType("Varchar2").HasMaxLength(80);
			builder.Property(nameof(KontakteDb.Zusatz)).HasColumnName("KontaktZusatz").
				HasColumnType("Varchar2").HasMaxLength(100);
			builder.Property(nameof(KontakteDb.ZeitraumVon)).HasColumnName("KontaktZeitraumVon");
			builder.Property(nameof(KontakteDb.ZeitraumBis)).HasColumnName("KontaktZeitraumBis");
			builder.Property(nameof(KontakteDb.Standart)).HasColumnName("KontaktStandart");
			builder.Property(nameof(KontakteDb.InIlias)).HasColumnName("KontaktInIlias");
			builder.Property(nameof(KontakteDb.StandardMail2Call)).HasColumnName("KontaktStandardMail2Call");

			// WithMany() with no argument leaves the address side without a collection back to
			// contacts. HasForeignKey names AdrID explicitly, so EF adds no shadow key column, and
			// the link targets the principal's primary key.
			builder.HasOne(q => q.Adressen)
				.WithMany()
				.HasForeignKey(q => q.AdrID);

			// This second reference uses its own key, KontaktAdrID, so the contact's two address
			// links stay apart. Otherwise EF could not tell which foreign key belongs to which
			// navigation.
			builder.HasOne(q => q.Adressen_KontaktAdrID)
				.WithMany()
				.HasForeignKey(q => q.KontaktAdrID);
		}
	}
}
