/*
 * Maps the AdressenDb entity onto the ADRESSEN table for Entity Framework Core, so queries and
 * saves on that entity use these columns. EF calls Configure while it builds the model, and each
 * builder call adds one rule: the table, the key, each property's column name, store type and
 * length, key generation, a concurrency token and one relationship. Most columns get an explicit
 * "Adr" prefix. Properties without HasColumnName keep EF's default column name, which is the
 * property name. Properties without HasColumnType get the provider's default store type for their
 * CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

/// <summary>
/// Takes effect only once it is registered with the context's model builder, for example through
/// ApplyConfiguration. It holds no state, so one instance can configure a model.
/// </summary>
public class AdressenDbConfiguration : IEntityTypeConfiguration<AdressenDb> {
    public void Configure(EntityTypeBuilder<AdressenDb> builder) {

        // No schema is given, so the table resolves in the context's default schema.
        builder.ToTable("ADRESSEN");
        // ID is the only key column, and EF's change tracker identifies rows by it. Attaching two
        // instances with the same ID to one context therefore fails.
        builder.HasKey(a => a.ID);

        // The key lives in the 14-character fixed-width column AdrID. The value generator runs
        // when an entity is added while ID still holds its CLR default, so callers may leave it
        // unset. An ID that is already set is kept.
        builder.Property(a => a.ID)
            .HasColumnName("AdrID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Char and Varchar2 are Oracle store types. A Char column is blank-padded to its width, so
        // "AB" in this 3-wide column is held as "AB" plus one space, while a Varchar2 column
        // stores a value at its own length.
        builder.Property(a => a.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(a => a.KorrSprID)
            .HasColumnName("AdrKorrSprID")
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(a => a.Suchbegriff)
            .HasColumnName("AdrSuchbegriff")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        builder.Property(a => a.Bezeichnung)
            .HasColumnName("AdrBezeichnung")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Zusatz)
            .HasColumnName("AdrZusatz")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Strasse)
            .HasColumnName("AdrStrasse")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        // LandID keeps its default column name and has the same 14-character width as the keys. It
        // is the foreign key for the relationship at the end of Configure.
        builder.Property(a => a.LandID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.PLZ)
            .HasColumnName("AdrPLZ")
            .HasColumnType("Varchar2")
            .HasMaxLength(10);

        builder.Property(a => a.Ort)
            .HasColumnName("AdrOrt")
            .HasColumnType("Varchar2")
            .HasMaxLength(60);

        builder.Property(a => a.Provinz)
            .HasColumnName("AdrProvinz")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property(a => a.IsoNr)
            .HasColumnName("AdrIsoNr")
            .HasColumnType("Char")
            .HasMaxLength(2);

        builder.Property(a => a.MwStNr)
            .HasColumnName("AdrMwStNr")
            .HasColumnType("Varchar2")
            .HasMaxLength(28);

        builder.Property(a => a.SteuerNr)
            .HasColumnName("AdrSteuerNr")
            .HasColumnType("Varchar2")
            .HasMaxLength(16);

        builder.Property(a => a.Telefon)
            .HasColumnName("AdrTelefon")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(a => a.Telefax)
            .HasColumnName("AdrTelefax")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(a => a.EMail)
            .HasColumnName("AdrEMail")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        builder.Property(a => a.Url)
            .HasColumnName("AdrUrl")
            .HasColumnType("Varchar2")
            .HasMaxLength(200);

        builder.Property(a => a.AnredeAdresse)
            .HasColumnName("AdrAnredeAdresse")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.AnredeBrief)
            .HasColumnName("AdrAnredeBrief")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.ExportuerNummer)
            .HasColumnName("AdrExportuerNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        // No store type is set here, so the provider's default mapping for the property's CLR type
        // applies. The same holds for the other date, coordinate and flag properties further down.
        builder.Property(a => a.ExportuerDatum)
            .HasColumnName("AdrExportuerDatum");

        builder.Property(a => a.ExportuerPosition)
            .HasColumnName("AdrExportuerPosition")
            .HasColumnType("Varchar2")
            .HasMaxLength(5);

        // On every update or delete, EF adds the originally loaded UpdateCnt to the WHERE clause.
        // If no row matches, EF throws DbUpdateConcurrencyException instead of overwriting another
        // writer's change. This mapping only compares the value; it never changes it.
        builder.Property(a => a.UpdateCnt)
            .IsConcurrencyToken();

        // CreateUser and UpdateUser keep their default column names and are fixed-width
        // 14-character columns.
        builder.Property(a => a.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(a => a.ExporteurGueltigBis)
            .HasColumnName("AdrExporteurGueltigBis");

        builder.Property(a => a.FirmenGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Land is its own 3-character column AdrLand. It is separate from LandID, and this mapping
        // does not tie the two together.
        builder.Property(a => a.Land)
            .HasColumnName("AdrLand")
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(a => a.MapX)
           .HasColumnName("AdrMapX");

        builder.Property(a => a.MapY)
            .HasColumnName("AdrMapY");

        builder.Property(a => a.KampagenAdresse)
            .HasColumnName("AdrKampagenAdresse");

        builder.Property(a => a.ExternKey)
            .HasColumnName("AdrExternKey")
            .HasColumnType("Varchar2")
            .HasMaxLength(25);

        builder.Property(a => a.PostfachPLZ)
            .HasColumnName("AdrPostfachPLZ")
            .HasColumnType("Varchar2")
            .HasMaxLength(10);

        builder.Property(a => a.PostfachNr)
            .HasColumnName("AdrPostfachNr")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        builder.Property(a => a.ExporteurGueltigAb)
            .HasColumnName("AdrExporteurGueltigAb");

        builder.Property(a => a.EMailPEC)
            .HasColumnName("AdrEMailPEC")
            .HasColumnType("Varchar2")
            .HasMaxLength(80);

        builder.Property(a => a.Hausnummer)
            .HasColumnName("AdrHausnummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);

        // MapLat and MapLong are set apart from MapX and MapY, and each pair has its own column.
        builder.Property(a => a.MapLat)
            .HasColumnName("AdrMapLat");

        builder.Property(a => a.MapLong)
            .HasColumnName("AdrMapLong");

        builder.Property(a => a.MapLatLongStatus)
            .HasColumnName("AdrMapLatLongStatus");

        builder.Property(a => a.Etage)
            .HasColumnName("AdrEtage")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Appartment)
            .HasColumnName("AdrAppartment")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Gebaeude)
            .HasColumnName("AdrGebaeude")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Bezirk)
            .HasColumnName("AdrBezirk")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.ProvinzInternational)
            .HasColumnName("AdrProvinzInternational")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Strassenart)
            .HasColumnName("AdrStrassenart")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.StassenRichtung)
            .HasColumnName("AdrStassenRichtung")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        // Adresse, like the three VerbinBeschreibung columns further down, allows 4000 characters,
        // the largest length configured here.
        builder.Property(a => a.Adresse)
            .HasColumnName("AdrAdresse")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(a => a.AdresseManuell)
            .HasColumnName("AdrAdresseManuell");

        builder.Property(a => a.Zusatz2)
            .HasColumnName("AdrZusatz2")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.AdresseNummer)
            .HasColumnName("AdrAdresseNummer");

        builder.Property(a => a.DistanzBerechnen)
            .HasColumnName("AdrDistanzBerechnen");

        builder.Property(a => a.Vorname)
            .HasColumnName("AdrVorname")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Nachname)
               .HasColumnName("Adrnachname")
               .HasColumnType("Varchar2")
               .HasMaxLength(100);

        builder.Property(a => a.Geburtsdatum)
            .HasColumnName("AdrGeburtsdatum");

        builder.Property(a => a.Titel)
            .HasColumnName("AdrTitel")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Zusatztitel)
            .HasColumnName("AdrZusatztitel")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.PostfachOrt)
            .HasColumnName("AdrPostfachOrt")
            .HasColumnType("Varchar2")
            .HasMaxLength(60);

        // VerbinTyp has no length or type, so it follows the CLR default mapping, while the three
        // descriptions after it are long Varchar2 columns.
        builder.Property(a => a.VerbinTyp)
            .HasColumnName("AdrVerbinTyp");

        builder.Property(a => a.VerbinBeschreibung1)
            .HasColumnName("AdrVerbinBeschreibung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(a => a.VerbinBeschreibung2)
            .HasColumnName("AdrVerbinBeschreibung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(a => a.VerbinBeschreibung3)
            .HasColumnName("AdrVerbinBeschreibung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        builder.Property(a => a.Kontrolliert)
            .HasColumnName("AdrKontrolliert");

        builder.Property(a => a.Inaktiv)
            .HasColumnName("AdrInaktiv");

        builder.Property(a => a.Position)
            .HasColumnName("AdrPosition")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Abteilung)
            .HasColumnName("AdrAbteilung")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);

        builder.Property(a => a.Geschlecht)
            .HasColumnName("AdrGeschlecht");

        // This is a one-to-many link to Landesbezeichnungen with no collection on the other side.
        // Each address refers to at most one entry through LandID, and many addresses can share
        // one entry. No principal key is named, so LandID matches the target's primary key.
        // Whether the link is required, and so whether deletes cascade, follows from LandID's
        // nullability. The ! only silences the nullable warning. The navigation is filled only
        // when it is loaded, for example with Include.
        builder
          .HasOne(q => q.Landesbezeichnungen!)
          .WithMany()
          .HasForeignKey(q => q.LandID);

    }
}
