/*
 * Maps the AdressenDb entity onto the ADRESSEN table for Entity Framework Core, fixing the table,
 * the key, each column's name and, for text columns, the stored type and maximum length. Entity
 * Framework calls Configure once while it builds the model, when this configuration is applied to
 * a model builder. The resulting mapping drives every query and save of AdressenDb through that
 * context. Most properties map to a column named with an Adr prefix; the ones without an explicit
 * name keep the property name as their column.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration{
    /// <summary>
    /// Holds no state; all mapping work happens in Configure, so one instance can be applied to any
    /// model builder that includes AdressenDb.
    /// </summary>
    public class AdressenDbConfiguration : IEntityTypeConfiguration<AdressenDb>
    {
        /// <summary>
        /// Each call on builder adds metadata to the model and returns a property builder for
        /// chaining. Mapping the same property twice would let the later call's settings override
        /// the earlier ones rather than add a second column.
        /// </summary>
        public void Configure(EntityTypeBuilder<AdressenDb> builder)
        {
            // Without this call the table name would come from convention, the DbSet or type name,
            // instead of ADRESSEN.
            builder.ToTable("ADRESSEN");
            // ID is the only key, so Entity Framework tracks and updates rows by this value alone.
            builder.HasKey(a => a.ID);
            // The key column is AdrID, a Char column of length 14. When an entity is added with ID
            // still at its default value, Entity Framework asks RadixNewIdValueGenerator for a
            // value before saving, so callers need not set it themselves.
            builder.Property(a => a.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AdrID").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID gets no HasColumnName, so its column is simply FirmaID. LandID, CreateUser,
            // UpdateUser and FirmenGrpID further down follow the same rule.
            builder.Property(a => a.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(a => a.KorrSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("AdrKorrSprID");
            builder.Property(a => a.Suchbegriff).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("AdrSuchbegriff");
            builder.Property(a => a.Bezeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrBezeichnung");
            builder.Property(a => a.Zusatz).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatz");
            builder.Property(a => a.Strasse).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStrasse");
            // LandID (Char 14, column LandID) and Land (Char 3, column AdrLand) are separate
            // columns. Changing one does not touch the other.
            builder.Property(a => a.LandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(a => a.PLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("AdrPLZ");
            builder.Property(a => a.Ort).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("AdrOrt");
            builder.Property(a => a.Provinz).HasColumnType("Char").HasMaxLength(2).HasColumnName("AdrProvinz");
            builder.Property(a => a.IsoNr).HasColumnType("Char").HasMaxLength(2).HasColumnName("AdrIsoNr");
            builder.Property(a => a.MwStNr).HasColumnType("Varchar2").HasMaxLength(28).HasColumnName("AdrMwStNr");
            builder.Property(a => a.SteuerNr).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("AdrSteuerNr");
            builder.Property(a => a.Telefon).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrTelefon");
            builder.Property(a => a.Telefax).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrTelefax");
            builder.Property(a => a.EMail).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AdrEMail");
            builder.Property(a => a.Url).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("AdrUrl");
            builder.Property(a => a.AnredeAdresse).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAnredeAdresse");
            builder.Property(a => a.AnredeBrief).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAnredeBrief");
            builder.Property(a => a.ExportuerNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("AdrExportuerNummer");
            // With no column type given, the provider picks the store type from the property's CLR
            // type. The same applies to the map coordinates, flags and other dates below.
            builder.Property(a => a.ExportuerDatum).HasColumnName("AdrExportuerDatum");
            builder.Property(a => a.ExportuerPosition).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("AdrExportuerPosition");
            // As a concurrency token, UpdateCnt's original value is added to the WHERE clause of
            // every UPDATE and DELETE for this entity. If another writer changed it first, no row
            // matches and SaveChanges throws DbUpdateConcurrencyException instead of overwriting.
            builder.Property(a => a.UpdateCnt).IsConcurrencyToken();
            // Both audit user columns have the same Char 14 shape as the generated AdrID key.
            builder.Property(a => a.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(a => a.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(a => a.ExporteurGueltigBis).HasColumnName("AdrExporteurGueltigBis");
            builder.Property(a => a.FirmenGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(a => a.Land).HasColumnType("Char").HasMaxLength(3).HasColumnName("AdrLand");
            builder.Property(a => a.MapX).HasColumnName("AdrMapX");
            builder.Property(a => a.MapY).HasColumnName("AdrMapY");
            builder.Property(a => a.KampagenAdresse).HasColumnName("AdrKampagenAdresse");
            builder.Property(a => a.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("AdrExternKey");
            builder.Property(a => a.PostfachPLZ).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("AdrPostfachPLZ");
            builder.Property(a => a.PostfachNr).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AdrPostfachNr");
            builder.Property(a => a.ExporteurGueltigAb).HasColumnName("AdrExporteurGueltigAb");
            builder.Property(a => a.EMailPEC).HasColumnType("Varchar2").HasMaxLength(80).HasColumnName("AdrEMailPEC");
            builder.Property(a => a.Hausnummer).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AdrHausnummer");
            builder.Property(a => a.MapLat).HasColumnName("AdrMapLat");
            builder.Property(a => a.MapLong).HasColumnName("AdrMapLong");
            builder.Property(a => a.MapLatLongStatus).HasColumnName("AdrMapLatLongStatus");
            builder.Property(a => a.Etage).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrEtage");
            builder.Property(a => a.Appartment).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAppartment");
            builder.Property(a => a.Gebaeude).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrGebaeude");
            builder.Property(a => a.Bezirk).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrBezirk");
            builder.Property(a => a.ProvinzInternational).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrProvinzInternational");
            builder.Property(a => a.Strassenart).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStrassenart");
            builder.Property(a => a.StassenRichtung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrStassenRichtung");
            // Adresse and the other 4000-length text columns (VerbinBeschreibung1 to 3, Bemerkung)
            // have the largest limits in this mapping. Longer input depends on what the database
            // accepts for that column.
            builder.Property(a => a.Adresse).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrAdresse");
            builder.Property(a => a.AdresseManuell).HasColumnName("AdrAdresseManuell");
            builder.Property(a => a.Zusatz2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatz2");
            builder.Property(a => a.AdresseNummer).HasColumnName("AdrAdresseNummer");
            builder.Property(a => a.DistanzBerechnen).HasColumnName("AdrDistanzBerechnen");
            builder.Property(a => a.Vorname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrVorname");
            // The column name is passed exactly as written, including its casing.
            builder.Property(a => a.Nachname).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("Adrnachname");
            builder.Property(a => a.Geburtsdatum).HasColumnName("AdrGeburtsdatum");
            builder.Property(a => a.Titel).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrTitel");
            builder.Property(a => a.Zusatztitel).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrZusatztitel");
            builder.Property(a => a.PostfachOrt).HasColumnType("Varchar2").HasMaxLength(60).HasColumnName("AdrPostfachOrt");
            builder.Property(a => a.VerbinTyp).HasColumnName("AdrVerbinTyp");
            builder.Property(a => a.VerbinBeschreibung1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung1");
            builder.Property(a => a.VerbinBeschreibung2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung2");
            builder.Property(a => a.VerbinBeschreibung3).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrVerbinBeschreibung3");
            builder.Property(a => a.Kontrolliert).HasColumnName("AdrKontrolliert");
            builder.Property(a => a.Inaktiv).HasColumnName("AdrInaktiv");
            builder.Property(a => a.Position).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrPosition");
            builder.Property(a => a.Abteilung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("AdrAbteilung");
            builder.Property(a => a.Geschlecht).HasColumnName("AdrGeschlecht");
            // Bemerkung is the last mapped property. Any AdressenDb property not named in this
            // method is still mapped by convention unless it is ignored elsewhere.
            builder.Property(a => a.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AdrBemerkung");
        }
    }
}
