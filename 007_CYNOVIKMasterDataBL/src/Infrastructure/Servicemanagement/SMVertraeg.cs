/*
 * Entity Framework Core entity classes for service contracts and three records tied to them:
 * classification links, per-contract counter-type price lines, and a status lookup. They hold data
 * only, with no methods, so any rule between fields has to be enforced by whatever code reads or
 * writes them. Each class ties to others in two ways: string ID properties hold the key values,
 * and virtual navigation properties hold the loaded objects. SMVertraegeDb is the hub. The
 * classification and counter-type classes each point back to it through SMVertrID and an
 * SMVertraege navigation, and it points to SMZustaendeDb through SMZustaende.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

#region Base

/// <summary>
/// Main contract row, holding identity, dates, billing, counter, rental, maintenance, margin and
/// free option fields side by side in one flat class. No property has an initializer, so a new
/// instance starts with every string and DateTime? null, every number 0 and every bool false. Code
/// that saves a fresh object without filling the ID fields it needs therefore writes nulls. The
/// interface list has to stay in step with the properties below, since the class only compiles
/// while it supplies whatever those interfaces declare.
/// </summary>
public class SMVertraegeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithBezeichnung123
{
#pragma warning disable CA1819 // Properties should not return arrays
    /// <summary>
    /// String key; under EF Core naming conventions a property called ID is taken as the primary
    /// key unless mapping configuration says otherwise.
    /// </summary>
    public string ID { get; set; }
    public string FirmaID { get; set; }
    /// <summary>
    /// Scalar key value whose loaded counterpart is the Register_SMVertrRegID navigation; the two
    /// can disagree in memory until the context fixes them up or saves.
    /// </summary>
    public string SMVertrRegID { get; set; }
    public string KJahr { get; set; }
    /// <summary>
    /// Nummer is a long while KJahr and NummerZusatz are strings, so code that builds a combined
    /// number must format each part itself.
    /// </summary>
    public long Nummer { get; set; }
    public string NummerZusatz { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public string Text { get; set; }
    /// <summary>
    /// Datum, GueltigBis and Faelligkeit are nullable, so null means no date is set. Nothing here
    /// keeps GueltigVon before GueltigBis.
    /// </summary>
    public DateTime? Datum { get; set; }
    public DateTime? GueltigBis { get; set; }
    public DateTime? Faelligkeit { get; set; }
    public bool Erledigt { get; set; }
    public string KunRechnTraegerID { get; set; }
    /// <summary>
    /// Stunden and StundenVerbraucht are plain doubles beside the StundenPaket flag, so a remaining
    /// balance such as 10 − 12.5 = −2.5 is not prevented at this level.
    /// </summary>
    public bool StundenPaket { get; set; }
    public double Stunden { get; set; }
    public double StundenVerbraucht { get; set; }
    public bool Einsatzpauschale { get; set; }
    public string EPKlaID { get; set; }
    public string MaterialSMFakArtID { get; set; }
    public string SMVertrVerantwMitArbID { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date rather than a bool: null is the unset state and any value
    /// carries a point in time.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    /// <summary>
    /// CreateDate through UpdateUser are the audit fields that the IEntityWithCreateUpdateModify
    /// and IEntityWithUpdateCnt interfaces group together.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// Nullable long, so a row that has never been counted reads null, not 0; compare with that in
    /// mind.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public DateTime? GueltigVon { get; set; }
    public string PriorID { get; set; }
    public bool EPStunden { get; set; }
    public bool UmbuchenStunden { get; set; }
    /// <summary>
    /// Amounts ending in HW are decimal here, while WertInHW and WertAbgebuchtInHW further down are
    /// double; moving values between them needs an explicit cast and can lose decimal precision.
    /// </summary>
    public decimal UmbuchenBetragHW { get; set; }
    public string ArtID { get; set; }
    public decimal WertHW { get; set; }
    public bool Vorschlagen { get; set; }
    public string PrjID { get; set; }
    /// <summary>
    /// Points at another row of this same class; the SMVertraege_PoolSMVertrID navigation holds the
    /// loaded object.
    /// </summary>
    public string PoolSMVertrID { get; set; }
    public string ZArtID { get; set; }
    public string WaehrID { get; set; }
    /// <summary>
    /// Kuendigungsfrist, Verlaengerung and the period fields are plain ints with no unit stored in
    /// the class, so the unit lives in the code that uses them.
    /// </summary>
    public int Kuendigungsfrist { get; set; }
    public bool AutoVerlaengerung { get; set; }
    public int Verlaengerung { get; set; }
    public DateTime? GekuendigtAm { get; set; }
    public string KuenGrID { get; set; }
    public int AbrechnPeriode { get; set; }
    public int AbrechnPeriode1 { get; set; }
    public int Typ { get; set; }
    public string LiefID { get; set; }
    public int VorausZahlung { get; set; }
    public string Snid { get; set; }
    public int ZaehlerAbrechnPeriode1 { get; set; }
    public int ZaehlerAbrechnPeriode { get; set; }
    public DateTime? AbrechnPeriode1Bis { get; set; }
    public int AbrechnKomp { get; set; }
    public DateTime? ZaehlerPeriode1Bis { get; set; }
    public int ZaehlerAbrechnKomp { get; set; }
    public string KundeVetrNr { get; set; }
    public int PreisErhoehAutom { get; set; }
    public double PreisErhoehProzent { get; set; }
    public DateTime? PreisErhoehAb { get; set; }
    public DateTime? PreisErhoehAb1 { get; set; }
    public int PreisErhoehPeriode { get; set; }
    public bool ServiceManagement { get; set; }
    public string KunID { get; set; }
    public string LiefRechnTragerID { get; set; }
    public string Rechnungsgruppe { get; set; }
    public int MwStBerechnung { get; set; }
    public int TypEURechnung { get; set; }
    public int KaLaufzeit { get; set; }
    public int KaAbschreibungsdauer { get; set; }
    public int KaAbrechnPeriode { get; set; }
    public int KaZAbrechnPeriode { get; set; }
    public double KaZinsen { get; set; }
    public decimal KaSpesenProRateHW { get; set; }
    public bool Ka { get; set; }
    public string SMVertrKaArtID { get; set; }
    public string StuID { get; set; }
    public string SMVertrKaMietArtID { get; set; }
    public string SMVertrKaPauschArtID { get; set; }
    public string SMVertrKaSpesProRateArtID { get; set; }
    public bool KaAngKomp { get; set; }
    public string SMVertrKaTextArtikelID { get; set; }
    public string KZusAdrID { get; set; }
    public int ArtPerioden { get; set; }
    public string EPKlaIDFeiertage { get; set; }
    public string EPKlaIDSamstag { get; set; }
    /// <summary>
    /// EPSonderzeitAb and EPSonderzeitBis are ints with no range check, so a start value greater
    /// than the end value can be stored.
    /// </summary>
    public int EPSonderzeitAb { get; set; }
    public int EPSonderzeitBis { get; set; }
    public string EPKlaIDSonderzeit { get; set; }
    public string ZArtIDZaehlAbrech { get; set; }
    public int ZaehlerAbrechnZusamm { get; set; }
    public int ZaehlerAbrechnNegativ { get; set; }
    public string VertrID { get; set; }
    public double KaFaktor { get; set; }
    public string AlterSMVertrID { get; set; }
    public string Standort { get; set; }
    public string CIG { get; set; }
    public string CUP { get; set; }
    public string KorrAdrID { get; set; }
    public string ZArtIDEinmalVerrechn { get; set; }
    public string BarcodeArchivierung { get; set; }
    public string TokenArchivierung { get; set; }
    public DateTime? ExportiertDatumZeit { get; set; }
    public DateTime? ArchiviertDatumZeit { get; set; }
    public bool ManuelleArchivierung { get; set; }
    public int Position { get; set; }
    public string AufID { get; set; }
    public string KoeID { get; set; }
    public string SMVertrArtIDBlack { get; set; }
    public string SMVertrArtIDYellow { get; set; }
    public string SMVertrArtIDCyan { get; set; }
    public string SMVertrArtIDMagenta { get; set; }
    public string BnkAltID { get; set; }
    public string BnkAltIDZaehlAbrech { get; set; }
    public string BnkAltIDEinmalVerrechn { get; set; }
    public int ZaehlerAbrechnAb { get; set; }
    public string RUP { get; set; }
    public string DEC { get; set; }
    public string KodeAusschr { get; set; }
    public string ArtIDAbrechnKompKun { get; set; }
    public string BnkGrpID { get; set; }
    public string SMVertrWartArtID { get; set; }
    public double WartPreis { get; set; }
    public double WartRabatt1 { get; set; }
    public double WartRabatt2 { get; set; }
    public double WartRabatt3 { get; set; }
    public double WartRabatt4 { get; set; }
    public double WartRabatt5 { get; set; }
    public int WartWarenrabatt { get; set; }
    public bool WartZeitenFakt { get; set; }
    public bool WartEinzelteileFakt { get; set; }
    public string SMVertrMitarbID4Tck { get; set; }
    public int MwstSplitPayment { get; set; }
    public double WartMenge { get; set; }
    public string CodiceDestinario { get; set; }
    public string MwStID { get; set; }
    public bool ZaehlerAbrechnUeMenge { get; set; }
    public DateTime? CIGGueltigBis { get; set; }
    public string VKTransportID { get; set; }
    public string ArtIDLiefSpes4LiefMat { get; set; }
    public string KunExporteurID { get; set; }
    public string LiefExporteurID { get; set; }
    /// <summary>
    /// Unlike PoolSMVertrID, AlterSMVertrID and SMVertrIDKonfiguration, this contract reference has
    /// no navigation property, so it can only be followed by querying with the ID.
    /// </summary>
    public string SMVertrID_verknuepft { get; set; }
    public string KunRechnTraegerID_Pauschale { get; set; }
    public string KZusAdrID_Pauschale { get; set; }
    public string KunRechnTraegerID_Zaehler { get; set; }
    public string KZusAdrID_Zaehler { get; set; }
    /// <summary>
    /// Kosten, Umsatz and DB amounts are decimal while their DBProz companions are double, and all
    /// are stored values; nothing here recomputes DB or DBProz when the cost or revenue fields
    /// change.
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
    public string SMVertrKontaktIDWartung { get; set; }
    public DateTime? VerwendungTckVon { get; set; }
    public DateTime? VerwendungTckBis { get; set; }
    /// <summary>
    /// The timestamps that sit beside the stored totals above and the Period totals.
    /// </summary>
    public DateTime? UmsatzKostModify { get; set; }
    public DateTime? UmsatzKostPeriodModify { get; set; }
    public int GueltigLaufzeit { get; set; }
    public string WartTechBeschr { get; set; }
    public bool EPZeitVonStundenPaket { get; set; }
    public bool Ma { get; set; }
    public string ArtIDSMVertrFaktText { get; set; }
    public bool ZeileDrucken { get; set; }
    public int AbrechnGruppieren { get; set; }
    public string ArtIDPeriodeFaktText { get; set; }
    public string ArtIDAbrechnKompVertr { get; set; }
    public string SMVertrSachbearbMitarbID { get; set; }
    public string RifAmministrazione { get; set; }
    public DateTime? ProtokollierungDatum { get; set; }
    public string ProtokollierungNummer { get; set; }
    public DateTime? KunAuftragDatum { get; set; }
    public string KunAuftragNummer { get; set; }
    public int SucheCodiceDestinario { get; set; }
    public int KaZinsBerechnungAuf { get; set; }
    public string SMZustandID { get; set; }
    public int MaschAnzahl { get; set; }
    public int MaschGeliefert { get; set; }
    public string SMVertrIDKonfiguration { get; set; }
    public string KunRechnTraegerID_FremdFinanz { get; set; }
    public string ArtIDSMVertrFaktText2 { get; set; }
    public string DokZustandID { get; set; }
    /// <summary>
    /// Double sibling of the decimal WertHW. The two are separate columns and are not kept equal by
    /// this class.
    /// </summary>
    public double WertInHW { get; set; }
    public double WertAbgebuchtInHW { get; set; }
    public double ProzZusRabattZeiten { get; set; }
    public double ProzZusRabattEP { get; set; }
    public string KunIdxImportVertrag { get; set; }
    public string LiefIdxImportVertrag { get; set; }
    public bool AbzugErsatzteile { get; set; }
    public double ProzZusRabErsatzteile { get; set; }
    public string KunRechnTraegerID_Leasing { get; set; }
    public string JahrKalID { get; set; }
    public string VKLfsID { get; set; }
    public string VKRecID { get; set; }
    public bool KlassManuellRegelnSM { get; set; }
    public bool KlassManuellSLA { get; set; }
    public int KaFaktorAbrechnPeriode { get; set; }
    public int KaFaktorStundung { get; set; }
    /// <summary>
    /// Ten generic slots each of bool, decimal, string and nullable date, forty in all; their
    /// meaning is not defined by this class.
    /// </summary>
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    public bool Option6 { get; set; }
    public bool Option7 { get; set; }
    public bool Option8 { get; set; }
    public bool Option9 { get; set; }
    public bool Option10 { get; set; }
    public decimal NumOption1 { get; set; }
    public decimal NumOption2 { get; set; }
    public decimal NumOption3 { get; set; }
    public decimal NumOption4 { get; set; }
    public decimal NumOption5 { get; set; }
    public decimal NumOption6 { get; set; }
    public decimal NumOption7 { get; set; }
    public decimal NumOption8 { get; set; }
    public decimal NumOption9 { get; set; }
    public decimal NumOption10 { get; set; }
    public string StrOption1 { get; set; }
    public string StrOption2 { get; set; }
    public string StrOption3 { get; set; }
    public string StrOption4 { get; set; }
    public string StrOption5 { get; set; }
    public string StrOption6 { get; set; }
    public string StrOption7 { get; set; }
    public string StrOption8 { get; set; }
    public string StrOption9 { get; set; }
    public string StrOption10 { get; set; }
    public DateTime? DatumOption1 { get; set; }
    public DateTime? DatumOption2 { get; set; }
    public DateTime? DatumOption3 { get; set; }
    public DateTime? DatumOption4 { get; set; }
    public DateTime? DatumOption5 { get; set; }
    public DateTime? DatumOption6 { get; set; }
    public DateTime? DatumOption7 { get; set; }
    public DateTime? DatumOption8 { get; set; }
    public DateTime? DatumOption9 { get; set; }
    public DateTime? DatumOption10 { get; set; }
    public decimal KaAbloeseBetrag { get; set; }
    public bool KaKeineAbloese { get; set; }
    public int KaArtMiete { get; set; }
    public string FaktSortierung { get; set; }
    public string VKRecGruppeID { get; set; }
    public string EKPreisSchlID { get; set; }
    public double KaArtAuschlagProz { get; set; }
    public double KaZaehlPreisProz { get; set; }
    #region Navigation properties

    /// <summary>
    /// Navigations are virtual, which EF Core lazy-loading or change-tracking proxies need in order
    /// to override them. Without such proxies a navigation stays null until the related row is
    /// loaded into the context, for example with Include. The text after the underscore matches a
    /// scalar ID property of this class.
    /// </summary>
    public virtual RegisterDb Register_SMVertrRegID { get; set; }

    /// <summary>
    /// KundenDb is reached through seven navigations in this class. When one type is referenced
    /// more than once, EF Core cannot pair navigations with foreign keys by convention, so each
    /// pairing has to be configured explicitly.
    /// </summary>
    public virtual KundenDb Kunden_KunRechnTraegerID { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen_EPKlaID { get; set; }

    public virtual SMFakturierArtenDb SMFakturierArten_MaterialSMFakArtID { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_SMVertrVerantwMitArbID { get; set; }

    /// <summary>
    /// Prioritaeten, Waehrungen, KuendigungsGruende, Seriennummern, Kunden and SMZustaende carry no
    /// underscore suffix, so their names alone do not say which ID property each one uses.
    /// </summary>
    public virtual PrioritaetenDb Prioritaeten { get; set; }

    /// <summary>
    /// One of three self-references, alongside SMVertraege_AlterSMVertrID and
    /// SMVertraege_SMVertrIDKonfiguration. Loading them recursively walks from contract to
    /// contract, and a chain that loops back leads to the same object again.
    /// </summary>
    public virtual SMVertraegeDb SMVertraege_PoolSMVertrID { get; set; }

    public virtual WaehrungenDb Waehrungen { get; set; }

    public virtual KuendigungsGruendeDb KuendigungsGruende { get; set; }

    public virtual SeriennummernDb Seriennummern { get; set; }

    public virtual KundenDb Kunden { get; set; }

    /// <summary>
    /// ArtikelDb appears under many navigations, so the same article can be referenced by several
    /// roles on one contract, and each role needs its own relationship mapping.
    /// </summary>
    public virtual ArtikelDb Artikel_SMVertrKaArtID { get; set; }

    public virtual ArtikelDb Artikel_SMVertrKaMietArtID { get; set; }

    public virtual ArtikelDb Artikel_SMVertrKaPauschArtID { get; set; }

    public virtual ArtikelDb Artikel_SMVertrKaSpesProRateArtID { get; set; }

    public virtual ArtikelDb Artikel_SMVertrKaTextArtikelID { get; set; }

    public virtual KundenZusatzAdressenDb KundenZusatzAdressen_KZusAdrID { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen_EPKlaIDFeiertage { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen_EPKlaIDSamstag { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen_EPKlaIDSonderzeit { get; set; }

    public virtual SMVertraegeDb SMVertraege_AlterSMVertrID { get; set; }

    public virtual ArtikelDb Artikel_SMVertrArtIDBlack { get; set; }

    public virtual ArtikelDb Artikel_SMVertrArtIDYellow { get; set; }

    public virtual ArtikelDb Artikel_SMVertrArtIDCyan { get; set; }

    public virtual ArtikelDb Artikel_SMVertrArtIDMagenta { get; set; }

    public virtual ArtikelDb Artikel_ArtIDAbrechnKompKun { get; set; }

    public virtual ArtikelDb Artikel_SMVertrWartArtID { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_SMVertrMitarbID4Tck { get; set; }

    public virtual ArtikelDb Artikel_ArtIDLiefSpes4LiefMat { get; set; }

    public virtual KundenDb Kunden_KunRechnTraegerID_Pauschale { get; set; }

    public virtual KundenZusatzAdressenDb KundenZusatzAdressen_KZusAdrID_Pauschale { get; set; }

    public virtual KundenDb Kunden_KunRechnTraegerID_Zaehler { get; set; }

    public virtual KundenZusatzAdressenDb KundenZusatzAdressen_KZusAdrID_Zaehler { get; set; }

    public virtual KontakteDb Kontakte_SMVertrKontaktIDWartung { get; set; }

    public virtual ArtikelDb Artikel_ArtIDSMVertrFaktText { get; set; }

    public virtual ArtikelDb Artikel_ArtIDPeriodeFaktText { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_SMVertrSachbearbMitarbID { get; set; }

    public virtual SMZustaendeDb SMZustaende { get; set; }

    public virtual SMVertraegeDb SMVertraege_SMVertrIDKonfiguration { get; set; }

    public virtual KundenDb Kunden_KunRechnTraegerID_FremdFinanz { get; set; }

    public virtual ArtikelDb Artikel_ArtIDSMVertrFaktText2 { get; set; }

    public virtual KundenDb Kunden_KunIdxImportVertrag { get; set; }

    public virtual KundenDb Kunden_KunRechnTraegerID_Leasing { get; set; }

    #endregion
#pragma warning restore CA1819 // Properties should not return arrays
}

/// <summary>
/// Link row between one contract (SMVertrID) and one classification (KlaID). Nothing in the class
/// stops two rows from holding the same pair. A contract can have any number of these rows.
/// </summary>
public class SMVertraegeKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
#pragma warning disable CA1819 // Properties should not return arrays
    public string ID { get; set; }
    public string SMVertrID { get; set; }
    public string KlaID { get; set; }
    public string FirmaID { get; set; }
    /// <summary>
    /// Integer ordering value among a contract's rows; the class does not keep the values unique or
    /// gap-free.
    /// </summary>
    public int Folge { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    #region Navigation properties

    /// <summary>
    /// Loaded counterparts of SMVertrID and KlaID; assigning one without the matching ID leaves the
    /// two out of step until EF Core fixes them up.
    /// </summary>
    public virtual SMVertraegeDb SMVertraege { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen { get; set; }

    #endregion
#pragma warning restore CA1819 // Properties should not return arrays
}

/// <summary>
/// Per-contract counter-type line holding price, discounts, included and minimum quantities,
/// commissions, purchase price settings and price-increase history. It belongs to a contract
/// through SMVertrID and is ordered there by Position.
/// </summary>
public class SMVertraegeZaehlerTypenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
#pragma warning disable CA1819 // Properties should not return arrays
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string SMVertrID { get; set; }
    public int Position { get; set; }
    public string ZaehlTypID { get; set; }
    public string ArtID { get; set; }
    /// <summary>
    /// PreisEinheit and PreisOW are stored separately, so any per-unit price has to be derived by
    /// the caller, for example PreisOW 12.50 over PreisEinheit 1000.
    /// </summary>
    public int PreisEinheit { get; set; }
    public decimal PreisOW { get; set; }
    /// <summary>
    /// Five independent discount percentages as doubles. How they combine, whether added or
    /// chained, is not decided by this class.
    /// </summary>
    public double ZeilenRabatt1 { get; set; }
    public double ZeilenRabatt2 { get; set; }
    public double ZeilenRabatt3 { get; set; }
    public double ZeilenRabatt4 { get; set; }
    public double ZeilenRabatt5 { get; set; }
    public double InklusiveMenge { get; set; }
    public double MindestMenge { get; set; }
    public string MassID { get; set; }
    /// <summary>
    /// VertrID with ProvisionsListe, ProvisionProzent, ProvisionProzentGV and ProvisionAbsOW form
    /// one commission set. VertrID2 through ProvisionAbsOW2 form a second set with the same layout,
    /// so a change to one set's type should be mirrored in the other.
    /// </summary>
    public string VertrID { get; set; }
    public int ProvisionsListe { get; set; }
    public double ProvisionProzent { get; set; }
    public double ProvisionProzentGV { get; set; }
    public decimal ProvisionAbsOW { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public double PreisRundung { get; set; }
    public int SMVertZTPreisErhoehAutom { get; set; }
    public double SMVertZTPreisErhoehProzent { get; set; }
    /// <summary>
    /// DeckungVon and DeckungBis form a range that the class does not check, so Von above Bis can
    /// be stored.
    /// </summary>
    public double DeckungVon { get; set; }
    public double DeckungBis { get; set; }
    public decimal GutschriftPreisOW { get; set; }
    public double GutschriftMaxMenge { get; set; }
    public string ArtIDZusamm { get; set; }
    public string VerrechnungArtID { get; set; }
    public double AbZaehlerStand { get; set; }
    /// <summary>
    /// Inaktiv marks the line without removing it; queries that should see only live lines must
    /// filter on it.
    /// </summary>
    public bool Inaktiv { get; set; }
    public decimal EKPreisHW { get; set; }
    public int EKPreisSuche { get; set; }
    public int EKPreisProzTyp { get; set; }
    public double EKPreisProzent { get; set; }
    public decimal EKPreisAbsAufHW { get; set; }
    public int EKPreisAnwendung { get; set; }
    public string EKPreisBemerkung { get; set; }
    public string VertrID2 { get; set; }
    public int ProvisionsListe2 { get; set; }
    public double ProvisionProzent2 { get; set; }
    public double ProvisionProzentGV2 { get; set; }
    public decimal ProvisionAbsOW2 { get; set; }
    /// <summary>
    /// PreisVorErhoehOW, PreisEinhVorErhoeh and PreisErhoehDatum store the price, price unit and
    /// date from before an increase, beside the current PreisOW and PreisEinheit.
    /// </summary>
    public decimal PreisVorErhoehOW { get; set; }
    public decimal PreisEinhVorErhoeh { get; set; }
    public DateTime? PreisErhoehDatum { get; set; }
    public bool DruckenBeiZusFass { get; set; }
    public string FaktText { get; set; }
    /// <summary>
    /// A pool line reference with no navigation property, unlike the PoolSMVertrID relation on
    /// SMVertraegeDb.
    /// </summary>
    public string PoolSMVertrZTID { get; set; }
    public bool PreisProMasch { get; set; }
    public string KoaID { get; set; }
    public string KoeID { get; set; }
    public string ZktrID { get; set; }
    #region Navigation properties

    /// <summary>
    /// Artikel pairs with ArtID, and Artikel_ArtIDZusamm and Artikel_VerrechnungArtID pair with
    /// their suffixed IDs. All three target ArtikelDb, so each needs explicit relationship
    /// configuration.
    /// </summary>
    public virtual SMVertraegeDb SMVertraege { get; set; }

    public virtual ZaehlerTypenDb ZaehlerTypen { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    public virtual MasseinheitenDb Masseinheiten { get; set; }

    public virtual ArtikelDb Artikel_ArtIDZusamm { get; set; }

    public virtual ArtikelDb Artikel_VerrechnungArtID { get; set; }

    #endregion
#pragma warning restore CA1819 // Properties should not return arrays
}

/// <summary>
/// Status lookup row that contracts reference through SMZustandID and the SMZustande navigation. It
/// has no navigations of its own, so it can be loaded without pulling in contracts.
/// </summary>
public class SMZustaendeDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
#pragma warning disable CA1819 // Properties should not return arrays
    public string ID { get; set; }
    public string FirmaID { get; set; }
    /// <summary>
    /// Kode sits beside the string ID; uniqueness of Kode is not enforced by this class.
    /// </summary>
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    /// <summary>
    /// Status, Folge and Farbe are plain ints whose allowed values are not restricted here.
    /// </summary>
    public int Status { get; set; }
    public int Folge { get; set; }
    public int Farbe { get; set; }
    public bool Ticket { get; set; }
    public bool Aktivitaet { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt, a nullable date, and Inaktiv, a bool, together supply the fields implied by
    /// IEntityWithRadixInaktivGesperrt. They are independent, so a row can be both blocked and
    /// inactive.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string OutlookKatTxt { get; set; }
    public int OutlookKatFarbe { get; set; }
    /// <summary>
    /// Five independent bools with no rule between them in this class, so any combination can be
    /// saved.
    /// </summary>
    public bool IgnoreCRT { get; set; }
    public bool IgnoreCDT { get; set; }
    public bool IgnoreCST { get; set; }
    public bool Vertrag { get; set; }
    public bool EndeCRT { get; set; }
#pragma warning restore CA1819 // Properties should not return arrays
}

#endregion
