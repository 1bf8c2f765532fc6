/*
 * Maps the employee entity onto the MITARBEITER table for Entity Framework Core. EF calls
 * Configure once while it builds the model, and the result governs every read, insert and update
 * of the entity. It sets a generated 14-character key, store types and lengths, and column names.
 * Most columns carry the MitArb prefix, so much of the work is renaming properties. It also
 * declares six many-to-one links to other master-data entities and the optimistic concurrency
 * check on UpdateCnt.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class MitarbeiterDbConfiguration : IEntityTypeConfiguration<MitarbeiterDb>
    {
        public void Configure(EntityTypeBuilder<MitarbeiterDb> builder)
        {
            // ToTable fixes the table name exactly as written, instead of letting EF derive it
            // from the DbSet or type name.
            builder.ToTable("MITARBEITER");

            builder.HasKey(x => x.ID);
            // The key column is MitArbID, a fixed-length Char(14). When an entity is added with
            // its ID unset, EF takes the value from RadixNewIdValueGenerator before the insert, so
            // callers need not assign IDs.
            builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("MitArbID").HasValueGenerator<RadixNewIdValueGenerator>();

            // Properties mapped without HasColumnName keep their property name as column name, so
            // this column is FirmaID, and AdrID, BankID and the other Char(14) IDs below are named
            // likewise.
            builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(x => x.Kode).HasColumnType("Char").HasMaxLength(20).HasColumnName("MitArbKode");
            builder.Property(x => x.Nachname).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbNachname");
            builder.Property(x => x.Vorname).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbVorname");
            builder.Property(x => x.AdrID).HasColumnType("Char").HasMaxLength(14);
            // Dates, numbers and flags get only a column name here; their store type comes from
            // the provider's default mapping for the property's CLR type.
            builder.Property(x => x.EinstellDatum).HasColumnName("MitArbEinstellDatum");
            builder.Property(x => x.AustrittDatum).HasColumnName("MitArbAustrittDatum");
            builder.Property(x => x.Ebene).HasColumnName("MitArbEbene");
            builder.Property(x => x.Qualifikation).HasColumnName("MitArbQualifikation");
            builder.Property(x => x.Geburtsdatum).HasColumnName("MitArbGeburtsdatum");
            builder.Property(x => x.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BankID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Kontonummer).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("MitArbKontonummer");
            builder.Property(x => x.KontonummerCIN).HasColumnType("Char").HasMaxLength(1).HasColumnName("MitArbKontonummerCIN");
            builder.Property(x => x.Geschlecht).HasColumnName("MitArbGeschlecht");
            builder.Property(x => x.Zivilstand).HasColumnName("MitArbZivilstand");
            builder.Property(x => x.Fahrer).HasColumnName("MitArbFahrer");
            // EF does not truncate strings to the configured length, so a Bemerkung longer than
            // 4000 characters is rejected by the database when saving.
            builder.Property(x => x.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("MitArbBemerkung");
            builder.Property(x => x.Gesperrt).HasColumnName("MitArbGesperrt");
            builder.Property(x => x.Inaktiv).HasColumnName("MitArbInAktiv");
            builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // IsConcurrencyToken makes EF put the originally loaded UpdateCnt into the WHERE
            // clause of UPDATE and DELETE statements. If another writer has changed the value
            // meanwhile, no row matches and SaveChanges throws DbUpdateConcurrencyException. This
            // mapping does not increment the value itself.
            builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
            builder.Property(x => x.Vertrid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BenID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Geburtsort).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbGeburtsort");
            builder.Property(x => x.SmZeEID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ArbeitszeitGruen).HasColumnName("MitArbArbeitszeitGruen");
            builder.Property(x => x.ArbeitszeitGelb).HasColumnName("MitArbArbeitszeitGelb");
            builder.Property(x => x.StundenLohnHW).HasColumnName("MitArbStundenLohnHW");
            builder.Property(x => x.KoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Barcode).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("MitArbBarcode");
            builder.Property(x => x.PKWTyp).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbPKWTyp");
            builder.Property(x => x.PKWKennzeichen).HasColumnType("Char").HasMaxLength(10).HasColumnName("MitArbPKWKennzeichen");
            builder.Property(x => x.PKWSteuerPS).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbPKWSteuerPS");
            builder.Property(x => x.PKWKMSatzHW).HasColumnName("MitArbPKWKMSatzHW");
            builder.Property(x => x.Matrikelnummer).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("MitArbMatrikelnummer");
            builder.Property(x => x.FuehrerschFaellig).HasColumnName("MitArbFuehrerschFaellig");
            builder.Property(x => x.OutlookName).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("MitArbOutlookName");
            builder.Property(x => x.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Farbe).HasColumnName("MitArbFarbe");
            builder.Property(x => x.Funktion).HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(x => x.ZeitMontag).HasColumnName("MitArbZeitMontag");
            builder.Property(x => x.ZeitMontagGL).HasColumnName("MitArbZeitMontagGL");
            builder.Property(x => x.ZeitDienstag).HasColumnName("MitArbZeitDienstag");
            builder.Property(x => x.ZeitDienstagGL).HasColumnName("MitArbZeitDienstagGL");
            builder.Property(x => x.ZeitMittwoch).HasColumnName("MitArbZeitMittwoch");
            builder.Property(x => x.ZeitMittwochGL).HasColumnName("MitArbZeitMittwochGL");
            builder.Property(x => x.ZeitDonnerstag).HasColumnName("MitArbZeitDonnerstag");
            builder.Property(x => x.ZeitDonnerstagGL).HasColumnName("MitArbZeitDonnerstagGL");
            builder.Property(x => x.ZeitFreitag).HasColumnName("MitArbZeitFreitag");
            builder.Property(x => x.ZeitFreitagGL).HasColumnName("MitArbZeitFreitagGL");
            builder.Property(x => x.ZeitSamstag).HasColumnName("MitArbZeitSamstag");
            builder.Property(x => x.ZeitSamstagGL).HasColumnName("MitArbZeitSamstagGL");
            builder.Property(x => x.ZeitSonntag).HasColumnName("MitArbZeitSonntag");
            builder.Property(x => x.ZeitSonntagGL).HasColumnName("MitArbZeitSonntagGL");
            builder.Property(x => x.WerkID).HasColumnType("Char").HasMaxLength(14);
            // No length is set for Clob, so the sync-state strings go into large-object columns
            // rather than bounded Varchar2 ones.
            builder.Property(x => x.MailboxSyncState).HasColumnType("Clob").HasColumnName("MitArbMailboxSyncState");
            builder.Property(x => x.AufgabenSyncState).HasColumnType("Clob").HasColumnName("MitArbAufgabenSyncState");
            builder.Property(x => x.IndvAufgabenOrdner).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("MitArbIndvAufgabenOrdner");
            builder.Property(x => x.AufgabenOrdnerTyp).HasColumnName("MitArbAufgabenOrdnerTyp");
            builder.Property(x => x.IBAN).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbIBAN");
            builder.Property(x => x.PlanungUeber).HasColumnName("MitArbPlanungUeber");
            // Column names are passed verbatim. Mitarb here and in the two PkwkWh columns, and
            // InAktiv above, differ in case from the usual MitArb prefix, so changing their case
            // would point the mapping at a different column name.
            builder.Property(x => x.PzKontrolle).HasColumnName("MitarbPzKontrolle");
            builder.Property(x => x.WrkFlowAutomFreigabe).HasColumnName("MitArbWrkFlowAutomFreigabe");
            builder.Property(x => x.WrkFlowMitteilungsTyp).HasColumnName("MitArbWrkFlowMitteilungsTyp");
            // As with BnkGrpID, BenID, SmZeEID and WerkID, no relationship is configured here for
            // this Char(14) column, so this mapping treats it as a plain value.
            builder.Property(x => x.MitArbIDWrkFlowAbwesVertretung).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.WrkFlowAbwesendBis).HasColumnName("MitArbWrkFlowAbwesendBis");
            builder.Property(x => x.PkwkWhSatzHW).HasColumnName("MitarbPkwkWhSatzHW");
            builder.Property(x => x.PkwkWhPauschalHW).HasColumnName("MitarbPkwkWhPauschalHW");
            builder.Property(x => x.SyncCategories).HasColumnName("MitArbSyncCategories");

            // Each HasOne/WithMany pair declares a many-to-one link with no collection on the
            // other side. Naming the foreign key binds the link to the existing Char(14) column
            // instead of a shadow key that EF would add. Whether a link is required follows from
            // the nullability of its key property.
            builder.HasOne(q => q.Adressen).WithMany().HasForeignKey(q=>q.AdrID);
            builder.HasOne(q => q.Banken).WithMany().HasForeignKey(q=>q.BankID);
            builder.HasOne(q => q.Vertreter_Vertrid).WithMany().HasForeignKey(q=>q.Vertrid);
            builder.HasOne(q => q.Depots).WithMany().HasForeignKey(q=>q.DepotID);
            builder.HasOne(q => q.Kostenebenen).WithMany().HasForeignKey(q=>q.KoeID);
            builder.HasOne(q => q.Konten).WithMany().HasForeignKey(q=>q.KontoID);
        }
    }
}
