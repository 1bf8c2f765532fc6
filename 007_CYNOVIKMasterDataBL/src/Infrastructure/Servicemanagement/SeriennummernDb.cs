/*
 * Holds one row's worth of values as auto-properties with no logic, plus virtual navigation
 * properties typed as other *Db classes. Every member is read and written directly by whatever
 * code loads or saves the object. The class implements four interfaces from the JalraRo
 * EntityFrameworkCore library, so code written against those interfaces can handle it alongside
 * other entities that share them. Properties fall into three kinds: ID strings, typed values, and
 * navigations. Nothing inside the class links an ID string to its navigation, so the two can
 * disagree until something outside sets them.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    /// <summary>
    /// The class defines no explicit interface implementations, so any member these interfaces
    /// declare is satisfied by a public member below. Renaming or retyping a property such as ID or
    /// UpdateCnt can stop it compiling if an interface names that property.
    /// </summary>
    public class SeriennummernDb : IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        /// <summary>
        /// `= null!` assigns no value at runtime; it only tells the nullable checker not to warn.
        /// ID therefore reads as null on a freshly constructed instance until something assigns it,
        /// and the same holds for every string and navigation initialised this way below.
        /// </summary>
        public string ID { get; set; } = null!;
        public string FirmaID { get; set; } = null!;
        public string Seriennummer { get; set; } = null!;
        public string ArtID { get; set; } = null!;
        /// <summary>
        /// Declared string?, unlike most string properties here, so the compiler warns when it is
        /// dereferenced without a null check. The same applies to LiefID, KunID and the Lieferant,
        /// Hersteller and Kunde serial and remark fields.
        /// </summary>
        public string? ArtMatrixID { get; set; }
        public string? LiefID { get; set; }
        /// <summary>
        /// DateTime? properties are null when unset. The non-nullable numeric and bool properties
        /// instead start at 0 or false, so an unset value there cannot be told apart from a stored
        /// zero.
        /// </summary>
        public DateTime? Eingangsdatum { get; set; }
        /// <summary>
        /// Each of the three *GarGrpID strings (Lieferant, Hersteller, Kunde) sits beside a
        /// Start/Ende date pair for the same party and has a GarantieGruppen_ navigation below
        /// whose name ends in that ID.
        /// </summary>
        public string LieferantGarGrpID { get; set; } = null!;
        public DateTime? LieferantGarantieStart { get; set; }
        public DateTime? LieferantGarantieEnde { get; set; }
        public string? LieferantSeriennummer { get; set; }
        public string? LieferantBemerkung { get; set; }
        public DateTime? Herstelldatum { get; set; }
        public string HerstellerGarGrpID { get; set; } = null!;
        public DateTime? HerstellerGarantieStart { get; set; }
        public DateTime? HerstellerGarantieEnde { get; set; }
        public string? HerstellerSeriennummer { get; set; }
        public string? HerstellerBemerkung { get; set; }
        public string? KunID { get; set; }
        public DateTime? Ausgangsdatum { get; set; }
        public string KundeGarGrpID { get; set; } = null!;
        public DateTime? KundeGarantieStart { get; set; }
        public DateTime? KundeGarantieEnde { get; set; }
        public string? KundeBemerkung { get; set; }
        public string Bemerkung { get; set; } = null!;
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateCnt is long? and starts null, not 0. Under C# lifted operators, null + 1 is null,
        /// so code that increments it has to handle the null case first.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; } = null!;
        public string UpdateUser { get; set; } = null!;
        /// <summary>
        /// Money values here are decimal while quantities such as ArbSchMenge are double. Mixing
        /// the two in arithmetic needs an explicit cast, for example (decimal)ArbSchMenge *
        /// EingangsPreisHW.
        /// </summary>
        public decimal EingangsPreisHW { get; set; }
        public decimal AusgangsPreisHW { get; set; }
        public string ArbSchID { get; set; } = null!;
        public double ArbSchMenge { get; set; }
        public string BestBewID { get; set; } = null!;
        public double BestBewMenge { get; set; }
        public string KolloNrID { get; set; } = null!;
        public double KolloNrMenge { get; set; }
        public string KZusAdrID { get; set; } = null!;
        public string KontaktID { get; set; } = null!;
        public string InventarNummer { get; set; } = null!;
        public string Standort { get; set; } = null!;
        public string KontaktIDZaehler { get; set; } = null!;
        public string LiefIDServiceCenter { get; set; } = null!;
        public string VKRecGruppeID { get; set; } = null!;
        public bool Statistik { get; set; }
        public string NotizNextAktivitaet { get; set; } = null!;
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public string KunRechnTraegerID { get; set; } = null!;
        public string MassID { get; set; } = null!;
        public double PaketMenge { get; set; }
        public double? PaketBreitenmeter { get; set; }
        public double PaketStueck { get; set; }
        public string PaketMasse { get; set; } = null!;
        public DateTime? PaketDatum { get; set; }
        /// <summary>
        /// PaketUhrzeit is an int kept apart from the DateTime? PaketDatum, and nothing in the
        /// class combines the two.
        /// </summary>
        public int PaketUhrzeit { get; set; }
        public string MitArbID { get; set; } = null!;
        public string PrjID { get; set; } = null!;
        public bool Finanzierung { get; set; }
        public string BnkKtoID { get; set; } = null!;
        public string FinanzierungVertragNr { get; set; } = null!;
        public DateTime? FinanzierungVertragDatum { get; set; }
        public string WaehrID { get; set; } = null!;
        public decimal FinanzierungBetragOW { get; set; }
        public DateTime? FinanzierungVon { get; set; }
        public DateTime? FinanzierungBis { get; set; }
        public decimal FinanzierungRateOW { get; set; }
        /// <summary>
        /// FinanzierungRateMonate is a plain int count, while FinanzierungVon and FinanzierungBis
        /// are nullable dates. The class does not check that the count and the date range agree.
        /// </summary>
        public int FinanzierungRateMonate { get; set; }
        public string SNFinTrID { get; set; } = null!;
        public int Monitoring { get; set; }
        public string MonitoringVersion { get; set; } = null!;
        public DateTime? MonitoringErstesDatum { get; set; }
        public DateTime? MonitoringLetztesDatum { get; set; }
        public bool MonitoringAutoTonerlieferung { get; set; }
        public string MonitoringIPAdresse { get; set; } = null!;
        public string MonitoringHostname { get; set; } = null!;
        public string MonitoringFirmware { get; set; } = null!;
        public string MonitoringBemerkung { get; set; } = null!;
        /// <summary>
        /// The toner fields repeat one identical block for each of Black, Cyan, Yellow and Magenta:
        /// StandProzent, RestSeiten, SN…ArtID, Anzahl and Faelligkeit here, then ZukFaelligkeit,
        /// Berechnet, LiefAbDatum and LiefMindestproz further down. Code that picks a colour by
        /// property name has to list all four.
        /// </summary>
        public double TonerBlackStandProzent { get; set; }
        public int TonerBlackRestSeiten { get; set; }
        public string SNTonerBlackArtID { get; set; } = null!;
        public int TonerBlackAnzahl { get; set; }
        public DateTime? TonerBlackFaelligkeit { get; set; }
        public double TonerCyanStandProzent { get; set; }
        public int TonerCyanRestSeiten { get; set; }
        public string SNTonerCyanArtID { get; set; } = null!;
        public int TonerCyanAnzahl { get; set; }
        public DateTime? TonerCyanFaelligkeit { get; set; }
        public double TonerYellowStandProzent { get; set; }
        public int TonerYellowRestSeiten { get; set; }
        public string SNTonerYellowArtID { get; set; } = null!;
        public int TonerYellowAnzahl { get; set; }
        public DateTime? TonerYellowFaelligkeit { get; set; }
        public double TonerMagentaStandProzent { get; set; }
        public int TonerMagentaRestSeiten { get; set; }
        public string SNTonerMagentaArtID { get; set; } = null!;
        public int TonerMagentaAnzahl { get; set; }
        public DateTime? TonerMagentaFaelligkeit { get; set; }
        public DateTime? MonitoringStartdatum { get; set; }
        public string MonitoringNAVersion { get; set; } = null!;
        /// <summary>
        /// The Zuk dates follow the same Black, Cyan, Yellow, Magenta order as the Faelligkeit
        /// block above.
        /// </summary>
        public DateTime? TonerBlackZukFaelligkeit { get; set; }
        public DateTime? TonerCyanZukFaelligkeit { get; set; }
        public DateTime? TonerYellowZukFaelligkeit { get; set; }
        public DateTime? TonerMagentaZukFaelligkeit { get; set; }
        public bool Mif { get; set; }
        public string MonitoringBemWS { get; set; } = null!;
        public string Zeichnung { get; set; } = null!;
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
        /// LiefMindestproz is int while StandProzent is double. Comparing them converts the int to
        /// double implicitly, so 15 &lt; 14.5 evaluates as 15.0 &lt; 14.5, which is false.
        /// </summary>
        public int TonerBlackLiefMindestproz { get; set; }
        public int TonerCyanLiefMindestproz { get; set; }
        public int TonerYellowLiefMindestproz { get; set; }
        public int TonerMagentaLiefMindestproz { get; set; }
        public string SNTonerKZusAdrID { get; set; } = null!;
        public string KorrAdrID { get; set; } = null!;
        /// <summary>
        /// Each Kosten/Umsatz/DB group stores decimal amounts beside a double DBProz. The class
        /// does not derive any of them from the others, so each holds whatever was last assigned.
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
        /// The *Period set mirrors the field list above one-for-one. UmsatzKostModify and
        /// UmsatzKostPeriodModify are separate timestamps, one for each set.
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
        /// <summary>
        /// A per-day decimal amount with a nullable From/To range; the class does not enforce From
        /// &lt;= To.
        /// </summary>
        public decimal SMVertrGeraetKostenTag { get; set; }
        public DateTime? SMVertrGeraetKostenFrom { get; set; }
        public DateTime? SMVertrGeraetKostenTo { get; set; }
        public string AlterIDfuerMappingMonitor { get; set; } = null!;
        public DateTime? AcvBerechnenAb { get; set; }
        public bool ExcludeMonitoring { get; set; }
        public string CsRcEquipmentID { get; set; } = null!;
        public bool CsRcEquipmentRegistered { get; set; }
        public string CsRcEquipmentERPID { get; set; } = null!;
        public DateTime? DatumZaehlAnfrage { get; set; }
        public string SystemName { get; set; } = null!;

		// Navigation properties
		public virtual ArtikelDb Artikel { get; set; } = null!;
        /// <summary>
        /// Navigations are virtual so a derived proxy type can override them. Suffixed names end in
        /// the name of an ID property of this class, which tells apart navigations that reach the
        /// same type more than once: GarantieGruppenDb three times, ArtikelDb five times, and
        /// KontakteDb, KundenDb and KundenZusatzAdressenDb twice each.
        /// </summary>
        public virtual GarantieGruppenDb GarantieGruppen_LieferantGarGrpID { get; set; } = null!;
        public virtual GarantieGruppenDb GarantieGruppen_HerstellerGarGrpID { get; set; } = null!;
        /// <summary>
        /// `null!` only silences the compiler here. Kunden reads as null whenever it has not been
        /// loaded or assigned, so callers that may see such an instance must check it.
        /// </summary>
        public virtual KundenDb Kunden { get; set; } = null!;
        public virtual GarantieGruppenDb GarantieGruppen_KundeGarGrpID { get; set; } = null!;
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_KZusAdrID { get; set; } = null!;
        public virtual KontakteDb Kontakte { get; set; } = null!;
        public virtual KontakteDb Kontakte_KontaktIDZaehler { get; set; } = null!;
        public virtual KundenDb Kunden_KunRechnTraegerID { get; set; } = null!;
        public virtual MasseinheitenDb Masseinheiten { get; set; } = null!;
        public virtual MitarbeiterDb Mitarbeiter { get; set; } = null!;
        public virtual WaehrungenDb Waehrungen { get; set; } = null!;
        /// <summary>
        /// One ArtikelDb navigation per toner colour, in the same Black, Cyan, Yellow, Magenta
        /// order as the SN…ArtID fields.
        /// </summary>
        public virtual ArtikelDb Artikel_SNTonerBlackArtID { get; set; } = null!;
        public virtual ArtikelDb Artikel_SNTonerCyanArtID { get; set; } = null!;
        public virtual ArtikelDb Artikel_SNTonerYellowArtID { get; set; } = null!;
        public virtual ArtikelDb Artikel_SNTonerMagentaArtID { get; set; } = null!;
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_SNTonerKZusAdrID { get; set; } = null!;
    }
}
