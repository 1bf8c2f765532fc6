/*
 * Holds the full master record of one serial number: its article and supplier, warranty terms on
 * the supplier, manufacturer and customer side, stock and packaging quantities, financing terms,
 * device monitoring and toner levels, and cost and revenue figures. Every member is a settable
 * auto-property with no logic, so any consistency between related fields must be kept by the code
 * that fills it. String properties ending in ID hold keys, and the twenty virtual navigation
 * properties at the end expose the referenced entities. Many fields repeat in fixed groups, per
 * warranty party, per toner colour and per reporting period, and a change to one member of a group
 * usually belongs in its siblings as well.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// The class declares IEntityWithRadixInaktivGesperrt, which none of the other classes here
    /// declare, and does not declare IEntityWithFirmaID.
    /// </summary>
    public class SeriennummernDb : IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        /// <summary>
        /// FirmaID is an ordinary property here; because IEntityWithFirmaID is not declared, an
        /// instance cannot be passed where that interface type is required.
        /// </summary>
        public string FirmaID { get; set; }
        public string Seriennummer { get; set; }
        public string ArtID { get; set; }
        public string ArtMatrixID { get; set; }
        public string LiefID { get; set; }
        /// <summary>
        /// Supplier, manufacturer and customer warranty data follow one pattern: a warranty group
        /// key, a nullable start and end date, and free text; the supplier and manufacturer add
        /// their own serial number, and each group has its own virtual GarantieGruppenDb
        /// navigation.
        /// </summary>
        public Nullable<DateTime> Eingangsdatum { get; set; }
        public string LieferantGarGrpID { get; set; }
        public Nullable<DateTime> LieferantGarantieStart { get; set; }
        public Nullable<DateTime> LieferantGarantieEnde { get; set; }
        public string LieferantSeriennummer { get; set; }
        public string LieferantBemerkung { get; set; }
        public Nullable<DateTime> Herstelldatum { get; set; }
        public string HerstellerGarGrpID { get; set; }
        public Nullable<DateTime> HerstellerGarantieStart { get; set; }
        public Nullable<DateTime> HerstellerGarantieEnde { get; set; }
        public string HerstellerSeriennummer { get; set; }
        public string HerstellerBemerkung { get; set; }
        public string KunID { get; set; }
        public Nullable<DateTime> Ausgangsdatum { get; set; }
        public string KundeGarGrpID { get; set; }
        public Nullable<DateTime> KundeGarantieStart { get; set; }
        public Nullable<DateTime> KundeGarantieEnde { get; set; }
        public string KundeBemerkung { get; set; }
        public string Bemerkung { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<DateTime> UpdateDate { get; set; }
        public Nullable<DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Entry and exit prices are decimal, keeping currency amounts exact, while the quantity
        /// fields that follow are double.
        /// </summary>
        public decimal EingangsPreisHW { get; set; }
        public decimal AusgangsPreisHW { get; set; }
        public string ArbSchID { get; set; }
        /// <summary>
        /// ArbSchID, BestBewID and KolloNrID each come with their own double quantity, so one key
        /// and one amount travel as a pair.
        /// </summary>
        public double ArbSchMenge { get; set; }
        public string BestBewID { get; set; }
        public double BestBewMenge { get; set; }
        public string KolloNrID { get; set; }
        public double KolloNrMenge { get; set; }
        public string KZusAdrID { get; set; }
        public string KontaktID { get; set; }
        public string InventarNummer { get; set; }
        public string Standort { get; set; }
        public string KontaktIDZaehler { get; set; }
        public string LiefIDServiceCenter { get; set; }
        public string VKRecGruppeID { get; set; }
        public bool Statistik { get; set; }
        public string NotizNextAktivitaet { get; set; }
        /// <summary>
        /// Gesperrt is a nullable timestamp while Inaktiv is a plain bool; a row can be inactive
        /// without a lock time, or carry a lock time while Inaktiv stays false.
        /// </summary>
        public Nullable<DateTime> Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public string KunRechnTraegerID { get; set; }
        public string MassID { get; set; }
        public double PaketMenge { get; set; }
        /// <summary>
        /// PaketBreitenmeter is the only nullable number in the package group, so null can be told
        /// apart from 0, which the other package quantities cannot do.
        /// </summary>
        public Nullable<double> PaketBreitenmeter { get; set; }
        public double PaketStueck { get; set; }
        public string PaketMasse { get; set; }
        public Nullable<DateTime> PaketDatum { get; set; }
        /// <summary>
        /// PaketUhrzeit is stored as an int separate from the nullable PaketDatum, so the two must
        /// be combined by the caller to get a point in time.
        /// </summary>
        public int PaketUhrzeit { get; set; }
        public string MitArbID { get; set; }
        public string PrjID { get; set; }
        /// <summary>
        /// The financing block starts with a bool flag; the contract number, date, currency,
        /// amount, period and rate fields stay populated or empty independently of it.
        /// </summary>
        public bool Finanzierung { get; set; }
        public string BnkKtoID { get; set; }
        public string FinanzierungVertragNr { get; set; }
        public Nullable<DateTime> FinanzierungVertragDatum { get; set; }
        public string WaehrID { get; set; }
        /// <summary>
        /// Amounts ending in OW are decimal and stand beside WaehrID, a currency key with its own
        /// Waehrungen navigation.
        /// </summary>
        public decimal FinanzierungBetragOW { get; set; }
        public Nullable<DateTime> FinanzierungVon { get; set; }
        public Nullable<DateTime> FinanzierungBis { get; set; }
        public decimal FinanzierungRateOW { get; set; }
        /// <summary>
        /// FinanzierungRateMonate is an int count of months, 0 when unset.
        /// </summary>
        public int FinanzierungRateMonate { get; set; }
        public string SNFinTrID { get; set; }
        /// <summary>
        /// Monitoring is an int rather than a bool, so it can take more than two values.
        /// </summary>
        public int Monitoring { get; set; }
        public string MonitoringVersion { get; set; }
        public Nullable<DateTime> MonitoringErstesDatum { get; set; }
        public Nullable<DateTime> MonitoringLetztesDatum { get; set; }
        public bool MonitoringAutoTonerlieferung { get; set; }
        public string MonitoringIPAdresse { get; set; }
        public string MonitoringHostname { get; set; }
        public string MonitoringFirmware { get; set; }
        public string MonitoringBemerkung { get; set; }
        /// <summary>
        /// Each toner colour, Black, Cyan, Yellow and Magenta, has the same fields: a double fill
        /// percentage, an int remaining page count, an article key, an int count and a nullable due
        /// date; the colour's article key has its own ArtikelDb navigation.
        /// </summary>
        public double TonerBlackStandProzent { get; set; }
        public int TonerBlackRestSeiten { get; set; }
        public string SNTonerBlackArtID { get; set; }
        public int TonerBlackAnzahl { get; set; }
        public Nullable<DateTime> TonerBlackFaelligkeit { get; set; }
        public double TonerCyanStandProzent { get; set; }
        public int TonerCyanRestSeiten { get; set; }
        public string SNTonerCyanArtID { get; set; }
        public int TonerCyanAnzahl { get; set; }
        public Nullable<DateTime> TonerCyanFaelligkeit { get; set; }
        public double TonerYellowStandProzent { get; set; }
        public int TonerYellowRestSeiten { get; set; }
        public string SNTonerYellowArtID { get; set; }
        public int TonerYellowAnzahl { get; set; }
        public Nullable<DateTime> TonerYellowFaelligkeit { get; set; }
        public double TonerMagentaStandProzent { get; set; }
        public int TonerMagentaRestSeiten { get; set; }
        public string SNTonerMagentaArtID { get; set; }
        public int TonerMagentaAnzahl { get; set; }
        public Nullable<DateTime> TonerMagentaFaelligkeit { get; set; }
        /// <summary>
        /// The fields from here on extend the per-colour toner groups with a second due date, a
        /// calculated flag, a delivery-from date and an int minimum percentage, again one each for
        /// the four colours.
        /// </summary>
        public Nullable<DateTime> MonitoringStartdatum { get; set; }
        public string MonitoringNAVersion { get; set; }
        public Nullable<DateTime> TonerBlackZukFaelligkeit { get; set; }
        public Nullable<DateTime> TonerCyanZukFaelligkeit { get; set; }
        public Nullable<DateTime> TonerYellowZukFaelligkeit { get; set; }
        public Nullable<DateTime> TonerMagentaZukFaelligkeit { get; set; }
        public bool Mif { get; set; }
        public string MonitoringBemWS { get; set; }
        public string Zeichnung { get; set; }
        public bool TonerBlackBerechnet { get; set; }
        public bool TonerCyanBerechnet { get; set; }
        public bool TonerYellowBerechnet { get; set; }
        public bool TonerMagentaBerechnet { get; set; }
        public Nullable<DateTime> TonerBlackLiefAbDatum { get; set; }
        public Nullable<DateTime> TonerCyanLiefAbDatum { get; set; }
        public Nullable<DateTime> TonerYellowLiefAbDatum { get; set; }
        public Nullable<DateTime> TonerMagentaLiefAbDatum { get; set; }
        public Nullable<DateTime> DurchLaufzeitAbDatum { get; set; }
        /// <summary>
        /// The minimum percentages are int while the fill levels above are double, so a level of
        /// 12.5 can be stored but a minimum of 12.5 cannot.
        /// </summary>
        public int TonerBlackLiefMindestproz { get; set; }
        public int TonerCyanLiefMindestproz { get; set; }
        public int TonerYellowLiefMindestproz { get; set; }
        public int TonerMagentaLiefMindestproz { get; set; }
        public string SNTonerKZusAdrID { get; set; }
        public string KorrAdrID { get; set; }
        /// <summary>
        /// Device and operating figures each pair decimal amounts with a double percentage; the
        /// percentage is a separate stored field, not derived on read.
        /// </summary>
        public decimal GeraetKosten { get; set; }
        public decimal GeraetUmsatz { get; set; }
        public decimal GeraetDB { get; set; }
        public double GeraetDBProz { get; set; }
        public decimal BetriebKosten { get; set; }
        public decimal BetriebUmsatz { get; set; }
        public decimal BetriebDB { get; set; }
        public double BetriebDBProz { get; set; }
        public decimal TotColorKosten { get; set; }
        public decimal TotColorUmsatz { get; set; }
        public decimal TotBlackKosten { get; set; }
        public decimal TotBlackUmsatz { get; set; }
        /// <summary>
        /// Every figure in the device, operating and colour/black total groups has a twin ending in
        /// Period, giving two parallel sets of the same shape.
        /// </summary>
        public decimal GeraetKostenPeriod { get; set; }
        public decimal GeraetUmsatzPeriod { get; set; }
        public decimal GeraetDBPeriod { get; set; }
        public double GeraetDBProzPeriod { get; set; }
        public decimal BetriebKostenPeriod { get; set; }
        public decimal BetriebUmsatzPeriod { get; set; }
        public decimal BetriebDBPeriod { get; set; }
        public double BetriebDBProzPeriod { get; set; }
        public decimal TotColorKostenPeriod { get; set; }
        public decimal TotColorUmsatzPeriod { get; set; }
        public decimal TotBlackKostenPeriod { get; set; }
        public decimal TotBlackUmsatzPeriod { get; set; }
        /// <summary>
        /// UmsatzKostModify and UmsatzKostPeriodModify are separate nullable timestamps, matching
        /// the two sets of figures above.
        /// </summary>
        public Nullable<DateTime> UmsatzKostModify { get; set; }
        public Nullable<DateTime> UmsatzKostPeriodModify { get; set; }
        /// <summary>
        /// A decimal amount with a nullable from and to date; either bound may be null
        /// independently of the amount.
        /// </summary>
        public decimal SMVertrGeraetKostenTag { get; set; }
        public Nullable<DateTime> SMVertrGeraetKostenFrom { get; set; }
        public Nullable<DateTime> SMVertrGeraetKostenTo { get; set; }
        public string AlterIDfuerMappingMonitor { get; set; }
        /// <summary>
        /// AcvBerechnenAb and DatumZaehlAnfrage are nullable, so null here means no date is set.
        /// </summary>
        public Nullable<DateTime> AcvBerechnenAb { get; set; }
        public bool ExcludeMonitoring { get; set; }
        /// <summary>
        /// Three equipment fields: an ID string, a bool registration flag and an ERP ID string,
        /// each set independently.
        /// </summary>
        public string CsRcEquipmentID { get; set; }
        public bool CsRcEquipmentRegistered { get; set; }
        public string CsRcEquipmentERPID { get; set; }
        public Nullable<DateTime> DatumZaehlAnfrage { get; set; }
        public string SystemName { get; set; }

        /// <summary>
        /// Navigation properties are virtual for lazy-loading proxies; several point to the same
        /// entity type, so each carries a suffix naming its key property, since property names must
        /// be unique.
        /// </summary>
        public virtual ArtikelDb Artikel { get; set; }
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }
        public virtual GarantieGruppenDb GarantieGruppen_LieferantGarGrpID { get; set; }
        public virtual GarantieGruppenDb GarantieGruppen_HerstellerGarGrpID { get; set; }
        public virtual KundenDb Kunden { get; set; }
        public virtual GarantieGruppenDb GarantieGruppen_KundeGarGrpID { get; set; }
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_KZusAdrID { get; set; }
        public virtual KontakteDb Kontakte { get; set; }
        public virtual KontakteDb Kontakte_KontaktIDZaehler { get; set; }
        public virtual LieferantenDb Lieferanten_LiefIDServiceCenter { get; set; }
        public virtual KundenDb Kunden_KunRechnTraegerID { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual ProjekteDb Projekte { get; set; }
        public virtual WaehrungenDb Waehrungen { get; set; }
        /// <summary>
        /// Four ArtikelDb navigations, one per toner colour, besides the Artikel navigation for the
        /// device itself; EF Core cannot pair several navigations of one type with their keys by
        /// convention alone.
        /// </summary>
        public virtual ArtikelDb Artikel_SNTonerBlackArtID { get; set; }
        public virtual ArtikelDb Artikel_SNTonerCyanArtID { get; set; }
        public virtual ArtikelDb Artikel_SNTonerYellowArtID { get; set; }
        public virtual ArtikelDb Artikel_SNTonerMagentaArtID { get; set; }
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_SNTonerKZusAdrID { get; set; }
    }
}
