/*
 * Maps the AdressenDb entity onto the ADRESSEN table for Entity Framework Core. When EF Core
 * builds its model, Configure sets the primary key, then gives each property a column name, a
 * store type and a maximum length. Most columns carry an "Adr" prefix. Properties without
 * HasColumnName keep their own name as the column name by convention. It also marks UpdateCnt as
 * an optimistic-concurrency token and links LandID to LandesbezeichnungenDb as a foreign key.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration lets this mapping be applied to a model builder as one
    /// unit; the class holds no state of its own.
    /// </summary>
    public class AdressenDbConfiguration : IEntityTypeConfiguration<AdressenDb>
    {
        /// <summary>
        /// Every call here only records model metadata, and nothing touches the database. Max
        /// lengths size parameters and generated schema, but EF Core does not check them before
        /// saving, so overlong values fail in the database.
        /// </summary>
        public void Configure(EntityTypeBuilder<AdressenDb> builder)
        {
            builder.ToTable("ADRESSEN");
            // The key is the ID property, which the next line stores in the AdrID column rather
            // than a column named ID.
            builder.HasKey(p => p.ID);

            // EF Core runs the value generator when an entity is added while ID still holds its
            // CLR default, so callers may leave ID unset on new addresses; an ID that is already
            // set is kept.
            builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AdrID").HasValueGenerator<RadixNewIdValueGenerator>();
            // With no HasColumnName, the column name is the property name FirmaID. The same holds
            // for LandID, UpdateCnt, CreateUser, UpdateUser and FirmenGrpID.
            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(p => p.KorrSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("AdrKorrSprID");
            builder.Property(p => p.Suchbegriff).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("AdrSuchbegriff");
            builder.Property(p => p.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrBezeichnung");
            builder.Property(p => p.Zusatz).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatz");
            builder.Property(p => p.Strasse).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStrasse");
            // LandID is the foreign key used by the relationship configured at the end, so its
            // type and length belong with that relationship.
            builder.Property(p => p.LandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.PLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("AdrPLZ");
            builder.Property(p => p.Ort).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("AdrOrt");
            builder.Property(p => p.Provinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("AdrProvinz");
            builder.Property(p => p.IsoNr).HasColumnType("Char").HasMaxLength(2).HasColumnName("AdrIsoNr");
            builder.Property(p => p.MwStNr).HasColumnType("Varchar2").HasMaxLength(28).HasColumnName("AdrMwStNr");
            builder.Property(p => p.SteuerNr).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("AdrSteuerNr");
            // Telefon, Telefax and EMail get 500 characters each, much wider than the single-value
            // EMailPEC column below at 80.
            builder.Property(p => p.Telefon).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrTelefon");
            builder.Property(p => p.Telefax).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrTelefax");
            builder.Property(p => p.EMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrEMail");
            builder.Property(p => p.Url).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("AdrUrl");
            builder.Property(p => p.AnredeAdresse).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAnredeAdresse");
            builder.Property(p => p.AnredeBrief).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAnredeBrief");
            builder.Property(p => p.ExportuerNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AdrExportuerNummer");
            // Only the column name is set for date and numeric properties such as this one. Their
            // store type then comes from the provider's default mapping for the CLR type.
            builder.Property(p => p.ExportuerDatum).HasColumnName("AdrExportuerDatum");
            builder.Property(p => p.ExportuerPosition).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("AdrExportuerPosition");
            // EF Core adds the original UpdateCnt value to the WHERE clause of UPDATE and DELETE.
            // If no row matches, SaveChanges throws DbUpdateConcurrencyException. Nothing in this
            // mapping makes EF change the value itself.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ExporteurGueltigBis).HasColumnName("AdrExporteurGueltigBis");
            builder.Property(p => p.FirmenGrpID).HasColumnType("Char").HasMaxLength(14);
            // Land is a separate three-character column, AdrLand, alongside the fourteen-character
            // LandID used for the relationship. Changing one does not change the other.
            builder.Property(p => p.Land).HasColumnType("Char").HasMaxLength(3).HasColumnName("AdrLand");
            builder.Property(p => p.MapX).HasColumnName("AdrMapX");
            builder.Property(p => p.MapY).HasColumnName("AdrMapY");
            builder.Property(p => p.KampagenAdresse).HasColumnName("AdrKampagenAdresse");
            builder.Property(p => p.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("AdrExternKey");
            builder.Property(p => p.PostfachPLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("AdrPostfachPLZ");
            builder.Property(p => p.PostfachNr).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AdrPostfachNr");
            builder.Property(p => p.ExporteurGueltigAb).HasColumnName("AdrExporteurGueltigAb");
            builder.Property(p => p.EMailPEC).HasColumnType("Varchar2").HasMaxLength(80).HasColumnName("AdrEMailPEC");
            builder.Property(p => p.Hausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AdrHausnummer");
            // MapLat, MapLong and MapLatLongStatus keep the provider's default types, like MapX
            // and MapY above.
            builder.Property(p => p.MapLat).HasColumnName("AdrMapLat");
            builder.Property(p => p.MapLong).HasColumnName("AdrMapLong");
            builder.Property(p => p.MapLatLongStatus).HasColumnName("AdrMapLatLongStatus");
            builder.Property(p => p.Etage).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrEtage");
            builder.Property(p => p.Appartment).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAppartment");
            builder.Property(p => p.Gebaeude).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrGebaeude");
            builder.Property(p => p.Bezirk).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrBezirk");
            builder.Property(p => p.ProvinzInternational).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrProvinzInternational");
            builder.Property(p => p.Strassenart).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStrassenart");
            builder.Property(p => p.StassenRichtung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStassenRichtung");
            // Adresse and the VerbinBeschreibung and Bemerkung columns allow 4000 characters, the
            // widest strings in this table.
            builder.Property(p => p.Adresse).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrAdresse");
            builder.Property(p => p.AdresseManuell).HasColumnName("AdrAdresseManuell");
            builder.Property(p => p.Zusatz2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatz2");
            builder.Property(p => p.AdresseNummer).HasColumnName("AdrAdresseNummer");
            builder.Property(p => p.DistanzBerechnen).HasColumnName("AdrDistanzBerechnen");
            builder.Property(p => p.Vorname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrVorname");
            builder.Property(p => p.Nachname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("Adrnachname");
            builder.Property(p => p.Geburtsdatum).HasColumnName("AdrGeburtsdatum");
            builder.Property(p => p.Titel).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrTitel");
            builder.Property(p => p.Zusatztitel).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatztitel");
            builder.Property(p => p.PostfachOrt).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("AdrPostfachOrt");
            // VerbinTyp and the flags Kontrolliert, Inaktiv and Geschlecht below set only a column
            // name, so their store types follow the CLR property types.
            builder.Property(p => p.VerbinTyp).HasColumnName("AdrVerbinTyp");
            builder.Property(p => p.VerbinBeschreibung1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung1");
            builder.Property(p => p.VerbinBeschreibung2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung2");
            builder.Property(p => p.VerbinBeschreibung3).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung3");
            builder.Property(p => p.Kontrolliert).HasColumnName("AdrKontrolliert");
            builder.Property(p => p.Inaktiv).HasColumnName("AdrInaktiv");
            builder.Property(p => p.Position).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrPosition");
            builder.Property(p => p.Abteilung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAbteilung");
            builder.Property(p => p.Geschlecht).HasColumnName("AdrGeschlecht");
            builder.Property(p => p.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrBemerkung");

            // WithMany() without an argument means LandesbezeichnungenDb has no collection
            // navigation back to addresses. Whether the relationship is required or optional
            // follows from whether LandID is nullable. Queries must Include Landesbezeichnungen to
            // load it, unless lazy loading is configured elsewhere.
            builder.HasOne<LandesbezeichnungenDb>(q => q.Landesbezeichnungen).WithMany().HasForeignKey(q => q.LandID);
        }
    }

    
}
