/*
 * Maps the MitarbeiterDb entity onto the Oracle table MITARBEITER for Entity Framework Core,
 * setting each property's column name, database type and length. When a DbContext applies this
 * configuration while building its model, these settings decide the names and types in the SQL
 * that EF Core emits for this table. A property given no column name keeps its own name as the
 * column name. A property given no column type gets one chosen by the provider from its CLR type.
 * The key is filled by a value generator, UpdateCnt guards updates against concurrent edits, and
 * BenID links each row to a Benutzer.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

public class MitarbeiterDbConfiguration : IEntityTypeConfiguration<MitarbeiterDb>
{
    /// <summary>
    /// EF Core runs this once when it builds the model, not once per query, so any change here
    /// alters the SQL for every read and write of MITARBEITER.
    /// </summary>
    public void Configure(EntityTypeBuilder<MitarbeiterDb> builder)
    {
        builder.ToTable("MITARBEITER");

        // The key is the C# property ID, which is stored in column MitArbID, so key lookups filter
        // on that column.
        builder.HasKey(q => q.ID);

        // When an entity whose ID is unset is added to the context, EF Core asks
        // RadixNewIdValueGenerator for the key, while an ID the caller already set is kept. The
        // CHAR(14) column bounds what that generator may return.
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("MitArbID")
            .HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID has no column name, so it maps to a column named FirmaID. The same holds for
        // AdrID, BnkGrpID, BankID, UpdateUser, CreateUser, UpdateCnt, Vertrid, BenID, SmZeEID,
        // DepotID, KoeID, KontoID, Funktion, WerkID and MitArbIDWrkFlowAbwesVertretung.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Oracle CHAR columns are fixed-length and blank-padded, so a 5-character Kode is stored
        // and read back as 20 characters. C# comparisons against these values need to allow for
        // the trailing spaces.
        builder.Property(q => q.Kode).HasColumnType("Char").HasMaxLength(20).HasColumnName("MitArbKode");
        builder.Property(q => q.Nachname).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbNachname");
        builder.Property(q => q.Vorname).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbVorname");
        builder.Property(q => q.AdrID).HasColumnType("Char").HasMaxLength(14);
        // Properties mapped only by column name, like this date, get their database type from the
        // provider's default for the property's CLR type.
        builder.Property(q => q.EinstellDatum).HasColumnName("MitArbEinstellDatum");
        builder.Property(q => q.AustrittDatum).HasColumnName("MitArbAustrittDatum");
        builder.Property(q => q.Ebene).HasColumnName("MitArbEbene");
        builder.Property(q => q.Qualifikation).HasColumnName("MitArbQualifikation");
        builder.Property(q => q.Geburtsdatum).HasColumnName("MitArbGeburtsdatum");
        builder.Property(q => q.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BankID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Kontonummer).HasColumnType("Varchar2").HasMaxLength(16).HasColumnName("MitArbKontonummer");
        builder.Property(q => q.KontonummerCIN).HasColumnType("Char").HasMaxLength(1).HasColumnName("MitArbKontonummerCIN");
        builder.Property(q => q.Geschlecht).HasColumnName("MitArbGeschlecht");
        builder.Property(q => q.Zivilstand).HasColumnName("MitArbZivilstand");
        builder.Property(q => q.Fahrer).HasColumnName("MitArbFahrer");
        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("MitArbBemerkung");
        builder.Property(q => q.Gesperrt).HasColumnName("MitArbGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("MitArbInAktiv");
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        // UpdateCnt is a concurrency token, so EF Core puts the value it originally read into the
        // WHERE clause of each UPDATE and DELETE. If another writer has changed the row, no row
        // matches and SaveChanges throws DbUpdateConcurrencyException. This mapping does not
        // change the value itself.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.Vertrid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.BenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Geburtsort).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbGeburtsort");
        builder.Property(q => q.SmZeEID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.ArbeitszeitGruen).HasColumnName("MitArbArbeitszeitGruen");
        builder.Property(q => q.ArbeitszeitGelb).HasColumnName("MitArbArbeitszeitGelb");
        builder.Property(q => q.StundenLohnHW).HasColumnName("MitArbStundenLohnHW");
        builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Barcode).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("MitArbBarcode");
        builder.Property(q => q.PKWTyp).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbPKWTyp");
        builder.Property(q => q.PKWKennzeichen).HasColumnType("Char").HasMaxLength(10).HasColumnName("MitArbPKWKennzeichen");
        builder.Property(q => q.PKWSteuerPS).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbPKWSteuerPS");
        builder.Property(q => q.PKWKMSatzHW).HasColumnName("MitArbPKWKMSatzHW");
        builder.Property(q => q.Matrikelnummer).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("MitArbMatrikelnummer");
        builder.Property(q => q.FuehrerschFaellig).HasColumnName("MitArbFuehrerschFaellig");
        builder.Property(q => q.OutlookName).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("MitArbOutlookName");
        builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Farbe).HasColumnName("MitArbFarbe");
        builder.Property(q => q.Funktion).HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(q => q.ZeitMontag).HasColumnName("MitArbZeitMontag");
        builder.Property(q => q.ZeitMontagGL).HasColumnName("MitArbZeitMontagGL");
        builder.Property(q => q.ZeitDienstag).HasColumnName("MitArbZeitDienstag");
        builder.Property(q => q.ZeitDienstagGL).HasColumnName("MitArbZeitDienstagGL");
        builder.Property(q => q.ZeitMittwoch).HasColumnName("MitArbZeitMittwoch");
        builder.Property(q => q.ZeitMittwochGL).HasColumnName("MitArbZeitMittwochGL");
        builder.Property(q => q.ZeitDonnerstag).HasColumnName("MitArbZeitDonnerstag");
        builder.Property(q => q.ZeitDonnerstagGL).HasColumnName("MitArbZeitDonnerstagGL");
        builder.Property(q => q.ZeitFreitag).HasColumnName("MitArbZeitFreitag");
        builder.Property(q => q.ZeitFreitagGL).HasColumnName("MitArbZeitFreitagGL");
        builder.Property(q => q.ZeitSamstag).HasColumnName("MitArbZeitSamstag");
        builder.Property(q => q.ZeitSamstagGL).HasColumnName("MitArbZeitSamstagGL");
        builder.Property(q => q.ZeitSonntag).HasColumnName("MitArbZeitSonntag");
        builder.Property(q => q.ZeitSonntagGL).HasColumnName("MitArbZeitSonntagGL");
        builder.Property(q => q.WerkID).HasColumnType("Char").HasMaxLength(14);
        // Clob columns hold text past Varchar2 limits. No max length is set for the two sync-state
        // values mapped to them.
        builder.Property(q => q.MailboxSyncState).HasColumnType("Clob").HasColumnName("MitArbMailboxSyncState");
        builder.Property(q => q.AufgabenSyncState).HasColumnType("Clob").HasColumnName("MitArbAufgabenSyncState");
        builder.Property(q => q.IndvAufgabenOrdner).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("MitArbIndvAufgabenOrdner");
        builder.Property(q => q.AufgabenOrdnerTyp).HasColumnName("MitArbAufgabenOrdnerTyp");
        builder.Property(q => q.IBAN).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("MitArbIBAN");
        builder.Property(q => q.PlanungUeber).HasColumnName("MitArbPlanungUeber");
        builder.Property(q => q.PzKontrolle).HasColumnName("MitarbPzKontrolle");
        builder.Property(q => q.WrkFlowAutomFreigabe).HasColumnName("MitArbWrkFlowAutomFreigabe");
        builder.Property(q => q.WrkFlowMitteilungsTyp).HasColumnName("MitArbWrkFlowMitteilungsTyp");
        builder.Property(q => q.MitArbIDWrkFlowAbwesVertretung).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.WrkFlowAbwesendBis).HasColumnName("MitArbWrkFlowAbwesendBis");
        builder.Property(q => q.PkwkWhSatzHW).HasColumnName("MitarbPkwkWhSatzHW");
        builder.Property(q => q.PkwkWhPauschalHW).HasColumnName("MitarbPkwkWhPauschalHW");
        builder.Property(q => q.SyncCategories).HasColumnName("MitArbSyncCategories");
        // Each employee row points through BenID to at most one Benutzer, and one Benutzer can be
        // referenced by many rows. WithMany() has no argument, so Benutzer has no navigation back
        // to its employees. Whether the link is required follows from whether BenID is nullable.
        builder.HasOne(q => q.Benutzer)
            .WithMany()
            .HasForeignKey(q => q.BenID);
    }
}
