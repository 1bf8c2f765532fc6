/*
 * Defines the entity class for one serial-number record of an article, kept in a single flat row.
 * Its fields fall into repeated groups: warranty data for Lieferant, Hersteller and Kunde, cost
 * and revenue totals with Period twins, financing terms, and monitoring state. There are also four
 * toner blocks, one each for black, cyan, yellow and magenta, and each block has its own article
 * key and ArtikelDb navigation. Where one target type is reached through more than one key, the
 * navigation name carries that key's name as a suffix.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    using System;
    
    /// <summary>
    /// The class lists IEntityWithRadixInaktivGesperrt but not IEntityWithFirmaID, so a cast to
    /// IEntityWithFirmaID fails even though a FirmaID property exists.
    /// </summary>
    public class SeriennummernDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Seriennummer { get; set; }
        public string ArtID { get; set; }
        public string ArtMatrixID { get; set; }
        public string LiefID { get; set; }
        public Nullable<System.DateTime> Eingangsdatum { get; set; }
        /// <summary>
        /// The Lieferant, Hersteller and Kunde groups follow one pattern: a GarGrpID key, a start
        /// and an end date as DateTime?, and a remark. A null date carries no value, whereas a
        /// plain DateTime would hold default(DateTime).
        /// </summary>
        public string LieferantGarGrpID { get; set; }
        public Nullable<System.DateTime> LieferantGarantieStart { get; set; }
        public Nullable<System.DateTime> LieferantGarantieEnde { get; set; }
        public string LieferantSeriennummer { get; set; }
        public string LieferantBemerkung { get; set; }
        public Nullable<System.DateTime> Herstelldatum { get; set; }
        public string HerstellerGarGrpID { get; set; }
        public Nullable<System.DateTime> HerstellerGarantieStart { get; set; }
        public Nullable<System.DateTime> HerstellerGarantieEnde { get; set; }
        public string HerstellerSeriennummer { get; set; }
        public string HerstellerBemerkung { get; set; }
        public string KunID { get; set; }
        public Nullable<System.DateTime> Ausgangsdatum { get; set; }
        public string KundeGarGrpID { get; set; }
        public Nullable<System.DateTime> KundeGarantieStart { get; set; }
        public Nullable<System.DateTime> KundeGarantieEnde { get; set; }
        public string KundeBemerkung { get; set; }
        public string Bemerkung { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> UpdateDate { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Prices ending in HW here and amounts ending in OW further down are decimal. The OW
        /// amounts sit beside WaehrID and its Waehrungen navigation.
        /// </summary>
        public decimal EingangsPreisHW { get; set; }
        public decimal AusgangsPreisHW { get; set; }
        public string ArbSchID { get; set; }
        /// <summary>
        /// Each of these keys pairs with a double quantity (ArbSchMenge, BestBewMenge,
        /// KolloNrMenge), and each quantity stays 0 while its key is null unless other code sets
        /// it.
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
        /// Gesperrt holds a date or null, while Inaktiv can only be true or false and defaults to
        /// false.
        /// </summary>
        public Nullable<System.DateTime> Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public string KunRechnTraegerID { get; set; }
        public string MassID { get; set; }
        public double PaketMenge { get; set; }
        public Nullable<double> PaketBreitenmeter { get; set; }
        public double PaketStueck { get; set; }
        public string PaketMasse { get; set; }
        /// <summary>
        /// The package moment is split across two fields: PaketDatum is a DateTime? and
        /// PaketUhrzeit is a separate int. Code that needs one point in time must combine both.
        /// </summary>
        public Nullable<System.DateTime> PaketDatum { get; set; }
        public int PaketUhrzeit { get; set; }
        public string MitArbID { get; set; }
        public string PrjID { get; set; }
        /// <summary>
        /// Finanzierung is a bool flag with no link in this class to the contract fields after it,
        /// so nothing here clears those fields when the flag becomes false.
        /// </summary>
        public bool Finanzierung { get; set; }
        public string BnkKtoID { get; set; }
        public string FinanzierungVertragNr { get; set; }
        public Nullable<System.DateTime> FinanzierungVertragDatum { get; set; }
        public string WaehrID { get; set; }
        public decimal FinanzierungBetragOW { get; set; }
        public Nullable<System.DateTime> FinanzierungVon { get; set; }
        public Nullable<System.DateTime> FinanzierungBis { get; set; }
        public decimal FinanzierungRateOW { get; set; }
        public int FinanzierungRateMonate { get; set; }
        public string SNFinTrID { get; set; }
        /// <summary>
        /// Monitoring is an int rather than a bool, so it can hold more than two states. The
        /// Monitoring fields after it are strings and nullable dates.
        /// </summary>
        public int Monitoring { get; set; }
        public string MonitoringVersion { get; set; }
        public Nullable<System.DateTime> MonitoringErstesDatum { get; set; }
        public Nullable<System.DateTime> MonitoringLetztesDatum { get; set; }
        public bool MonitoringAutoTonerlieferung { get; set; }
        public string MonitoringIPAdresse { get; set; }
        public string MonitoringHostname { get; set; }
        public string MonitoringFirmware { get; set; }
        public string MonitoringBemerkung { get; set; }
        /// <summary>
        /// Each colour block repeats the same five fields: a double percentage, int remaining
        /// pages, an article key with its own ArtikelDb navigation, an int count and a DateTime?
        /// due date. The ZukFaelligkeit, Berechnet, LiefAbDatum and LiefMindestproz fields further
        /// down extend the same four colours.
        /// </summary>
        public double TonerBlackStandProzent { get; set; }
        public int TonerBlackRestSeiten { get; set; }
        public string SNTonerBlackArtID { get; set; }
        public int TonerBlackAnzahl { get; set; }
        public Nullable<System.DateTime> TonerBlackFaelligkeit { get; set; }
        public double TonerCyanStandProzent { get; set; }
        public int TonerCyanRestSeiten { get; set; }
        public string SNTonerCyanArtID { get; set; }
        public int TonerCyanAnzahl { get; set; }
        public Nullable<System.DateTime> TonerCyanFaelligkeit { get; set; }
        public double TonerYellowStandProzent { get; set; }
        public int TonerYellowRestSeiten { get; set; }
        public string SNTonerYellowArtID { get; set; }
        public int TonerYellowAnzahl { get; set; }
        public Nullable<System.DateTime> TonerYellowFaelligkeit { get; set; }
        public double TonerMagentaStandProzent { get; set; }
        public int TonerMagentaRestSeiten { get; set; }
        public string SNTonerMagentaArtID { get; set; }
        public int TonerMagentaAnzahl { get; set; }
        public Nullable<System.DateTime> TonerMagentaFaelligkeit { get; set; }
        public Nullable<System.DateTime> MonitoringStartdatum { get; set; }
        public string MonitoringNAVersion { get; set; }
        public Nullable<System.DateTime> TonerBlackZukFaelligkeit { get; set; }
        public Nullable<System.DateTime> TonerCyanZukFaelligkeit { get; set; }
        public Nullable<System.DateTime> TonerYellowZukFaelligkeit { get; set; }
        public Nullable<System.DateTime> TonerMagentaZukFaelligkeit { get; set; }
        public bool Mif { get; set; }
        public string MonitoringBemWS { get; set; }
        public string Zeichnung { get; set; }
        public bool TonerBlackBerechnet { get; set; }
        public bool TonerCyanBerechnet { get; set; }
        public bool TonerYellowBerechnet { get; set; }
        public bool TonerMagentaBerechnet { get; set; }
        public Nullable<System.DateTime> TonerBlackLiefAbDatum { get; set; }
        public Nullable<System.DateTime> TonerCyanLiefAbDatum { get; set; }
        public Nullable<System.DateTime> TonerYellowLiefAbDatum { get; set; }
        public Nullable<System.DateTime> TonerMagentaLiefAbDatum { get; set; }
        public Nullable<System.DateTime> DurchLaufzeitAbDatum { get; set; }
        /// <summary>
        /// LiefMindestproz is an int while StandProzent above is a double, so comparing them
        /// promotes the int to double. For example, 20 and 19.5 are compared as 20.0 against 19.5.
        /// </summary>
        public int TonerBlackLiefMindestproz { get; set; }
        public int TonerCyanLiefMindestproz { get; set; }
        public int TonerYellowLiefMindestproz { get; set; }
        public int TonerMagentaLiefMindestproz { get; set; }
        public string SNTonerKZusAdrID { get; set; }
        public string KorrAdrID { get; set; }
        /// <summary>
        /// The Kosten, Umsatz and DB amounts are decimal, but the DBProz fields are double.
        /// Assigning a decimal quotient to a DBProz field needs an explicit (double) cast, since C#
        /// has no implicit decimal-to-double conversion.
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
        /// The Period fields mirror the twelve totals above one for one. UmsatzKostModify and
        /// UmsatzKostPeriodModify hold a separate change date for each of the two sets.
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
        public Nullable<System.DateTime> UmsatzKostModify { get; set; }
        public Nullable<System.DateTime> UmsatzKostPeriodModify { get; set; }
        public decimal SMVertrGeraetKostenTag { get; set; }
        public Nullable<System.DateTime> SMVertrGeraetKostenFrom { get; set; }
        public Nullable<System.DateTime> SMVertrGeraetKostenTo { get; set; }
        public string AlterIDfuerMappingMonitor { get; set; }
        public Nullable<System.DateTime> AcvBerechnenAb { get; set; }
        public bool ExcludeMonitoring { get; set; }
        public string CsRcEquipmentID { get; set; }
        /// <summary>
        /// CsRcEquipmentRegistered is a plain bool beside two string keys, so it defaults to false
        /// whatever CsRcEquipmentID holds.
        /// </summary>
        public bool CsRcEquipmentRegistered { get; set; }
        public string CsRcEquipmentERPID { get; set; }
        public Nullable<System.DateTime> DatumZaehlAnfrage { get; set; }
        public string SystemName { get; set; }
    
        public virtual ArtikelDb Artikel { get; set; }
        public virtual KundenDb Kunden { get; set; }
        /// <summary>
        /// Kunden and Kunden_KunRechnTraegerID are both KundenDb, and the two KundenZusatzAdressen
        /// navigations carry the suffixes KZusAdrID and SNTonerKZusAdrID. In each case the suffix
        /// names the key property behind that navigation.
        /// </summary>
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_KZusAdrID { get; set; }
        public virtual VKRechnungsGruppenDb VKRechnungsGruppen { get; set; }
        public virtual KundenDb Kunden_KunRechnTraegerID { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual WaehrungenDb Waehrungen { get; set; }
        /// <summary>
        /// There is one ArtikelDb navigation per toner colour beside the plain Artikel navigation,
        /// and each suffix names the matching SNToner...ArtID key.
        /// </summary>
        public virtual ArtikelDb Artikel_SNTonerBlackArtID { get; set; }
        public virtual ArtikelDb Artikel_SNTonerCyanArtID { get; set; }
        public virtual ArtikelDb Artikel_SNTonerYellowArtID { get; set; }
        public virtual ArtikelDb Artikel_SNTonerMagentaArtID { get; set; }
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_SNTonerKZusAdrID { get; set; }
    }
}
