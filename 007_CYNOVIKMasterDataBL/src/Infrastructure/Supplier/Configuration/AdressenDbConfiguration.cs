/*
 * Maps the AdressenDb entity onto the ADRESSEN table for Entity Framework Core by setting its
 * primary key, key generation, column names, database types and length limits. EF Core runs
 * Configure while it builds the model. The result then governs the SQL it generates, the key
 * values it assigns on insert and the concurrency check it adds to updates. Most properties get a
 * column name starting with "Adr". Properties without HasColumnName keep their property name as
 * the column name, and properties without HasColumnType use the provider's default type for their
 * CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore; 
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Supplier.Configuration
{
    public class AdressenDbConfiguration : IEntityTypeConfiguration<AdressenDb>
    {
        public void Configure(EntityTypeBuilder<AdressenDb> builder)
        {

            // Every column name set below must exist in this table, or queries touching that
            // property fail at run time rather than at model build.
            builder.ToTable("ADRESSEN");
            // ID is the only key, so EF Core uses it for identity tracking and for the WHERE
            // clause of generated UPDATE and DELETE statements.
            builder.HasKey(e => e.ID);

            // When an entity is added and its ID still holds the CLR default, EF Core asks
            // RadixNewIdValueGenerator for a value before the insert. The value is stored in the
            // fixed-width Char(14) column AdrID, and a CHAR column blank-pads shorter values to 14
            // characters.
            builder.Property(e => e.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnType("Char").HasMaxLength(14).HasColumnName("AdrID");

            // FirmaID has no HasColumnName, so its column is simply FirmaID.
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(e => e.KorrSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("AdrKorrSprID");
            builder.Property(e => e.Suchbegriff).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("AdrSuchbegriff");
            builder.Property(e => e.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrBezeichnung");
            builder.Property(e => e.Zusatz).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatz");
            builder.Property(e => e.Strasse).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStrasse");
            // LandID is Char(14), the same width as the key column, whereas Land further down is a
            // separate Char(3) column named AdrLand.
            builder.Property(e => e.LandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.PLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("AdrPLZ");
            builder.Property(e => e.Ort).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("AdrOrt");
            builder.Property(e => e.Provinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("AdrProvinz");
            builder.Property(e => e.IsoNr).HasColumnType("Char").HasMaxLength(2).HasColumnName("AdrIsoNr");
            builder.Property(e => e.MwStNr).HasColumnType("Varchar2").HasMaxLength(28).HasColumnName("AdrMwStNr");
            builder.Property(e => e.SteuerNr).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("AdrSteuerNr");
            // These lengths shape the schema and the parameter sizes EF Core sends. A value longer
            // than the declared length is rejected by the database when the change is saved.
            builder.Property(e => e.Telefon).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrTelefon");
            builder.Property(e => e.Telefax).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrTelefax");
            builder.Property(e => e.EMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrEMail");
            builder.Property(e => e.Url).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("AdrUrl");
            builder.Property(e => e.AnredeAdresse).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAnredeAdresse");
            builder.Property(e => e.AnredeBrief).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAnredeBrief");
            builder.Property(e => e.ExportuerNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AdrExportuerNummer");
            // Only the column name is set here, so the column type comes from the provider's
            // default for the property's CLR type. The same applies to the other date, map and
            // flag properties mapped this way.
            builder.Property(e => e.ExportuerDatum).HasColumnName("AdrExportuerDatum");
            builder.Property(e => e.ExportuerPosition).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("AdrExportuerPosition");
            // EF Core puts the originally loaded UpdateCnt into the WHERE clause of updates and
            // deletes. If no row matches, it throws DbUpdateConcurrencyException instead of
            // overwriting another writer's change. Nothing in this mapping changes the value, so
            // keeping it current is left to the code that saves.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            // CreateUser and UpdateUser use the same Char(14) width as the key column and keep
            // their property names as column names.
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.ExporteurGueltigBis).HasColumnName("AdrExporteurGueltigBis");
            builder.Property(e => e.FirmenGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Land).HasColumnType("Char").HasMaxLength(3).HasColumnName("AdrLand");
            builder.Property(e => e.MapX).HasColumnName("AdrMapX");
            builder.Property(e => e.MapY).HasColumnName("AdrMapY");
            builder.Property(e => e.KampagenAdresse).HasColumnName("AdrKampagenAdresse");
            builder.Property(e => e.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("AdrExternKey");
            builder.Property(e => e.PostfachPLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("AdrPostfachPLZ");
            builder.Property(e => e.PostfachNr).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AdrPostfachNr");
            builder.Property(e => e.ExporteurGueltigAb).HasColumnName("AdrExporteurGueltigAb");
            builder.Property(e => e.EMailPEC).HasColumnType("Varchar2").HasMaxLength(80).HasColumnName("AdrEMailPEC");
            builder.Property(e => e.Hausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AdrHausnummer");
            builder.Property(e => e.MapLat).HasColumnName("AdrMapLat");
            builder.Property(e => e.MapLong).HasColumnName("AdrMapLong");
            builder.Property(e => e.MapLatLongStatus).HasColumnName("AdrMapLatLongStatus");
            builder.Property(e => e.Etage).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrEtage");
            builder.Property(e => e.Appartment).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAppartment");
            builder.Property(e => e.Gebaeude).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrGebaeude");
            builder.Property(e => e.Bezirk).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrBezirk");
            builder.Property(e => e.ProvinzInternational).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrProvinzInternational");
            builder.Property(e => e.Strassenart).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStrassenart");
            builder.Property(e => e.StassenRichtung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStassenRichtung");
            // Adresse and the three VerbinBeschreibung columns are the widest text columns here at
            // 4000 characters.
            builder.Property(e => e.Adresse).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrAdresse");
            builder.Property(e => e.AdresseManuell).HasColumnName("AdrAdresseManuell");
            builder.Property(e => e.Zusatz2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatz2");
            builder.Property(e => e.AdresseNummer).HasColumnName("AdrAdresseNummer");
            builder.Property(e => e.DistanzBerechnen).HasColumnName("AdrDistanzBerechnen");
            builder.Property(e => e.Vorname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrVorname");
            // This column name is written as Adrnachname, with a lowercase n, and the mapping has
            // to match the table's actual column name.
            builder.Property(e => e.Nachname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("Adrnachname");
            builder.Property(e => e.Geburtsdatum).HasColumnName("AdrGeburtsdatum");
            builder.Property(e => e.Titel).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrTitel");
            builder.Property(e => e.Zusatztitel).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatztitel");
            builder.Property(e => e.PostfachOrt).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("AdrPostfachOrt");
            builder.Property(e => e.VerbinTyp).HasColumnName("AdrVerbinTyp");
            // The three VerbinBeschreibung columns share the same type and length and differ only
            // in their numeric suffix.
            builder.Property(e => e.VerbinBeschreibung1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung1");
            builder.Property(e => e.VerbinBeschreibung2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung2");
            builder.Property(e => e.VerbinBeschreibung3).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung3");
            builder.Property(e => e.Kontrolliert).HasColumnName("AdrKontrolliert");
            builder.Property(e => e.Inaktiv).HasColumnName("AdrInaktiv");
            builder.Property(e => e.Position).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrPosition");
            builder.Property(e => e.Abteilung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAbteilung");
            // Geschlecht gets only a column name, so its type follows the provider default for its
            // CLR type, as VerbinTyp, Kontrolliert and Inaktiv do.
            builder.Property(e => e.Geschlecht).HasColumnName("AdrGeschlecht");
        }
    }
}
