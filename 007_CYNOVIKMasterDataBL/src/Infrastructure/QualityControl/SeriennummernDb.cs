/*
 * Describes one serial-numbered unit as a flat record with no logic. It carries string links to
 * article, supplier, customer and contact records, and warranty dates from three sides. It also
 * holds financing terms, monitoring and toner data for four colours, and stored cost and revenue
 * totals. Only the article links have ArtikelDb navigation properties; every other reference is a
 * bare ID string. The class computes nothing, so dependent values stay consistent only if the code
 * that writes them keeps them so.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class SeriennummernDb : IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Seriennummer { get; set; }

    public string ArtID { get; set; }

    public string ArtMatrixID { get; set; }

    public string LiefID { get; set; }

    public DateTime? Eingangsdatum { get; set; }

    public string LieferantGarGrpID { get; set; }

    /// <summary>
    /// Each of the supplier, manufacturer and customer blocks has its own nullable start and end
    /// date. Null means the date is unset, and the class does not check that the start comes before
    /// the end.
    /// </summary>
    public DateTime? LieferantGarantieStart { get; set; }

    public DateTime? LieferantGarantieEnde { get; set; }

    public string LieferantSeriennummer { get; set; }

    public string LieferantBemerkung { get; set; }

    public DateTime? Herstelldatum { get; set; }

    public string HerstellerGarGrpID { get; set; }

    public DateTime? HerstellerGarantieStart { get; set; }

    public DateTime? HerstellerGarantieEnde { get; set; }

    public string HerstellerSeriennummer { get; set; }

    public string HerstellerBemerkung { get; set; }

    public string KunID { get; set; }

    public DateTime? Ausgangsdatum { get; set; }

    public string KundeGarGrpID { get; set; }

    public DateTime? KundeGarantieStart { get; set; }

    public DateTime? KundeGarantieEnde { get; set; }

    public string KundeBemerkung { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    /// <summary>
    /// Prices, financing amounts and cost totals are decimal. Quantities and the StandProzent and
    /// DBProz ratios use double.
    /// </summary>
    public decimal EingangsPreisHW { get; set; }

    public decimal AusgangsPreisHW { get; set; }

    /// <summary>
    /// Each of these three ID and Menge pairs stores a string link and a double quantity side by
    /// side. The quantity is 0 on a new instance even when the ID is null.
    /// </summary>
    public string ArbSchID { get; set; }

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

    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public string KunRechnTraegerID { get; set; }

    public string MassID { get; set; }

    public double PaketMenge { get; set; }

    /// <summary>
    /// PaketBreitenmeter is the only nullable number in the package group. It can tell an unset
    /// value from 0, which the non-nullable PaketMenge and PaketStueck cannot.
    /// </summary>
    public double? PaketBreitenmeter { get; set; }

    public double PaketStueck { get; set; }

    public string PaketMasse { get; set; }

    public DateTime? PaketDatum { get; set; }

    /// <summary>
    /// Kept as an int apart from PaketDatum; the class gives it no unit or encoding.
    /// </summary>
    public int PaketUhrzeit { get; set; }

    public string MitArbID { get; set; }

    public string PrjID { get; set; }

    /// <summary>
    /// Switch that sits beside the financing contract, amount, period and rate columns. The class
    /// neither clears nor validates those columns when it is false.
    /// </summary>
    public bool Finanzierung { get; set; }

    public string BnkKtoID { get; set; }

    public string FinanzierungVertragNr { get; set; }

    public DateTime? FinanzierungVertragDatum { get; set; }

    public string WaehrID { get; set; }

    public decimal FinanzierungBetragOW { get; set; }

    public DateTime? FinanzierungVon { get; set; }

    public DateTime? FinanzierungBis { get; set; }

    public decimal FinanzierungRateOW { get; set; }

    public int FinanzierungRateMonate { get; set; }

    public string SNFinTrID { get; set; }

    /// <summary>
    /// An int rather than a bool, so it can hold more than two values. The class gives them no
    /// meaning.
    /// </summary>
    public int Monitoring { get; set; }

    public string MonitoringVersion { get; set; }

    public DateTime? MonitoringErstesDatum { get; set; }

    public DateTime? MonitoringLetztesDatum { get; set; }

    public bool MonitoringAutoTonerlieferung { get; set; }

    public string MonitoringIPAdresse { get; set; }

    public string MonitoringHostname { get; set; }

    public string MonitoringFirmware { get; set; }

    public string MonitoringBemerkung { get; set; }

    /// <summary>
    /// Start of the black toner group; cyan, yellow and magenta repeat the same nine-member shape.
    /// Each group has a level (double), remaining pages, a toner article ID, a count and a due
    /// date. The ZukFaelligkeit, Berechnet, LiefAbDatum and LiefMindestproz members of each group
    /// come further down.
    /// </summary>
    public double TonerBlackStandProzent { get; set; }

    public int TonerBlackRestSeiten { get; set; }

    /// <summary>
    /// Paired by name with the Artikel_SNTonerBlackArtID navigation property; each other colour has
    /// the same pairing.
    /// </summary>
    public string SNTonerBlackArtID { get; set; }

    public int TonerBlackAnzahl { get; set; }

    public DateTime? TonerBlackFaelligkeit { get; set; }

    public double TonerCyanStandProzent { get; set; }

    public int TonerCyanRestSeiten { get; set; }

    public string SNTonerCyanArtID { get; set; }

    public int TonerCyanAnzahl { get; set; }

    public DateTime? TonerCyanFaelligkeit { get; set; }

    public double TonerYellowStandProzent { get; set; }

    public int TonerYellowRestSeiten { get; set; }

    public string SNTonerYellowArtID { get; set; }

    public int TonerYellowAnzahl { get; set; }

    public DateTime? TonerYellowFaelligkeit { get; set; }

    public double TonerMagentaStandProzent { get; set; }

    public int TonerMagentaRestSeiten { get; set; }

    public string SNTonerMagentaArtID { get; set; }

    public int TonerMagentaAnzahl { get; set; }

    public DateTime? TonerMagentaFaelligkeit { get; set; }

    public DateTime? MonitoringStartdatum { get; set; }

    public string MonitoringNAVersion { get; set; }

    public DateTime? TonerBlackZukFaelligkeit { get; set; }

    public DateTime? TonerCyanZukFaelligkeit { get; set; }

    public DateTime? TonerYellowZukFaelligkeit { get; set; }

    public DateTime? TonerMagentaZukFaelligkeit { get; set; }

    public bool Mif { get; set; }

    public string MonitoringBemWS { get; set; }

    public string Zeichnung { get; set; }

    public bool TonerBlackBerechnet { get; set; }

    public bool TonerCyanBerechnet { get; set; }

    public bool TonerYellowBerechnet { get; set; }

    public bool TonerMagentaBerechnet { get; set; }

    public DateTime? TonerBlackLiefAbDatum { get; set; }

    public DateTime? TonerCyanLiefAbDatum { get; set; }

    public DateTime? TonerYellowLiefAbDatum { get; set; }

    public DateTime? TonerMagentaLiefAbDatum { get; set; }

    public DateTime? DurchLaufzeitAbDatum { get; set; }

    /// <summary>
    /// The per-colour minimum is a whole-number int, while the matching StandProzent levels are
    /// doubles.
    /// </summary>
    public int TonerBlackLiefMindestproz { get; set; }

    public int TonerCyanLiefMindestproz { get; set; }

    public int TonerYellowLiefMindestproz { get; set; }

    public int TonerMagentaLiefMindestproz { get; set; }

    public string SNTonerKZusAdrID { get; set; }

    public string KorrAdrID { get; set; }

    /// <summary>
    /// Device and operation totals store Kosten, Umsatz, DB and DBProz as separate values. The
    /// class derives none of them from the others.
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
    /// The Period columns repeat the twelve totals above. UmsatzKostModify and
    /// UmsatzKostPeriodModify carry one timestamp for each of the two sets.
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

    public DateTime? UmsatzKostModify { get; set; }

    public DateTime? UmsatzKostPeriodModify { get; set; }

    public decimal SMVertrGeraetKostenTag { get; set; }

    public DateTime? SMVertrGeraetKostenFrom { get; set; }

    public DateTime? SMVertrGeraetKostenTo { get; set; }

    public string AlterIDfuerMappingMonitor { get; set; }

    public DateTime? AcvBerechnenAb { get; set; }

    public bool ExcludeMonitoring { get; set; }

    public string CsRcEquipmentID { get; set; }

    public bool CsRcEquipmentRegistered { get; set; }

    public string CsRcEquipmentERPID { get; set; }

    public DateTime? DatumZaehlAnfrage { get; set; }

    /// <summary>
    /// Navigation property for ArtID. Being virtual lets EF Core lazy-loading proxies override it
    /// when a context enables them; otherwise it stays null until loaded or assigned.
    /// </summary>
    public virtual ArtikelDb Artikel { get; set; }

    /// <summary>
    /// All four toner navigations are typed ArtikelDb like Artikel. They differ only by the ID
    /// column each is paired with by name.
    /// </summary>
    public virtual ArtikelDb Artikel_SNTonerBlackArtID { get; set; }

    public virtual ArtikelDb Artikel_SNTonerCyanArtID { get; set; }

    public virtual ArtikelDb Artikel_SNTonerYellowArtID { get; set; }

    public virtual ArtikelDb Artikel_SNTonerMagentaArtID { get; set; }

    /// <summary>
    /// Empty parameterless constructor. Strings, nullable values and navigations start null, and
    /// the other numbers and flags start at 0 or false.
    /// </summary>
    public SeriennummernDb ( )
    {
    }
}
