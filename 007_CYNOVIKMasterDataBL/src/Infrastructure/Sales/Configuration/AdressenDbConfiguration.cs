/*
 * Maps the AdressenDb entity onto the ADRESSEN table for Entity Framework Core. While the model is
 * built, Configure runs, and each statement ties one property to its column name, database type
 * and length. Most columns carry an "Adr" prefix. The key is renamed to AdrID, and a few columns
 * keep the plain property name. Fixed-width codes and keys use Char, and free text uses Varchar2.
 * The update counter serves as an optimistic-concurrency token, so conflicting writes are detected
 * when changes are saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration lets this mapping be applied through the model
    /// builder's ApplyConfiguration or an assembly scan, keeping the table layout out of the
    /// DbContext class.
    /// </summary>
    public class AdressenDbConfiguration : IEntityTypeConfiguration<AdressenDb>
    {
        public void Configure(EntityTypeBuilder<AdressenDb> builder)
        {
            builder.ToTable("ADRESSEN");
            builder.HasKey(i => i.ID);
            // The key property ID is stored in column AdrID as 14-character Char. With
            // HasValueGenerator, EF Core asks RadixNewIdValueGenerator for a value when an entity
            // is added while ID still holds its default, so a new row has its key before the
            // INSERT is sent.
            builder.Property(i => i.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AdrID").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID has no HasColumnName, so its column is named exactly like the property. The
            // same holds for LandID, UpdateCnt, CreateUser, UpdateUser and FirmenGrpID.
            builder.Property(i => i.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(i => i.KorrSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("AdrKorrSprID");
            builder.Property(i => i.Suchbegriff).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("AdrSuchbegriff");
            builder.Property(i => i.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrBezeichnung");
            builder.Property(i => i.Zusatz).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatz");
            builder.Property(i => i.Strasse).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStrasse");
            // LandID, CreateUser, UpdateUser and FirmenGrpID share the 14-character width of
            // AdrID, while FirmaID and KorrSprID are only 3 wide.
            builder.Property(i => i.LandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.PLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("AdrPLZ");
            builder.Property(i => i.Ort).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("AdrOrt");
            builder.Property(i => i.Provinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("AdrProvinz");
            builder.Property(i => i.IsoNr).HasColumnType("Char").HasMaxLength(2).HasColumnName("AdrIsoNr");
            builder.Property(i => i.MwStNr).HasColumnType("Varchar2").HasMaxLength(28).HasColumnName("AdrMwStNr");
            builder.Property(i => i.SteuerNr).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("AdrSteuerNr");
            // Telefon, Telefax and EMail allow 500 characters, five times the 100 used by most
            // name and address text columns here.
            builder.Property(i => i.Telefon).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrTelefon");
            builder.Property(i => i.Telefax).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrTelefax");
            builder.Property(i => i.EMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrEMail");
            builder.Property(i => i.Url).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("AdrUrl");
            builder.Property(i => i.AnredeAdresse).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAnredeAdresse");
            builder.Property(i => i.AnredeBrief).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAnredeBrief");
            builder.Property(i => i.ExportuerNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AdrExportuerNummer");
            // Columns without HasColumnType, like this date, get the provider's default column
            // type for the property's CLR type; only the column name is overridden.
            builder.Property(i => i.ExportuerDatum).HasColumnName("AdrExportuerDatum");
            builder.Property(i => i.ExportuerPosition).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("AdrExportuerPosition");
            // As a concurrency token, UpdateCnt's original value is added to the WHERE clause of
            // every UPDATE and DELETE EF Core issues for this entity. If no row matches,
            // SaveChanges throws DbUpdateConcurrencyException. Example: the row was loaded with 5,
            // another writer has since changed the stored value, so this update matches nothing
            // and fails.
            builder.Property(i => i.UpdateCnt).IsConcurrencyToken();
            builder.Property(i => i.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(i => i.ExporteurGueltigBis).HasColumnName("AdrExporteurGueltigBis");
            builder.Property(i => i.FirmenGrpID).HasColumnType("Char").HasMaxLength(14);
            // Land is separate from LandID: a 3-character code in AdrLand, stored alongside the
            // 14-character LandID.
            builder.Property(i => i.Land).HasColumnType("Char").HasMaxLength(3).HasColumnName("AdrLand");
            // MapX and MapY, and later MapLat, MapLong and MapLatLongStatus, get no type or length
            // here, so their storage and precision follow the provider default for their property
            // types.
            builder.Property(i => i.MapX).HasColumnName("AdrMapX");
            builder.Property(i => i.MapY).HasColumnName("AdrMapY");
            builder.Property(i => i.KampagenAdresse).HasColumnName("AdrKampagenAdresse");
            builder.Property(i => i.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("AdrExternKey");
            builder.Property(i => i.PostfachPLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("AdrPostfachPLZ");
            builder.Property(i => i.PostfachNr).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AdrPostfachNr");
            builder.Property(i => i.ExporteurGueltigAb).HasColumnName("AdrExporteurGueltigAb");
            builder.Property(i => i.EMailPEC).HasColumnType("Varchar2").HasMaxLength(80).HasColumnName("AdrEMailPEC");
            builder.Property(i => i.Hausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AdrHausnummer");
            builder.Property(i => i.MapLat).HasColumnName("AdrMapLat");
            builder.Property(i => i.MapLong).HasColumnName("AdrMapLong");
            builder.Property(i => i.MapLatLongStatus).HasColumnName("AdrMapLatLongStatus");
            builder.Property(i => i.Etage).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrEtage");
            builder.Property(i => i.Appartment).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAppartment");
            builder.Property(i => i.Gebaeude).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrGebaeude");
            builder.Property(i => i.Bezirk).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrBezirk");
            builder.Property(i => i.ProvinzInternational).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrProvinzInternational");
            builder.Property(i => i.Strassenart).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStrassenart");
            builder.Property(i => i.StassenRichtung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStassenRichtung");
            // Adresse, the three VerbinBeschreibung columns and Bemerkung use 4000, the largest
            // Varchar2 length in this mapping.
            builder.Property(i => i.Adresse).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrAdresse");
            builder.Property(i => i.AdresseManuell).HasColumnName("AdrAdresseManuell");
            builder.Property(i => i.Zusatz2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatz2");
            builder.Property(i => i.AdresseNummer).HasColumnName("AdrAdresseNummer");
            builder.Property(i => i.DistanzBerechnen).HasColumnName("AdrDistanzBerechnen");
            builder.Property(i => i.Vorname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrVorname");
            builder.Property(i => i.Nachname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("Adrnachname");
            builder.Property(i => i.Geburtsdatum).HasColumnName("AdrGeburtsdatum");
            builder.Property(i => i.Titel).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrTitel");
            builder.Property(i => i.Zusatztitel).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatztitel");
            builder.Property(i => i.PostfachOrt).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("AdrPostfachOrt");
            builder.Property(i => i.VerbinTyp).HasColumnName("AdrVerbinTyp");
            builder.Property(i => i.VerbinBeschreibung1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung1");
            builder.Property(i => i.VerbinBeschreibung2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung2");
            builder.Property(i => i.VerbinBeschreibung3).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung3");
            builder.Property(i => i.Kontrolliert).HasColumnName("AdrKontrolliert");
            builder.Property(i => i.Inaktiv).HasColumnName("AdrInaktiv");
            builder.Property(i => i.Position).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrPosition");
            builder.Property(i => i.Abteilung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAbteilung");
            builder.Property(i => i.Geschlecht).HasColumnName("AdrGeschlecht");
            builder.Property(i => i.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrBemerkung");
        }
    }
}
