/*
 * Maps the AdressenDb entity onto the ADRESSEN table for Entity Framework Core. Configure runs
 * while the model is built, not on each query. It sets the string key and how new keys are
 * generated. It gives each property its column name, store type and length, marks UpdateCnt for
 * optimistic concurrency, and declares two lookup relations by foreign key. Column names given
 * here go verbatim into generated SQL, so they must match the existing table exactly.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class AdressenDbConfiguration : IEntityTypeConfiguration<AdressenDb>
    {
        public void Configure(EntityTypeBuilder<AdressenDb> builder)
        {
            // The table name is fixed here; without it EF would derive the table name from the
            // DbSet or class name.
            builder.ToTable("ADRESSEN");

            // ID is the sole primary key, so EF tracks entity identity by it and targets UPDATE
            // and DELETE statements with it.
            builder.HasKey(q => q.ID);

            // ID is stored in column AdrID as a fixed 14-character Char value. The value generator
            // fills ID when a new entity is added to the context while ID still holds its default
            // null, so callers normally leave ID unset.
            builder.Property(q => q.ID)
                .HasColumnType("Char")
                .HasColumnName("AdrID")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // Properties with no HasColumnName use EF's default column name, which is the property
            // name itself. This applies to FirmaID here and to LandID, CreateUser, UpdateUser and
            // FirmenGrpID below. Type strings such as Char and Varchar2 are handed to the database
            // provider unchanged.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.KorrSprID).HasColumnType("Char").HasColumnName("AdrKorrSprID").HasMaxLength(3);
            builder.Property(q => q.Suchbegriff).HasColumnType("Varchar2").HasColumnName("AdrSuchbegriff").HasMaxLength(30);
            builder.Property(q => q.Bezeichnung).HasColumnType("Varchar2").HasColumnName("AdrBezeichnung").HasMaxLength(100); ;
            builder.Property(q => q.Zusatz).HasColumnType("Varchar2").HasColumnName("AdrZusatz").HasMaxLength(100);
            builder.Property(q => q.Strasse).HasColumnType("Varchar2").HasColumnName("AdrStrasse").HasMaxLength(100);
            // LandID is the 14-character foreign key used by the Landesbezeichnungen relation at
            // the end. It is a separate column from Land, which is mapped below to AdrLand with
            // length 3.
            builder.Property(q => q.LandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PLZ).HasColumnType("Varchar2").HasColumnName("AdrPLZ").HasMaxLength(10);
            builder.Property(q => q.Ort).HasColumnType("Varchar2").HasColumnName("AdrOrt").HasMaxLength(60);
            builder.Property(q => q.Provinz).HasColumnType("Char").HasColumnName("AdrProvinz").HasMaxLength(2);
            builder.Property(q => q.IsoNr).HasColumnType("Char").HasColumnName("AdrIsoNr").HasMaxLength(2);
            builder.Property(q => q.MwStNr).HasColumnType("Varchar2").HasColumnName("AdrMwStNr").HasMaxLength(28);
            builder.Property(q => q.SteuerNr).HasColumnType("Varchar2").HasColumnName("AdrSteuerNr").HasMaxLength(16);
            builder.Property(q => q.Telefon).HasColumnType("Varchar2").HasColumnName("AdrTelefon").HasMaxLength(500);
            builder.Property(q => q.Telefax).HasColumnType("Varchar2").HasColumnName("AdrTelefax").HasMaxLength(500);
            builder.Property(q => q.EMail).HasColumnType("Varchar2").HasColumnName("AdrEMail").HasMaxLength(500);
            builder.Property(q => q.Url).HasColumnType("Varchar2").HasColumnName("AdrUrl").HasMaxLength(200);
            builder.Property(q => q.AnredeAdresse).HasColumnType("Varchar2").HasColumnName("AdrAnredeAdresse").HasMaxLength(100);
            builder.Property(q => q.AnredeBrief).HasColumnType("Varchar2").HasColumnName("AdrAnredeBrief").HasMaxLength(100);
            builder.Property(q => q.ExportuerNummer).HasColumnType("Varchar2").HasColumnName("AdrExportuerNummer").HasMaxLength(50);
            // Properties mapped with only a column name, like this one and the Map, flag and date
            // fields below, get whatever store type the provider picks for their CLR type.
            builder.Property(q => q.ExportuerDatum).HasColumnName("AdrExportuerDatum");
            builder.Property(q => q.ExportuerPosition).HasColumnType("Varchar2").HasColumnName("AdrExportuerPosition").HasMaxLength(5);
            // UpdateCnt is a concurrency token. On update or delete, EF adds the value originally
            // read to the WHERE clause. If no row matches, SaveChanges throws
            // DbUpdateConcurrencyException instead of overwriting a newer change.
            // IsConcurrencyToken alone does not change the value on save.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);            
            builder.Property(q => q.ExporteurGueltigBis).HasColumnName("AdrExporteurGueltigBis");
            builder.Property(q => q.FirmenGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Land).HasColumnType("Char").HasColumnName("AdrLand").HasMaxLength(3);
            builder.Property(q => q.MapX).HasColumnName("AdrMapX");
            builder.Property(q => q.MapY).HasColumnName("AdrMapY");
            builder.Property(q => q.KampagenAdresse).HasColumnName("AdrKampagenAdresse");
            builder.Property(q => q.ExternKey).HasColumnType("Varchar2").HasColumnName("AdrExternKey").HasMaxLength(25);
            builder.Property(q => q.PostfachPLZ).HasColumnType("Varchar2").HasColumnName("AdrPostfachPLZ").HasMaxLength(10);
            builder.Property(q => q.PostfachNr).HasColumnType("Varchar2").HasColumnName("AdrPostfachNr").HasMaxLength(20);
            builder.Property(q => q.ExporteurGueltigAb).HasColumnName("AdrExporteurGueltigAb");
            builder.Property(q => q.EMailPEC).HasColumnType("Varchar2").HasColumnName("AdrEMailPEC").HasMaxLength(80);           
            builder.Property(q => q.Hausnummer).HasColumnType("Varchar2").HasColumnName("AdrHausnummer").HasMaxLength(20);
            builder.Property(q => q.MapLat).HasColumnName("AdrMapLat");
            builder.Property(q => q.MapLong).HasColumnName("AdrMapLong");
            builder.Property(q => q.MapLatLongStatus).HasColumnName("AdrMapLatLongStatus");
            builder.Property(q => q.Etage).HasColumnType("Varchar2").HasColumnName("AdrEtage").HasMaxLength(100);
            builder.Property(q => q.Appartment).HasColumnType("Varchar2").HasColumnName("AdrAppartment").HasMaxLength(100);
            builder.Property(q => q.Gebaeude).HasColumnType("Varchar2").HasColumnName("AdrGebaeude").HasMaxLength(100);
            builder.Property(q => q.Bezirk).HasColumnType("Varchar2").HasColumnName("AdrBezirk").HasMaxLength(100);
            builder.Property(q => q.ProvinzInternational).HasColumnType("Varchar2").HasColumnName("AdrProvinzInternational").HasMaxLength(100);
            builder.Property(q => q.Strassenart).HasColumnType("Varchar2").HasColumnName("AdrStrassenart").HasMaxLength(100);
            builder.Property(q => q.StassenRichtung).HasColumnType("Varchar2").HasColumnName("AdrStassenRichtung").HasMaxLength(100);
            // Adresse, Bemerkung and the three VerbinBeschreibung columns use length 4000, the
            // largest size set anywhere in this mapping.
            builder.Property(q => q.Adresse).HasColumnType("Varchar2").HasColumnName("AdrAdresse").HasMaxLength(4000); ;
            builder.Property(q => q.AdresseManuell).HasColumnName("AdrAdresseManuell");
            builder.Property(q => q.Zusatz2).HasColumnType("Varchar2").HasColumnName("AdrZusatz2").HasMaxLength(100); ;
            builder.Property(q => q.AdresseNummer).HasColumnName("AdrAdresseNummer");
            builder.Property(q => q.DistanzBerechnen).HasColumnName("AdrDistanzBerechnen");
            builder.Property(q => q.Vorname).HasColumnType("Varchar2").HasColumnName("AdrVorname").HasMaxLength(100);
            // The column name here is written Adrnachname with a lowercase n, unlike its
            // neighbours, and EF uses it exactly as given.
            builder.Property(q => q.Nachname).HasColumnType("Varchar2").HasColumnName("Adrnachname").HasMaxLength(100);
            builder.Property(q => q.Geburtsdatum).HasColumnName("AdrGeburtsdatum");
            builder.Property(q => q.Titel).HasColumnType("Varchar2").HasColumnName("AdrTitel").HasMaxLength(100);
            builder.Property(q => q.Zusatztitel).HasColumnType("Varchar2").HasColumnName("AdrZusatztitel").HasMaxLength(100);
            builder.Property(q => q.PostfachOrt).HasColumnType("Varchar2").HasColumnName("AdrPostfachOrt").HasMaxLength(60);
            builder.Property(q => q.VerbinTyp).HasColumnName("AdrVerbinTyp");
            builder.Property(q => q.VerbinBeschreibung1).HasColumnType("Varchar2").HasColumnName("AdrVerbinBeschreibung1").HasMaxLength(4000);
            builder.Property(q => q.VerbinBeschreibung2).HasColumnType("Varchar2").HasColumnName("AdrVerbinBeschreibung2").HasMaxLength(4000);
            builder.Property(q => q.VerbinBeschreibung3).HasColumnType("Varchar2").HasColumnName("AdrVerbinBeschreibung3").HasMaxLength(4000);
            builder.Property(q => q.Kontrolliert).HasColumnName("AdrKontrolliert");
            builder.Property(q => q.Inaktiv).HasColumnName("AdrInaktiv");
            builder.Property(q => q.Position).HasColumnType("Varchar2").HasColumnName("AdrPosition").HasMaxLength(100);
            builder.Property(q => q.Abteilung).HasColumnType("Varchar2").HasColumnName("AdrAbteilung").HasMaxLength(100);
            builder.Property(q => q.Geschlecht).HasColumnName("AdrGeschlecht");
            builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasColumnName("AdrBemerkung").HasMaxLength(4000);

            // WithMany() with no argument gives LandesbezeichnungenDb no collection navigation
            // back to addresses. Only AdressenDb can navigate to its Landesbezeichnungen, which is
            // joined through LandID.
            builder.HasOne<LandesbezeichnungenDb>(q => q.Landesbezeichnungen)
                .WithMany()
                .HasForeignKey(q => q.LandID);

            // The company group follows the same pattern: FirmenGrpID holds the foreign key, and
            // FirmenGruppenDb gets no back-reference.
            builder.HasOne<FirmenGruppenDb>(q => q.FirmenGruppen)
                .WithMany()
                .HasForeignKey(q => q.FirmenGrpID);
        }
    }
}
