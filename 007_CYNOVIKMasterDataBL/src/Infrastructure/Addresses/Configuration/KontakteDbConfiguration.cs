/*
 * Maps the KontakteDb entity onto the KONTAKTE table for Entity Framework Core. It sets ID as the
 * key and has it generated on insert. Most properties are renamed to columns with a Kontakt
 * prefix, with fixed column types and lengths. UpdateCnt becomes an optimistic-concurrency token.
 * Each contact is linked to two address records, through AdrID and through KontaktAdrID.
 * Properties given no column name keep EF's default of a column named like the property.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration
{
    public class KontakteDbConfiguration : IEntityTypeConfiguration<KontakteDb>
    {
        public void Configure(EntityTypeBuilder<KontakteDb> builder)
        {
            builder.ToTable("KONTAKTE");

            // ID alone is the primary key, so it must be unique per row.
            builder.HasKey(q => q.ID);

            // The column is KontaktID, fixed-width Char(14). EF runs RadixNewIdValueGenerator when
            // a contact is added while ID still holds its default value, so an ID the caller has
            // already set is kept.
            builder.Property(q => q.ID).HasColumnName("KontaktID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            // No column name is given, so the column is called AdrID. Its Char(14) width matches
            // the key width used here, which the relationships at the end rely on.
            builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontaktAdrID).HasColumnType("Char").HasMaxLength(14);
            // FirmaID is only 3 characters wide, unlike the 14 of the ID columns.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.KorrSprID).HasColumnName("KontaktKorrSprID").HasColumnType("Char").HasMaxLength(3);
            // The type strings Char and Varchar2 go to the database provider as written, so the
            // database must know them. Lengths vary by field: 500 for Telefon, Telefax and EMail,
            // 200 for Url, and 100 for most other text.
            builder.Property(q => q.Bezeichnung).HasColumnName("KontaktBezeichnung").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Position).HasColumnName("KontaktPosition").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Telefon).HasColumnName("KontaktTelefon").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Telefax).HasColumnName("KontaktTelefax").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.EMail).HasColumnName("KontaktEMail").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Url).HasColumnName("KontaktUrl").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.AnredeAdresse).HasColumnName("KontaktAnredeAdresse").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.AnredeBrief).HasColumnName("KontaktAnredeBrief").HasColumnType("Varchar2").HasMaxLength(100);
            // Only the column name is set here, so the column type comes from the property's CLR
            // type by convention.
            builder.Property(q => q.Geburtsdatum).HasColumnName("KontaktGeburtsdatum");
            builder.Property(q => q.Geschlecht).HasColumnName("KontaktGeschlecht");
            // The ten Kompetenz properties map one to one onto KontaktKompetenz1 to
            // KontaktKompetenz10.
            builder.Property(q => q.Kompetenz1).HasColumnName("KontaktKompetenz1");
            builder.Property(q => q.Kompetenz2).HasColumnName("KontaktKompetenz2");
            builder.Property(q => q.Kompetenz3).HasColumnName("KontaktKompetenz3");
            builder.Property(q => q.Kompetenz4).HasColumnName("KontaktKompetenz4");
            builder.Property(q => q.Kompetenz5).HasColumnName("KontaktKompetenz5");
            builder.Property(q => q.Kompetenz6).HasColumnName("KontaktKompetenz6");
            builder.Property(q => q.Kompetenz7).HasColumnName("KontaktKompetenz7");
            builder.Property(q => q.Kompetenz8).HasColumnName("KontaktKompetenz8");
            builder.Property(q => q.Kompetenz9).HasColumnName("KontaktKompetenz9");
            builder.Property(q => q.Kompetenz10).HasColumnName("KontaktKompetenz10");
            // EF puts the original UpdateCnt into the WHERE clause of each UPDATE and DELETE. If
            // no row matches, SaveChanges throws DbUpdateConcurrencyException. The check only
            // catches concurrent edits if UpdateCnt changes on every save, and nothing in this
            // mapping changes it.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken(true);
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // The column name is spelled KontaktInAktiv, with a capital A, unlike the property.
            builder.Property(q => q.Inaktiv).HasColumnName("KontaktInAktiv");
            builder.Property(q => q.BenID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Bemerkung).HasColumnName("KontaktBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Titel).HasColumnName("KontaktTitel").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Vorname).HasColumnName("KontaktVorname").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Nachname).HasColumnName("KontaktNachname").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.Abteilung).HasColumnName("KontaktAbteilung").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.ImportID).HasColumnName("KontaktImportID").HasColumnType("Char").HasMaxLength(14);
            // EMailPec allows 80 characters, far fewer than the 500 of EMail.
            builder.Property(q => q.EMailPec).HasColumnName("KontaktEMailPec").HasColumnType("Varchar2").HasMaxLength(80);
            builder.Property(q => q.Zusatz).HasColumnName("KontaktZusatz").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(q => q.ZeitraumVon).HasColumnName("KontaktZeitraumVon");
            builder.Property(q => q.ZeitraumBis).HasColumnName("KontaktZeitraumBis");
            builder.Property(q => q.Standart).HasColumnName("KontaktStandart");
            builder.Property(q => q.InIlias).HasColumnName("KontaktInIlias");
            builder.Property(q => q.StandardMail2Call).HasColumnName("KontaktStandardMail2Call");

            // Two references point to the same address type, so each foreign key is named
            // explicitly to keep EF from treating them as one relationship. WithMany() without a
            // collection means the address side has no list of contacts.
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q => q.AdrID);
            builder.HasOne(q => q.Adressen_KontaktAdrID).WithMany().HasForeignKey(q => q.KontaktAdrID);
        }
    }
}
