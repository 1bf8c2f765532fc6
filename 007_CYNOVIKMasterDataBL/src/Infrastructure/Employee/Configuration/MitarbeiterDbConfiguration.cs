/*
 * Maps the employee entity MitarbeiterDb onto the Oracle table MITARBEITER for Entity Framework
 * Core, setting table name, key, column names, store types and lengths. EF Core calls Configure
 * once while it builds the model, after this configuration has been registered with the context,
 * and the resulting mapping then drives every query and save for the entity. Properties with no
 * HasColumnName keep their property name as the column name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee.Configuration;

/// <summary>
/// Holds no state; all of its work happens inside Configure, which only records metadata on the
/// builder and touches no data.
/// </summary>
public class MitarbeiterDbConfiguration : IEntityTypeConfiguration<MitarbeiterDb>
{
    public void Configure(EntityTypeBuilder<MitarbeiterDb> builder)
    {
        // Every mapped property below resolves to a column of this table, so a renamed table needs
        // only this one change.
        builder.ToTable("MITARBEITER");

        // ID is the single-column primary key; EF Core uses it to track entities and to build the
        // WHERE clause of updates and deletes.
        builder.HasKey(x => x.ID);
        // The key is a fixed 14-character Char column, and when an entity is added with no key
        // set, EF Core asks RadixNewIdValueGenerator for the value, so callers need not assign IDs
        // before saving.
        builder.Property(x => x.ID)
            .HasColumnName("MitArbID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        // Char is fixed-length in Oracle, so a value shorter than the limit is stored
        // blank-padded; a two-character FirmaID comes back as those two characters plus one
        // trailing space, which matters when comparing or trimming.
        builder.Property(x => x.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);
        builder.Property(x => x.Kode)
            .HasColumnName("MitArbKode")
            .HasColumnType("Char")
            .HasMaxLength(20);
        builder.Property(x => x.Nachname)
            .HasColumnName("MitArbNachname")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(x => x.Vorname)
            .HasColumnName("MitArbVorname")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        // Like the other Char(14) ID columns below, this one has the same width as the key column,
        // so a value taken from an ID of this shape fits exactly.
        builder.Property(x => x.AdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The date and numeric columns get no store type here, so the provider picks one from the
        // CLR type of the property.
        builder.Property(x => x.EinstellDatum)
            .HasColumnName("MitArbEinstellDatum");
        builder.Property(x => x.AustrittDatum)
            .HasColumnName("MitArbAustrittDatum");
        builder.Property(x => x.Ebene)
            .HasColumnName("MitArbEbene");
        builder.Property(x => x.Qualifikation)
            .HasColumnName("MitArbQualifikation");
        builder.Property(x => x.Geburtsdatum)
            .HasColumnName("MitArbGeburtsdatum");
        builder.Property(x => x.BnkGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.BankID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.Kontonummer)
            .HasColumnName("MitArbKontonummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(16);
        // Holds exactly one character, so a longer value cannot be stored in this column.
        builder.Property(x => x.KontonummerCIN)
            .HasColumnName("MitArbKontonummerCIN")
            .HasColumnType("Char")
            .HasMaxLength(1);
        builder.Property(x => x.Geschlecht)
            .HasColumnName("MitArbGeschlecht");
        builder.Property(x => x.Zivilstand)
            .HasColumnName("MitArbZivilstand");
        builder.Property(x => x.Fahrer)
            .HasColumnName("MitArbFahrer");
        // Bemerkung allows up to 4000 characters, far above the other text columns, which stop at
        // 500 or less.
        builder.Property(x => x.Bemerkung)
            .HasColumnName("MitArbBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        builder.Property(x => x.Gesperrt)
            .HasColumnName("MitArbGesperrt");
        builder.Property(x => x.Inaktiv)
            .HasColumnName("MitArbInAktiv");
        builder.Property(x => x.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // As a concurrency token, the original UpdateCnt value is added to the WHERE of each
        // UPDATE and DELETE; if another writer changed the row first, no row matches and
        // SaveChanges throws DbUpdateConcurrencyException. This mapping does not change the value,
        // it only checks it.
        builder.Property(x => x.UpdateCnt)
            .IsConcurrencyToken();
        builder.Property(x => x.Vertrid)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.BenID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.Geburtsort)
            .HasColumnName("MitArbGeburtsort")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(x => x.SmZeEID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.DepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.ArbeitszeitGruen)
            .HasColumnName("MitArbArbeitszeitGruen");
        builder.Property(x => x.ArbeitszeitGelb)
            .HasColumnName("MitArbArbeitszeitGelb");
        builder.Property(x => x.StundenLohnHW)
            .HasColumnName("MitArbStundenLohnHW");
        builder.Property(x => x.KoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.Barcode)
            .HasColumnName("MitArbBarcode")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);
        builder.Property(x => x.PKWTyp)
            .HasColumnName("MitArbPKWTyp")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(x => x.PKWKennzeichen)
            .HasColumnName("MitArbPKWKennzeichen")
            .HasColumnType("Char")
            .HasMaxLength(10);
        builder.Property(x => x.PKWSteuerPS)
            .HasColumnName("MitArbPKWSteuerPS")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(x => x.PKWKMSatzHW)
            .HasColumnName("MitArbPKWKMSatzHW");
        builder.Property(x => x.Matrikelnummer)
            .HasColumnName("MitArbMatrikelnummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(10);
        builder.Property(x => x.FuehrerschFaellig)
            .HasColumnName("MitArbFuehrerschFaellig");
        builder.Property(x => x.OutlookName)
            .HasColumnName("MitArbOutlookName")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
        builder.Property(x => x.KontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.Farbe)
            .HasColumnName("MitArbFarbe");
        builder.Property(x => x.Funktion)
            .HasColumnType("Varchar2")
            .HasMaxLength(200);
        // Each weekday has a pair of columns, the plain one and a GL one, all named with the
        // MitArb prefix plus the property name.
        builder.Property(x => x.ZeitMontag)
            .HasColumnName("MitArbZeitMontag");
        builder.Property(x => x.ZeitMontagGL)
            .HasColumnName("MitArbZeitMontagGL");
        builder.Property(x => x.ZeitDienstag)
            .HasColumnName("MitArbZeitDienstag");
        builder.Property(x => x.ZeitDienstagGL)
            .HasColumnName("MitArbZeitDienstagGL");
        builder.Property(x => x.ZeitMittwoch)
            .HasColumnName("MitArbZeitMittwoch");
        builder.Property(x => x.ZeitMittwochGL)
            .HasColumnName("MitArbZeitMittwochGL");
        builder.Property(x => x.ZeitDonnerstag)
            .HasColumnName("MitArbZeitDonnerstag");
        builder.Property(x => x.ZeitDonnerstagGL)
            .HasColumnName("MitArbZeitDonnerstagGL");
        builder.Property(x => x.ZeitFreitag)
            .HasColumnName("MitArbZeitFreitag");
        builder.Property(x => x.ZeitFreitagGL)
            .HasColumnName("MitArbZeitFreitagGL");
        builder.Property(x => x.ZeitSamstag)
            .HasColumnName("MitArbZeitSamstag");
        builder.Property(x => x.ZeitSamstagGL)
            .HasColumnName("MitArbZeitSamstagGL");
        builder.Property(x => x.ZeitSonntag)
            .HasColumnName("MitArbZeitSonntag");
        builder.Property(x => x.ZeitSonntagGL)
            .HasColumnName("MitArbZeitSonntagGL");
        builder.Property(x => x.WerkID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Clob carries no length limit here, unlike the Varchar2 columns with HasMaxLength.
        builder.Property(x => x.MailboxSyncState)
            .HasColumnName("MitArbMailboxSyncState")
            .HasColumnType("Clob");
        builder.Property(x => x.AufgabenSyncState)
            .HasColumnName("MitArbAufgabenSyncState")
            .HasColumnType("Clob");
        builder.Property(x => x.IndvAufgabenOrdner)
            .HasColumnName("MitArbIndvAufgabenOrdner")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);
        builder.Property(x => x.AufgabenOrdnerTyp)
            .HasColumnName("MitArbAufgabenOrdnerTyp");
        builder.Property(x => x.IBAN)
            .HasColumnName("MitArbIBAN")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(x => x.PlanungUeber)
            .HasColumnName("MitArbPlanungUeber");
        // This column name is spelled Mitarb rather than MitArb; the names are used exactly as
        // written, so the spelling must match the existing column.
        builder.Property(x => x.PzKontrolle)
            .HasColumnName("MitarbPzKontrolle");
        builder.Property(x => x.WrkFlowAutomFreigabe)
            .HasColumnName("MitArbWrkFlowAutomFreigabe");
        builder.Property(x => x.WrkFlowMitteilungsTyp)
            .HasColumnName("MitArbWrkFlowMitteilungsTyp");
        // No column name is given, so the column is named after the property itself,
        // MitArbIDWrkFlowAbwesVertretung.
        builder.Property(x => x.MitArbIDWrkFlowAbwesVertretung)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(x => x.WrkFlowAbwesendBis)
            .HasColumnName("MitArbWrkFlowAbwesendBis");
        // The Pkwk rate and lump-sum columns also use the Mitarb spelling and must keep it to
        // match the table.
        builder.Property(x => x.PkwkWhSatzHW)
            .HasColumnName("MitarbPkwkWhSatzHW");
        builder.Property(x => x.PkwkWhPauschalHW)
            .HasColumnName("MitarbPkwkWhPauschalHW");
        // This is the last explicit mapping; any entity property not configured above is still
        // mapped by EF Core convention under its own name.
        builder.Property(x => x.SyncCategories)
            .HasColumnName("MitArbSyncCategories");
    }
}
