/*
 * Maps the AdressenDb entity onto the ADRESSEN table for Entity Framework Core, using Oracle
 * column types such as Char and Varchar2. Configure sets the table name and the primary key with
 * its generated value, then gives each listed property a column name, type and length. EF Core
 * calls Configure while it builds the model, so the mapping is fixed for the life of that model.
 * Most columns carry an Adr prefix, and the few properties with no HasColumnName keep their
 * property name as the column name. UpdateCnt acts as a concurrency token on updates and deletes.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration
{
        /// <summary>
        /// Implementing IEntityTypeConfiguration lets the mapping be applied to a model builder as
        /// one unit rather than written inline in a context's OnModelCreating.
        /// </summary>
        public class AdressenDbConfiguration : IEntityTypeConfiguration<AdressenDb>
        {
                /// <summary>
                /// Configures.
                /// </summary>
                /// <param name="builder">The builder.</param>
                public void Configure(EntityTypeBuilder<AdressenDb> builder)
                {
                        // Only the table name is given, with no schema, so the table is looked up
                        // in the connection's default schema.
                        builder.ToTable("ADRESSEN");

                        // A single-column key: EF Core tracks each AdressenDb instance by ID
                        // alone, and two instances with the same ID cannot be tracked in one
                        // context.
                        builder.HasKey(d => d.ID);

                        // Char is fixed-length, so Oracle pads a stored ID shorter than 14
                        // characters with trailing blanks. The value generator runs when an entity
                        // with an unset ID is added to the context, before SaveChanges, so callers
                        // need not assign the key themselves.
                        builder.Property(c => c.ID)
                               .HasColumnType("Char")
                               .HasMaxLength(14)
                               .HasColumnName("AdrID")
                               .HasValueGenerator<RadixNewIdValueGenerator>();
                        // With no HasColumnName, this property maps to a column named FirmaID,
                        // without the Adr prefix used by most other columns.
                        builder.Property(d => d.FirmaID)
                               .HasColumnType("Char")
                               .HasMaxLength(3);
                        // HasMaxLength here and below sizes the column and its parameters; EF Core
                        // does not check string lengths before saving, so an over-long value fails
                        // only when the database rejects the statement.
                        builder.Property(c => c.KorrSprID)
                               .HasColumnType("Char")
                               .HasMaxLength(3)
                               .HasColumnName("AdrKorrSprID");
                        // Varchar2 columns are variable-length and are not padded, unlike the Char
                        // columns in this mapping.
                        builder.Property(c => c.Suchbegriff)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(30)
                               .HasColumnName("AdrSuchbegriff");
                        builder.Property(c => c.Bezeichnung)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrBezeichnung");
                        builder.Property(c => c.Zusatz)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrZusatz");
                        builder.Property(c => c.Strasse)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrStrasse");
                        // LandID keeps its property name as the column name and is a separate
                        // column from Land, which is configured further down as Char(3) under
                        // AdrLand.
                        builder.Property(c => c.LandID)
                               .HasColumnType("Char")
                               .HasMaxLength(14);
                        builder.Property(c => c.PLZ)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(10)
                               .HasColumnName("AdrPLZ");
                        builder.Property(c => c.Ort)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(60)
                               .HasColumnName("AdrOrt");
                        // A Char(2) column: a one-character value is stored padded to two
                        // characters, and a longer value is rejected by the database.
                        builder.Property(c => c.Provinz)
                               .HasColumnType("Char")
                               .HasMaxLength(2)
                               .HasColumnName("AdrProvinz");
                        // Same fixed two-character layout as the Provinz column above.
                        builder.Property(c => c.IsoNr)
                               .HasColumnType("Char")
                               .HasMaxLength(2)
                               .HasColumnName("AdrIsoNr");
                        builder.Property(c => c.MwStNr)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(28)
                               .HasColumnName("AdrMwStNr");
                        builder.Property(c => c.SteuerNr)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(16)
                               .HasColumnName("AdrSteuerNr");
                        // Telefon, Telefax and EMail share a 500-character limit, much wider than
                        // most other text columns here.
                        builder.Property(c => c.Telefon)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(500)
                               .HasColumnName("AdrTelefon");
                        builder.Property(c => c.Telefax)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(500)
                               .HasColumnName("AdrTelefax");
                        builder.Property(c => c.EMail)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(500)
                               .HasColumnName("AdrEMail");
                        builder.Property(c => c.Url)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(200)
                               .HasColumnName("AdrUrl");
                        builder.Property(c => c.AnredeAdresse)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrAnredeAdresse");
                        builder.Property(c => c.AnredeBrief)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrAnredeBrief");
                        builder.Property(c => c.ExportuerNummer)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(50)
                               .HasColumnName("AdrExportuerNummer");
                        // Only the column name is set; the column type is inferred by the provider
                        // from the property's CLR type.
                        builder.Property(c => c.ExportuerDatum)
                               .HasColumnName("AdrExportuerDatum");
                        builder.Property(c => c.ExportuerPosition)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(5)
                               .HasColumnName("AdrExportuerPosition");
                        // EF Core adds the original UpdateCnt to the WHERE clause of UPDATE and
                        // DELETE statements; if no row matches because the stored value differs,
                        // SaveChanges throws DbUpdateConcurrencyException. EF Core only compares
                        // this value and does not change it itself, so a conflict is detected only
                        // when the stored value changes on each save.
                        builder.Property(c => c.UpdateCnt)
                               .IsConcurrencyToken();
                        // CreateUser and UpdateUser have the same Char(14) layout as the key
                        // column and keep their property names as column names.
                        builder.Property(c => c.CreateUser)
                               .HasColumnType("Char")
                               .HasMaxLength(14);
                        builder.Property(c => c.UpdateUser)
                               .HasColumnType("Char")
                               .HasMaxLength(14);
                        // Like the other date and flag properties without HasColumnType, this
                        // relies on the provider's default type for its CLR type.
                        builder.Property(c => c.ExporteurGueltigBis)
                               .HasColumnName("AdrExporteurGueltigBis");
                        // FirmenGrpID uses its property name as the column name, like FirmaID
                        // above.
                        builder.Property(d => d.FirmenGrpID)
                               .HasColumnType("Char")
                               .HasMaxLength(14);
                        // Land is a three-character fixed-length column, distinct from the
                        // 14-character LandID.
                        builder.Property(c => c.Land)
                               .HasColumnType("Char")
                               .HasMaxLength(3)
                               .HasColumnName("AdrLand");
                        // MapX and MapY, like MapLat, MapLong and MapLatLongStatus below, get only
                        // a column name, so their types come from the properties themselves.
                        builder.Property(c => c.MapX)
                               .HasColumnName("AdrMapX");
                        builder.Property(c => c.MapY)
                               .HasColumnName("AdrMapY");
                        builder.Property(c => c.KampagenAdresse)
                               .HasColumnName("AdrKampagenAdresse");
                        builder.Property(c => c.ExternKey)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(25)
                               .HasColumnName("AdrExternKey");
                        // PostfachPLZ uses the same length of 10 as PLZ.
                        builder.Property(c => c.PostfachPLZ)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(10)
                               .HasColumnName("AdrPostfachPLZ");

                        builder.Property(c => c.PostfachNr)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(20)
                               .HasColumnName("AdrPostfachNr");
                        builder.Property(c => c.ExporteurGueltigAb)
                               .HasColumnName("AdrExporteurGueltigAb");
                        // EMailPEC allows 80 characters, a lower limit than the 500 allowed for
                        // EMail.
                        builder.Property(c => c.EMailPEC)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(80)
                               .HasColumnName("AdrEMailPEC");
                        builder.Property(c => c.Hausnummer)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(20)
                               .HasColumnName("AdrHausnummer");
                        // MapLat and MapLong are separate columns from MapX and MapY.
                        builder.Property(c => c.MapLat)
                               .HasColumnName("AdrMapLat");
                        builder.Property(c => c.MapLong)
                               .HasColumnName("AdrMapLong");
                        builder.Property(c => c.MapLatLongStatus)
                               .HasColumnName("AdrMapLatLongStatus");
                        builder.Property(c => c.Etage)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrEtage");

                        // Appartment keeps its property spelling both here and in the column name
                        // AdrAppartment.
                        builder.Property(c => c.Appartment)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrAppartment");
                        builder.Property(c => c.Gebaeude)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrGebaeude");
                        builder.Property(c => c.Bezirk)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrBezirk");
                        builder.Property(c => c.ProvinzInternational)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrProvinzInternational");
                        builder.Property(c => c.Strassenart)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrStrassenart");
                        // StassenRichtung is used as spelled in both the property and the column
                        // name AdrStassenRichtung; renaming either one breaks the mapping to the
                        // existing column.
                        builder.Property(c => c.StassenRichtung)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrStassenRichtung");
                        // 4000 is the usual upper bound for an Oracle VARCHAR2 column in its
                        // standard configuration; the VerbinBeschreibung columns and Bemerkung use
                        // the same length.
                        builder.Property(c => c.Adresse)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(4000)
                               .HasColumnName("AdrAdresse");
                        // AdresseManuell and the AdresseNummer and DistanzBerechnen properties
                        // that follow get column names only.
                        builder.Property(c => c.AdresseManuell)
                               .HasColumnName("AdrAdresseManuell");
                        builder.Property(c => c.Zusatz2)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrZusatz2");
                        builder.Property(c => c.AdresseNummer)
                               .HasColumnName("AdrAdresseNummer");
                        builder.Property(c => c.DistanzBerechnen)
                               .HasColumnName("AdrDistanzBerechnen");
                        builder.Property(c => c.Vorname)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrVorname");
                        // The column name is written Adrnachname, with a lowercase n unlike the
                        // other Adr columns; it must match the table's column exactly as written
                        // here.
                        builder.Property(c => c.Nachname)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("Adrnachname");
                        // Geburtsdatum takes its column type from the property's CLR type, like
                        // ExportuerDatum.
                        builder.Property(c => c.Geburtsdatum)
                               .HasColumnName("AdrGeburtsdatum");
                        builder.Property(c => c.Titel)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrTitel");
                        builder.Property(c => c.Zusatztitel)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrZusatztitel");
                        builder.Property(c => c.PostfachOrt)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(60)
                               .HasColumnName("AdrPostfachOrt");
                        // VerbinTyp has no explicit type, while its three VerbinBeschreibung
                        // columns are Varchar2(4000).
                        builder.Property(c => c.VerbinTyp)
                               .HasColumnName("AdrVerbinTyp");
                        builder.Property(c => c.VerbinBeschreibung1)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(4000)
                               .HasColumnName("AdrVerbinBeschreibung1");
                        builder.Property(c => c.VerbinBeschreibung2)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(4000)
                               .HasColumnName("AdrVerbinBeschreibung2");
                        builder.Property(c => c.VerbinBeschreibung3)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(4000)
                               .HasColumnName("AdrVerbinBeschreibung3");
                        // Kontrolliert and Inaktiv get column names only, so their stored type
                        // depends on the provider's mapping of the property type.
                        builder.Property(c => c.Kontrolliert)
                               .HasColumnName("AdrKontrolliert");
                        builder.Property(c => c.Inaktiv)
                               .HasColumnName("AdrInaktiv");
                        builder.Property(c => c.Position)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrPosition");
                        builder.Property(c => c.Abteilung)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(100)
                               .HasColumnName("AdrAbteilung");
                        // Geschlecht is mapped by column name only.
                        builder.Property(c => c.Geschlecht)
                               .HasColumnName("AdrGeschlecht");
                        // Bemerkung is the last mapped column; any AdressenDb property not named
                        // in this method is still mapped by EF Core convention unless it is
                        // ignored elsewhere.
                        builder.Property(c => c.Bemerkung)
                               .HasColumnType("Varchar2")
                               .HasMaxLength(4000)
                               .HasColumnName("AdrBemerkung");
                }
        }
}
