/*
 * Maps the MitarbeiterDb entity onto the MITARBEITER table for Entity Framework Core by
 * registering metadata on the builder EF passes in while it builds the model. It sets the table
 * name, the key, column names, storage types and lengths, a concurrency token, and four references
 * to other entities. Most columns carry a "MitArb" prefix that the property names drop, so the
 * names are given explicitly. Properties without HasColumnName keep their own property name as the
 * column name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// The class holds no state; Configure only records mapping rules and touches no data.
    /// </summary>
    public class MitarbeiterDbConfiguration : IEntityTypeConfiguration<MitarbeiterDb>
    {
        public void Configure(EntityTypeBuilder<MitarbeiterDb> builder)
        {
            // Without ToTable, EF would pick the table name by convention, not this fixed
            // upper-case name.
            builder.ToTable("MITARBEITER");
            // The anonymous type has one member, so this is a single-column key on ID; adding
            // members here would make the key composite. The static lambdas capture nothing, and
            // the compiler enforces that.
            builder.HasKey(static t => new { t.ID });
            // The key is a fixed-width 14-character column. EF runs RadixNewIdValueGenerator when
            // an entity is added while ID still holds its CLR default, so callers need not assign
            // keys themselves. Many reference columns below share this 14-character Char width.
            builder.Property(static x => x.ID).HasMaxLength(14).HasColumnType("Char").HasColumnName("MitArbID").HasValueGenerator<RadixNewIdValueGenerator>();
            // No HasColumnName is given, so the column is named FirmaID after the property.
            builder.Property(static q => q.FirmaID).HasMaxLength(3).HasColumnType("Char");
            builder.Property(static q => q.Kode).HasMaxLength(20).HasColumnType("Char").HasColumnName("MitArbKode");
            // Char and Varchar2 are Oracle type names handed to the provider as written. Oracle
            // pads CHAR values with blanks to full width, while VARCHAR2 stores only the
            // characters given.
            builder.Property(static q => q.Nachname).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MitArbNachname");
            builder.Property(static q => q.Vorname).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MitArbVorname");
            builder.Property(static q => q.AdrID).HasMaxLength(14).HasColumnType("Char");
            // Columns without HasColumnType, such as these dates, use the provider's default
            // mapping for the property's CLR type.
            builder.Property(static q => q.EinstellDatum).HasColumnName("MitArbEinstellDatum");
            builder.Property(static q => q.AustrittDatum).HasColumnName("MitArbAustrittDatum");
            builder.Property(static q => q.Ebene).HasColumnName("MitArbEbene");
            builder.Property(static q => q.Qualifikation).HasColumnName("MitArbQualifikation");
            builder.Property(static q => q.Geburtsdatum).HasColumnName("MitArbGeburtsdatum");
            builder.Property(static q => q.BnkGrpID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.BankID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.Kontonummer).HasMaxLength(16).HasColumnType("Varchar2").HasColumnName("MitArbKontonummer");
            // This is a one-character fixed-width column.
            builder.Property(static q => q.KontonummerCIN).HasMaxLength(1).HasColumnType("Char").HasColumnName("MitArbKontonummerCIN");
            builder.Property(static q => q.Geschlecht).HasColumnName("MitArbGeschlecht");
            builder.Property(static q => q.Zivilstand).HasColumnName("MitArbZivilstand");
            builder.Property(static q => q.Fahrer).HasColumnName("MitArbFahrer");
            builder.Property(static q => q.Bemerkung).HasMaxLength(4000).HasColumnType("Varchar2").HasColumnName("MitArbBemerkung");
            builder.Property(static q => q.Gesperrt).HasColumnName("MitArbGesperrt");
            builder.Property(static q => q.Inaktiv).HasColumnName("MitArbInAktiv");
            builder.Property(static q => q.UpdateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.CreateUser).HasMaxLength(14).HasColumnType("Char");
            // EF adds UpdateCnt's original value to the WHERE clause of every UPDATE and DELETE.
            // If another writer changed the row in the meantime, no row matches and SaveChanges
            // throws DbUpdateConcurrencyException. Marking the property as a token does not change
            // its value, so detection relies on the value being changed on each update.
            builder.Property(static q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(static q => q.Vertrid).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.BenID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.Geburtsort).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MitArbGeburtsort");
            builder.Property(static q => q.SmZeEID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.DepotID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.ArbeitszeitGruen).HasColumnName("MitArbArbeitszeitGruen");
            builder.Property(static q => q.ArbeitszeitGelb).HasColumnName("MitArbArbeitszeitGelb");
            builder.Property(static q => q.StundenLohnHW).HasColumnName("MitArbStundenLohnHW");
            builder.Property(static q => q.KoeID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.Barcode).HasMaxLength(20).HasColumnType("Varchar2").HasColumnName("MitArbBarcode");
            builder.Property(static q => q.PKWTyp).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MitArbPKWTyp");
            builder.Property(static q => q.PKWKennzeichen).HasMaxLength(10).HasColumnType("Char").HasColumnName("MitArbPKWKennzeichen");
            builder.Property(static q => q.PKWSteuerPS).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MitArbPKWSteuerPS");
            builder.Property(static q => q.PKWKMSatzHW).HasColumnName("MitArbPKWKMSatzHW");
            builder.Property(static q => q.Matrikelnummer).HasMaxLength(10).HasColumnType("Varchar2").HasColumnName("MitArbMatrikelnummer");
            builder.Property(static q => q.FuehrerschFaellig).HasColumnName("MitArbFuehrerschFaellig");
            builder.Property(static q => q.OutlookName).HasMaxLength(500).HasColumnType("Varchar2").HasColumnName("MitArbOutlookName");
            builder.Property(static q => q.KontoID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.Farbe).HasColumnName("MitArbFarbe");
            builder.Property(static q => q.Funktion).HasMaxLength(200).HasColumnType("Varchar2");
            // Each weekday has a plain column and a GL column; all fourteen follow the same
            // MitArbZeit prefix pattern.
            builder.Property(static q => q.ZeitMontag).HasColumnName("MitArbZeitMontag");
            builder.Property(static q => q.ZeitMontagGL).HasColumnName("MitArbZeitMontagGL");
            builder.Property(static q => q.ZeitDienstag).HasColumnName("MitArbZeitDienstag");
            builder.Property(static q => q.ZeitDienstagGL).HasColumnName("MitArbZeitDienstagGL");
            builder.Property(static q => q.ZeitMittwoch).HasColumnName("MitArbZeitMittwoch");
            builder.Property(static q => q.ZeitMittwochGL).HasColumnName("MitArbZeitMittwochGL");
            builder.Property(static q => q.ZeitDonnerstag).HasColumnName("MitArbZeitDonnerstag");
            builder.Property(static q => q.ZeitDonnerstagGL).HasColumnName("MitArbZeitDonnerstagGL");
            builder.Property(static q => q.ZeitFreitag).HasColumnName("MitArbZeitFreitag");
            builder.Property(static q => q.ZeitFreitagGL).HasColumnName("MitArbZeitFreitagGL");
            builder.Property(static q => q.ZeitSamstag).HasColumnName("MitArbZeitSamstag");
            builder.Property(static q => q.ZeitSamstagGL).HasColumnName("MitArbZeitSamstagGL");
            builder.Property(static q => q.ZeitSonntag).HasColumnName("MitArbZeitSonntag");
            builder.Property(static q => q.ZeitSonntagGL).HasColumnName("MitArbZeitSonntagGL");
            builder.Property(static q => q.WerkID).HasMaxLength(14).HasColumnType("Char");
            // Clob has no length limit, which is why no HasMaxLength is set for the sync-state
            // columns.
            builder.Property(static q => q.MailboxSyncState).HasColumnType("Clob").HasColumnName("MitArbMailboxSyncState");
            builder.Property(static q => q.AufgabenSyncState).HasColumnType("Clob").HasColumnName("MitArbAufgabenSyncState");
            builder.Property(static q => q.IndvAufgabenOrdner).HasMaxLength(100).HasColumnType("Varchar2").HasColumnName("MitArbIndvAufgabenOrdner");
            builder.Property(static q => q.AufgabenOrdnerTyp).HasColumnName("MitArbAufgabenOrdnerTyp");
            builder.Property(static q => q.IBAN).HasMaxLength(50).HasColumnType("Varchar2").HasColumnName("MitArbIBAN");
            builder.Property(static q => q.PlanungUeber).HasColumnName("MitArbPlanungUeber");
            // The column name is written "MitarbPzKontrolle", in a different case from the
            // "MitArb" columns. Column names are sent to the database as given here.
            builder.Property(static q => q.PzKontrolle).HasColumnName("MitarbPzKontrolle");
            builder.Property(static q => q.WrkFlowAutomFreigabe).HasColumnName("MitArbWrkFlowAutomFreigabe");
            builder.Property(static q => q.WrkFlowMitteilungsTyp).HasColumnName("MitArbWrkFlowMitteilungsTyp");
            // This property has no HasColumnName and no relationship below, so EF treats it as a
            // plain scalar column named after the property.
            builder.Property(static q => q.MitArbIDWrkFlowAbwesVertretung).HasMaxLength(14).HasColumnType("Char");
            builder.Property(static q => q.WrkFlowAbwesendBis).HasColumnName("MitArbWrkFlowAbwesendBis");
            builder.Property(static q => q.PkwkWhSatzHW).HasColumnName("MitarbPkwkWhSatzHW");
            builder.Property(static q => q.PkwkWhPauschalHW).HasColumnName("MitarbPkwkWhPauschalHW");
            builder.Property(static q => q.SyncCategories).HasColumnName("MitArbSyncCategories");
            // HasOne with an empty WithMany makes each employee refer to at most one Adressen row
            // through AdrID, with no collection navigation back to employees. Whether the
            // reference is required, and the default delete behavior, follow from whether AdrID is
            // nullable.
            builder.HasOne(static q => q.Adressen).WithMany().HasForeignKey(static q => q.AdrID);
            builder.HasOne(static q => q.Vertreter_Vertrid).WithMany().HasForeignKey(static q => q.Vertrid);
            builder.HasOne(static q => q.Kostenebenen).WithMany().HasForeignKey(static q => q.KoeID);
            // KontoID links to Konten the same way. Like KoeID above, it uses a column configured
            // earlier with a 14-character Char type.
            builder.HasOne(static q => q.Konten).WithMany().HasForeignKey(static q => q.KontoID);
        }
    }
}
