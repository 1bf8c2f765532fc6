/*
 * Maps the SeriennummernDb entity onto the SERIENNUMMERN table for Entity Framework Core. The
 * mapping covers a single-column key with generated values, one optimistic concurrency token, and
 * column names, store types and lengths for each property. EF Core runs Configure while it builds
 * the model, before any query or SaveChanges, so any edit here changes the SQL of every later
 * operation on that entity. Members are named by string, so a misspelled name is not caught by the
 * compiler and only fails when the model is built.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration;

/// <summary>
/// Holds no state. All of its work happens in Configure, so one instance can be applied to any
/// model builder.
/// </summary>
public class SeriennummernDbConfiguration : IEntityTypeConfiguration<SeriennummernDb>
{
    /// <summary>
    /// Each call on builder adds mapping facts to the SeriennummernDb entity type. Property(string)
    /// needs a member of that name on the class, because EF Core cannot infer a column's type from
    /// the string alone.
    /// </summary>
    public void Configure(EntityTypeBuilder<SeriennummernDb> builder)
    {
        // Without this call, EF Core would take the table name from the DbSet or class name, which
        // would not match the existing SERIENNUMMERN table.
        builder.ToTable("SERIENNUMMERN");

        // ID is the only key column. Find and change tracking use it for identity, so attaching
        // two instances with the same ID to one context throws.
        builder.HasKey("ID");

        // The property is ID but the column is Snid. When an entity is added with ID still at its
        // default value, EF Core asks RadixNewIdValueGenerator for one, and that value has to fit
        // the 14-character limit.
        builder.Property("ID").HasColumnType("Char")
            .HasColumnName("Snid")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // FirmaID is the only reference column limited to 3 characters; the other Char references
        // use 14.
        builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
        // Columns with a HasColumnName call mostly take an SN prefix. Columns without one, such as
        // ArtID below, keep the property name, so renaming such a property also renames the column
        // EF Core expects.
        builder.Property("Seriennummer").HasColumnType("Char").HasColumnName("SNSeriennummer").HasMaxLength(30);
        builder.Property("ArtID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("ArtMatrixID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("LiefID").HasColumnType("Char").HasMaxLength(14);
        // No column type is given here, so the provider chooses the store type from the member's
        // CLR type.
        builder.Property("Eingangsdatum").HasColumnName("SNEingangsdatum");

        // This is the first of three parallel groups for supplier, manufacturer and customer. Each
        // holds a group reference, a start and end value and a remark. The customer group has no
        // serial column.
        builder.Property("LieferantGarGrpID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("LieferantGarantieStart").HasColumnName("SNLieferantGarantieStart");
        builder.Property("LieferantGarantieEnde").HasColumnName("SNLieferantGarantieEnde");
        builder.Property("LieferantSeriennummer").HasColumnType("Char").HasColumnName("SNLieferantSeriennummer").HasMaxLength(100);
        // Varchar2 is the Oracle variable-length type. The Char columns are fixed-length, so a
        // shorter value stored in them can be read back padded with trailing blanks.
        builder.Property("LieferantBemerkung").HasColumnType("Varchar2").HasColumnName("SNLieferantBemerkung").HasMaxLength(500);

        builder.Property("Herstelldatum").HasColumnName("SNHerstelldatum");
        builder.Property("HerstellerGarGrpID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("HerstellerGarantieStart").HasColumnName("SNHerstellerGarantieStart");
        builder.Property("HerstellerGarantieEnde").HasColumnName("SNHerstellerGarantieEnde");
        builder.Property("HerstellerSeriennummer").HasColumnType("Char").HasColumnName("SNHerstellerSeriennummer").HasMaxLength(100);
        builder.Property("HerstellerBemerkung").HasColumnType("Varchar2").HasColumnName("SNHerstellerBemerkung").HasMaxLength(500);

        builder.Property("KunID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Ausgangsdatum").HasColumnName("SNAusgangsdatum");
        builder.Property("KundeGarGrpID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KundeGarantieStart").HasColumnName("SNKundeGarantieStart");
        builder.Property("KundeGarantieEnde").HasColumnName("SNKundeGarantieEnde");
        // 4000 is the largest limit set anywhere in this mapping. EF Core does not check lengths
        // itself, so a longer value is rejected by the database during SaveChanges.
        builder.Property("KundeBemerkung").HasColumnType("Varchar2").HasColumnName("SNKundeBemerkung").HasMaxLength(4000);
        builder.Property("Bemerkung").HasColumnType("Varchar2").HasColumnName("SNBemerkung").HasMaxLength(4000);

        // EF Core puts the loaded value of UpdateCnt into the WHERE clause of each UPDATE and
        // DELETE. If another writer changed it, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException. Nothing here marks the value as generated, so it is
        // compared as loaded and is not changed by this mapping.
        builder.Property("UpdateCnt").IsConcurrencyToken();
        // CreateUser and UpdateUser use the same 14-character Char width as the reference columns.
        builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
        builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);

        // These two columns carry the SN prefix but get no explicit store type.
        builder.Property("EingangsPreisHW").HasColumnName("SNEingangsPreisHW");
        builder.Property("AusgangsPreisHW").HasColumnName("SNAusgangsPreisHW");
        // Each reference column from here on is paired with a Menge column (ArbSchID with
        // SNArbSchMenge, BestBewID with SNBestBewMenge, KolloNrID with SNKolloNrMenge).
        builder.Property("ArbSchID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("ArbSchMenge").HasColumnName("SNArbSchMenge");
        builder.Property("BestBewID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("BestBewMenge").HasColumnName("SNBestBewMenge");
        builder.Property("KolloNrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KolloNrMenge").HasColumnName("SNKolloNrMenge");
        builder.Property("KZusAdrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KontaktID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("InventarNummer").HasColumnType("Varchar2").HasColumnName("SNInventarNummer").HasMaxLength(50);
        builder.Property("Standort").HasColumnType("Varchar2").HasColumnName("SNStandort").HasMaxLength(100);
        builder.Property("KontaktIDZaehler").HasColumnType("Char").HasMaxLength(14);
        builder.Property("LiefIDServiceCenter").HasColumnType("Char").HasMaxLength(14);
        builder.Property("VKRecGruppeID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Statistik").HasColumnName("SNStatistik");
        builder.Property("NotizNextAktivitaet").HasColumnType("Varchar2").HasColumnName("SNNotizNextAktivitaet").HasMaxLength(4000);
        // Gesperrt and Inaktiv only get column names, so their store types follow their CLR types.
        builder.Property("Gesperrt").HasColumnName("SNGesperrt");
        builder.Property("Inaktiv").HasColumnName("SNInaktiv");
        builder.Property("KunRechnTraegerID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("MassID").HasColumnType("Char").HasMaxLength(14);
        // The Paket columns form one group. Only PaketMasse gets an explicit Varchar2 type; the
        // others rely on provider defaults.
        builder.Property("PaketMenge").HasColumnName("SNPaketMenge");
        builder.Property("PaketBreitenmeter").HasColumnName("SNPaketBreitenmeter");
        builder.Property("PaketStueck").HasColumnName("SNPaketStueck");
        builder.Property("PaketMasse").HasColumnType("Varchar2").HasColumnName("SNPaketMasse").HasMaxLength(50);
        builder.Property("PaketDatum").HasColumnName("SNPaketDatum");
        builder.Property("PaketUhrzeit").HasColumnName("SNPaketUhrzeit");
        builder.Property("MitArbID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("PrjID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Finanzierung").HasColumnName("SNFinanzierung");
        builder.Property("BnkKtoID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("FinanzierungVertragNr").HasColumnType("Varchar2").HasColumnName("SNFinanzierungVertragNr").HasMaxLength(50);
        builder.Property("FinanzierungVertragDatum").HasColumnName("SNFinanzierungVertragDatum");
        builder.Property("WaehrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("FinanzierungBetragOW").HasColumnName("SNFinanzierungBetragOW");
        builder.Property("FinanzierungVon").HasColumnName("SNFinanzierungVon");
        builder.Property("FinanzierungBis").HasColumnName("SNFinanzierungBis");
        builder.Property("FinanzierungRateOW").HasColumnName("SNFinanzierungRateOW");
        builder.Property("FinanzierungRateMonate").HasColumnName("SNFinanzierungRateMonate");
        // This property name already starts with SN, so the column keeps that name without a
        // HasColumnName call.
        builder.Property("SNFinTrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("Monitoring").HasColumnName("SNMonitoring");
        builder.Property("MonitoringVersion").HasColumnType("Varchar2").HasColumnName("SNMonitoringVersion").HasMaxLength(4000);
        builder.Property("MonitoringErstesDatum").HasColumnName("SNMonitoringErstesDatum");
        builder.Property("MonitoringLetztesDatum").HasColumnName("SNMonitoringLetztesDatum");
        builder.Property("MonitoringAutoTonerlieferung").HasColumnName("SNMonitoringAutoTonerlieferung");
        builder.Property("MonitoringIPAdresse").HasColumnType("Varchar2").HasColumnName("SNMonitoringIPAdresse").HasMaxLength(50);
        builder.Property("MonitoringHostname").HasColumnType("Varchar2").HasColumnName("SNMonitoringHostname").HasMaxLength(100);
        builder.Property("MonitoringFirmware").HasColumnType("Varchar2").HasColumnName("SNMonitoringFirmware").HasMaxLength(500);
        builder.Property("MonitoringBemerkung").HasColumnType("Varchar2").HasColumnName("SNMonitoringBemerkung").HasMaxLength(4000);
        // This block of five mappings repeats for Black, Cyan, Yellow and Magenta. A change to one
        // colour's columns usually has to be made in all four blocks, and again in the
        // ZukFaelligkeit, Berechnet, LiefAbDatum and LiefMindestproz groups further down.
        builder.Property("TonerBlackStandProzent").HasColumnName("SNTonerBlackStandProzent");
        builder.Property("TonerBlackRestSeiten").HasColumnName("SNTonerBlackRestSeiten");
        // The per-colour article reference keeps the SN prefix in its property name, unlike ArtID
        // above.
        builder.Property("SNTonerBlackArtID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("TonerBlackAnzahl").HasColumnName("SNTonerBlackAnzahl");
        builder.Property("TonerBlackFaelligkeit").HasColumnName("SNTonerBlackFaelligkeit");
        builder.Property("TonerCyanStandProzent").HasColumnName("SNTonerCyanStandProzent");
        builder.Property("TonerCyanRestSeiten").HasColumnName("SNTonerCyanRestSeiten");
        builder.Property("SNTonerCyanArtID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("TonerCyanAnzahl").HasColumnName("SNTonerCyanAnzahl");
        builder.Property("TonerCyanFaelligkeit").HasColumnName("SNTonerCyanFaelligkeit");
        builder.Property("TonerYellowStandProzent").HasColumnName("SNTonerYellowStandProzent");
        builder.Property("TonerYellowRestSeiten").HasColumnName("SNTonerYellowRestSeiten");
        builder.Property("SNTonerYellowArtID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("TonerYellowAnzahl").HasColumnName("SNTonerYellowAnzahl");
        builder.Property("TonerYellowFaelligkeit").HasColumnName("SNTonerYellowFaelligkeit");
        builder.Property("TonerMagentaStandProzent").HasColumnName("SNTonerMagentaStandProzent");
        builder.Property("TonerMagentaRestSeiten").HasColumnName("SNTonerMagentaRestSeiten");
        builder.Property("SNTonerMagentaArtID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("TonerMagentaAnzahl").HasColumnName("SNTonerMagentaAnzahl");
        builder.Property("TonerMagentaFaelligkeit").HasColumnName("SNTonerMagentaFaelligkeit");
        builder.Property("MonitoringStartdatum").HasColumnName("SNMonitoringStartdatum");
        builder.Property("MonitoringNAVersion").HasColumnType("Varchar2").HasColumnName("SNMonitoringNAVersion").HasMaxLength(4000);
        // The following groups each cover the four toner colours in the order Black, Cyan, Yellow,
        // Magenta.
        builder.Property("TonerBlackZukFaelligkeit").HasColumnName("SNTonerBlackZukFaelligkeit");
        builder.Property("TonerCyanZukFaelligkeit").HasColumnName("SNTonerCyanZukFaelligkeit");
        builder.Property("TonerYellowZukFaelligkeit").HasColumnName("SNTonerYellowZukFaelligkeit");
        builder.Property("TonerMagentaZukFaelligkeit").HasColumnName("SNTonerMagentaZukFaelligkeit");
        builder.Property("Mif").HasColumnName("SNMif");
        builder.Property("MonitoringBemWS").HasColumnType("Varchar2").HasColumnName("SNMonitoringBemWS").HasMaxLength(4000);
        builder.Property("Zeichnung").HasColumnType("Varchar2").HasColumnName("SNZeichnung").HasMaxLength(100);
        builder.Property("TonerBlackBerechnet").HasColumnName("SNTonerBlackBerechnet");
        builder.Property("TonerCyanBerechnet").HasColumnName("SNTonerCyanBerechnet");
        builder.Property("TonerYellowBerechnet").HasColumnName("SNTonerYellowBerechnet");
        builder.Property("TonerMagentaBerechnet").HasColumnName("SNTonerMagentaBerechnet");
        builder.Property("TonerBlackLiefAbDatum").HasColumnName("SNTonerBlackLiefAbDatum");
        builder.Property("TonerCyanLiefAbDatum").HasColumnName("SNTonerCyanLiefAbDatum");
        builder.Property("TonerYellowLiefAbDatum").HasColumnName("SNTonerYellowLiefAbDatum");
        builder.Property("TonerMagentaLiefAbDatum").HasColumnName("SNTonerMagentaLiefAbDatum");
        builder.Property("DurchLaufzeitAbDatum").HasColumnName("SNDurchLaufzeitAbDatum");
        builder.Property("TonerBlackLiefMindestproz").HasColumnName("SNTonerBlackLiefMindestproz");
        builder.Property("TonerCyanLiefMindestproz").HasColumnName("SNTonerCyanLiefMindestproz");
        builder.Property("TonerYellowLiefMindestproz").HasColumnName("SNTonerYellowLiefMindestproz");
        builder.Property("TonerMagentaLiefMindestproz").HasColumnName("SNTonerMagentaLiefMindestproz");
        builder.Property("SNTonerKZusAdrID").HasColumnType("Char").HasMaxLength(14);
        builder.Property("KorrAdrID").HasColumnType("Char").HasMaxLength(14);
        // The Geraet, Betrieb and Tot groups each map Kosten and Umsatz columns. Geraet and
        // Betrieb also map DB and DBProz. A second set ending in Period mirrors these columns one
        // for one.
        builder.Property("GeraetKosten").HasColumnName("SNGeraetKosten");
        builder.Property("GeraetUmsatz").HasColumnName("SNGeraetUmsatz");
        builder.Property("GeraetDB").HasColumnName("SNGeraetDB");
        builder.Property("GeraetDBProz").HasColumnName("SNGeraetDBProz");
        builder.Property("BetriebKosten").HasColumnName("SNBetriebKosten");
        builder.Property("BetriebUmsatz").HasColumnName("SNBetriebUmsatz");
        builder.Property("BetriebDB").HasColumnName("SNBetriebDB");
        builder.Property("BetriebDBProz").HasColumnName("SNBetriebDBProz");
        builder.Property("TotColorKosten").HasColumnName("SNTotColorKosten");
        builder.Property("TotColorUmsatz").HasColumnName("SNTotColorUmsatz");
        builder.Property("TotBlackKosten").HasColumnName("SNTotBlackKosten");
        builder.Property("TotBlackUmsatz").HasColumnName("SNTotBlackUmsatz");
        builder.Property("GeraetKostenPeriod").HasColumnName("SNGeraetKostenPeriod");
        builder.Property("GeraetUmsatzPeriod").HasColumnName("SNGeraetUmsatzPeriod");
        builder.Property("GeraetDBPeriod").HasColumnName("SNGeraetDBPeriod");
        builder.Property("GeraetDBProzPeriod").HasColumnName("SNGeraetDBProzPeriod");
        builder.Property("BetriebKostenPeriod").HasColumnName("SNBetriebKostenPeriod");
        builder.Property("BetriebUmsatzPeriod").HasColumnName("SNBetriebUmsatzPeriod");
        builder.Property("BetriebDBPeriod").HasColumnName("SNBetriebDBPeriod");
        builder.Property("BetriebDBProzPeriod").HasColumnName("SNBetriebDBProzPeriod");
        builder.Property("TotColorKostenPeriod").HasColumnName("SNTotColorKostenPeriod");
        builder.Property("TotColorUmsatzPeriod").HasColumnName("SNTotColorUmsatzPeriod");
        builder.Property("TotBlackKostenPeriod").HasColumnName("SNTotBlackKostenPeriod");
        builder.Property("TotBlackUmsatzPeriod").HasColumnName("SNTotBlackUmsatzPeriod");
        // Two further columns close the cost and revenue group, one for the plain set and one for
        // the Period set.
        builder.Property("UmsatzKostModify").HasColumnName("SNUmsatzKostModify");
        builder.Property("UmsatzKostPeriodModify").HasColumnName("SNUmsatzKostPeriodModify");
        // The SMVertrGeraetKosten columns (Tag, From, To) are mapped by name only, with no
        // explicit type or length.
        builder.Property("SMVertrGeraetKostenTag").HasColumnName("SNSMVertrGeraetKostenTag");
        builder.Property("SMVertrGeraetKostenFrom").HasColumnName("SNSMVertrGeraetKostenFrom");
        builder.Property("SMVertrGeraetKostenTo").HasColumnName("SNSMVertrGeraetKostenTo");
        builder.Property("AlterIDfuerMappingMonitor").HasColumnType("Varchar2").HasColumnName("SNAlterIDfuerMappingMonitor").HasMaxLength(100);
        builder.Property("AcvBerechnenAb").HasColumnName("SNAcvBerechnenAb");
        builder.Property("ExcludeMonitoring").HasColumnName("SNExcludeMonitoring");
        // This column has an ID suffix but is Varchar2 with up to 50 characters, not a fixed
        // 14-character Char like the other references.
        builder.Property("CsRcEquipmentID").HasColumnType("Varchar2").HasColumnName("SNCsRcEquipmentID").HasMaxLength(50);
        builder.Property("CsRcEquipmentRegistered").HasColumnName("SNCsRcEquipmentRegistered");
        builder.Property("CsRcEquipmentERPID").HasColumnType("Varchar2").HasColumnName("SNCsRcEquipmentERPID").HasMaxLength(100);
        builder.Property("DatumZaehlAnfrage").HasColumnName("SNDatumZaehlAnfrage");
        // New columns can be added after this line. Each needs a matching member on
        // SeriennummernDb, or building the model fails.
        builder.Property("SystemName").HasColumnType("Varchar2").HasColumnName("SNSystemName").HasMaxLength(100);
    }
}
