/*
 * Maps the AdressenDb entity onto the ADRESSEN table for Entity Framework Core. Once this
 * configuration is applied to the model builder, Configure declares the key, each mapped
 * property's column name, store type and length, a concurrency token and a relationship to
 * Landesbezeichnungen. Most columns carry an Adr prefix that the property names lack, so the
 * explicit column names are what tie each property to its column. Properties configured without
 * HasColumnName keep the property name as their column name by EF Core convention.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses.Configuration;

/// <summary>
/// Holds no state. EF Core builds the model once per context type and caches it, so edits here only
/// take effect when a new model is built.
/// </summary>
public class AdressenDbConfiguration : IEntityTypeConfiguration<AdressenDb>
{
    public void Configure(EntityTypeBuilder<AdressenDb> builder)
    {
        builder.ToTable("ADRESSEN");

        // The primary key is the single ID property, and EF Core uses it for identity tracking:
        // attaching a second entity with an ID already tracked by the same context throws.
        builder.HasKey(x => x.ID);

        // The key is stored as a fixed-length Char(14) string in column AdrID. When an entity
        // whose ID is still null is added to the context, EF Core asks RadixNewIdValueGenerator
        // for the value, while an ID already set by the caller is kept. Any value, generated or
        // given, has to fit in 14 characters.
        builder.Property(x => x.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("AdrID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // No column name is given, so this maps to a column named FirmaID. The same holds for
        // LandID, UpdateCnt, CreateUser, UpdateUser and FirmenGrpID below.
        builder.Property(x => x.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Char columns are fixed length, so a value shorter than the declared length, such as two
        // letters in this Char(3) column, is blank-padded by the database. Keep that in mind when
        // comparing values read back.
        builder.Property(x => x.KorrSprID)
            .HasColumnName("AdrKorrSprID")
            .HasColumnType("Char")
            .HasMaxLength(3);

        // HasMaxLength only records the limit in the model next to the explicit store type. EF
        // Core does not check the 30 characters before saving, so a longer value is rejected only
        // if the database column itself is that narrow.
        builder.Property(x => x.Suchbegriff)
            .HasColumnName("AdrSuchbegriff")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        builder.Property(x => x.Bezeichnung)
            .HasColumnName("AdrBezeichnung")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Zusatz)
            .HasColumnName("AdrZusatz")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Strasse)
            .HasColumnName("AdrStrasse")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        // LandID is the foreign key used by the Landesbezeichnungen relationship at the end, so
        // its Char(14) type has to be compatible with the key it refers to.
        builder.Property(x => x.LandID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(x => x.PLZ)
            .HasColumnName("AdrPLZ")
            .HasColumnType("Varchar2")
            .HasMaxLength(10);

        builder.Property(x => x.Ort)
            .HasColumnName("AdrOrt")
            .HasColumnType("Varchar2")
            .HasMaxLength(60);     

        builder.Property(x => x.Provinz)
            .HasColumnName("AdrProvinz")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property(x => x.IsoNr)
            .HasColumnName("AdrIsoNr")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property(x => x.MwStNr)
            .HasColumnName("AdrMwStNr")
            .HasColumnType("Varchar2")
            .HasMaxLength(28);

        builder.Property(x => x.SteuerNr)
            .HasColumnName("AdrSteuerNr")
            .HasColumnType("Varchar2")
            .HasMaxLength(16);

        builder.Property(x => x.Telefon)
            .HasColumnName("AdrTelefon")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

         builder.Property(x => x.Telefax)
            .HasColumnName("AdrTelefax")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(x => x.EMail)
            .HasColumnName("AdrEMail")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(x => x.Url)
            .HasColumnName("AdrUrl")
            .HasColumnType("Varchar2")
            .HasMaxLength(200);

        builder.Property(x => x.AnredeAdresse)
            .HasColumnName("AdrAnredeAdresse")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.AnredeBrief)
            .HasColumnName("AdrAnredeBrief")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);
        
        builder.Property(x => x.ExportuerNummer)
            .HasColumnName("AdrExportuerNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        // No column type is given here, so the provider picks the store type from the CLR type of
        // ExportuerDatum. The same applies to every other property below that is configured with a
        // column name only.
        builder.Property(x => x.ExportuerDatum)
            .HasColumnName("AdrExportuerDatum");

        builder.Property(x => x.ExportuerPosition)
            .HasColumnName("AdrExportuerPosition")
            .HasColumnType("Varchar2")
            .HasMaxLength(5);

        // As a concurrency token, the originally loaded value of UpdateCnt is added to the WHERE
        // clause of each UPDATE and DELETE for this entity. If another writer has changed the row,
        // no row matches and SaveChanges throws DbUpdateConcurrencyException. This mapping only
        // marks the token; it does not assign a new value.
        builder.Property(x => x.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(x => x.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(x => x.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(x => x.ExporteurGueltigBis)
            .HasColumnName("AdrExporteurGueltigBis");

        builder.Property(x => x.FirmenGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Land is its own Char(3) column, AdrLand, and takes no part in the relationship below,
        // which uses LandID instead.
        builder.Property(x => x.Land)
            .HasColumnName("AdrLand")
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(x => x.MapX)
            .HasColumnName("AdrMapX");

        builder.Property(x => x.MapY)
            .HasColumnName("AdrMapY");

        builder.Property(x => x.KampagenAdresse)
            .HasColumnName("AdrKampagenAdresse");

        builder.Property(x => x.ExternKey)
            .HasColumnName("AdrExternKey")
            .HasColumnType("Varchar2")
            .HasMaxLength(25);

        builder.Property(x => x.PostfachPLZ)
            .HasColumnName("AdrPostfachPLZ")
            .HasColumnType("Varchar2")
            .HasMaxLength(10);

        builder.Property(x => x.PostfachNr)
            .HasColumnName("AdrPostfachNr")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property(x => x.ExporteurGueltigAb)
            .HasColumnName("AdrExporteurGueltigAb");

        builder.Property(x => x.EMailPEC)
            .HasColumnName("AdrEMailPEC")
            .HasColumnType("Varchar2")
            .HasMaxLength(80);

        builder.Property(x => x.Hausnummer)
            .HasColumnName("AdrHausnummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property(x => x.MapLat)
            .HasColumnName("AdrMapLat");

        builder.Property(x => x.MapLong)
            .HasColumnName("AdrMapLong");

        builder.Property(x => x.MapLatLongStatus)
            .HasColumnName("AdrMapLatLongStatus");

        builder.Property(x => x.Etage)
            .HasColumnName("AdrEtage")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Appartment)
            .HasColumnName("AdrAppartment")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Gebaeude)
            .HasColumnName("AdrGebaeude")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Bezirk)
            .HasColumnName("AdrBezirk")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.ProvinzInternational)
            .HasColumnName("AdrProvinzInternational")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Strassenart)
            .HasColumnName("AdrStrassenart")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.StassenRichtung)
            .HasColumnName("AdrStassenRichtung")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        // Together with the three VerbinBeschreibung columns and Bemerkung, this is one of five
        // 4000-character columns, the largest length set in this mapping.
        builder.Property(x => x.Adresse)
            .HasColumnName("AdrAdresse")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(x => x.AdresseManuell)
            .HasColumnName("AdrAdresseManuell");

        builder.Property(x => x.Zusatz2)
            .HasColumnName("AdrZusatz2")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.AdresseNummer)
            .HasColumnName("AdrAdresseNummer");

        builder.Property(x => x.DistanzBerechnen)
            .HasColumnName("AdrDistanzBerechnen");

        builder.Property(x => x.Vorname)
            .HasColumnName("AdrVorname")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        // The column name is written with a lowercase n, unlike the other Adr columns. EF Core
        // uses the name exactly as given, so keep it as it stands.
        builder.Property(x => x.Nachname)
            .HasColumnName("Adrnachname")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Geburtsdatum)
            .HasColumnName("AdrGeburtsdatum");

        builder.Property(x => x.Titel)
            .HasColumnName("AdrTitel")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Zusatztitel)
            .HasColumnName("AdrZusatztitel")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.PostfachOrt)
            .HasColumnName("AdrPostfachOrt")
            .HasColumnType("Varchar2")
            .HasMaxLength(60);

        builder.Property(x => x.VerbinTyp)
            .HasColumnName("AdrVerbinTyp");

        builder.Property(x => x.VerbinBeschreibung1)
            .HasColumnName("AdrVerbinBeschreibung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(x => x.VerbinBeschreibung2)
            .HasColumnName("AdrVerbinBeschreibung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(x => x.VerbinBeschreibung3)
            .HasColumnName("AdrVerbinBeschreibung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(x => x.Kontrolliert)
            .HasColumnName("AdrKontrolliert");

        builder.Property(x => x.Inaktiv)
            .HasColumnName("AdrInaktiv");

        builder.Property(x => x.Position)
            .HasColumnName("AdrPosition")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Abteilung)
            .HasColumnName("AdrAbteilung")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(x => x.Geschlecht)
            .HasColumnName("AdrGeschlecht");

        builder.Property(x => x.Bemerkung)
            .HasColumnName("AdrBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        // Each address may refer to one Landesbezeichnungen row through LandID, and WithMany() is
        // called without an argument, so the principal side has no collection navigation back to
        // its addresses. Whether the relationship is required, and therefore whether deletes
        // cascade by default, follows from whether LandID is nullable on AdressenDb.
        builder.HasOne(q => q.Landesbezeichnungen)
            .WithMany()
            .HasForeignKey(q => q.LandID);
    }
}
