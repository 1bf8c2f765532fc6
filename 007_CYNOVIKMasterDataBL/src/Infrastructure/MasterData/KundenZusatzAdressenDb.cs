/*
 * Holds one EF Core row of extra settings for a customer at one address: KunID and AdrID sit
 * beside the Kunden and Adressen navigations. The rest of the row is a long run of codes, flags,
 * texts, amounts and string IDs of other master-data rows, and most of those IDs have a virtual
 * navigation at the end of the class. Several targets are referenced more than once: VertreterDb
 * five times, KlassifizierungenDb four times and LieferbedingungenDb three times. The class holds
 * data only and has no logic of its own.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

/// <summary>
/// There is no constructor or validation, so every property starts at its type's default. Strings
/// and nullable dates start as null, numbers as 0 and flags as false.
/// </summary>
public class KundenZusatzAdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public int Typ { get; set; }
    public bool Vorschlag { get; set; }
    public string KunID { get; set; }
    public string AdrID { get; set; }
    public string Suchbegriff { get; set; }
    public string MwStID { get; set; }
    public string WaehrID { get; set; }
    public string ZartID { get; set; }
    /// <summary>
    /// The two ZahlStop groups are plain strings with no navigation, so the model neither checks
    /// their format nor ties them to another row.
    /// </summary>
    public string ZahlStop1Von { get; set; }
    public string ZahlStop1Bis { get; set; }
    public string ZahlStop1Ziel { get; set; }
    public string ZahlStop2Von { get; set; }
    public string ZahlStop2Bis { get; set; }
    public string ZahlStop2Ziel { get; set; }
    public string PreisSchlID { get; set; }
    public bool RabatteAnzeigen { get; set; }
    public string VersArtID { get; set; }
    public string VersMittelID { get; set; }
    public string FraID { get; set; }
    public string VertrID { get; set; }
    public int BesuchsZyklus { get; set; }
    public string LiefBedID { get; set; }
    /// <summary>
    /// LiefBedWert is a decimal, while the KM and FahrtZeit counts are whole numbers. The same trio
    /// appears again further down with the suffixes 2 and 3.
    /// </summary>
    public decimal LiefBedWert { get; set; }
    public int LiefBedAnzahlKM { get; set; }
    public int LiefBedAnzahlFahrtZeit { get; set; }
    public decimal VerpackSpesen { get; set; }
    public string VerpackArt { get; set; }
    public bool SpesenBerech { get; set; }
    public int SammelRechn { get; set; }
    public int FakturierPeriode { get; set; }
    public int DokVorschlag { get; set; }
    public int PreisDruckLfs { get; set; }
    public int PreisInklusive { get; set; }
    public int Restposten { get; set; }
    public int NichtLieferbar { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date rather than a flag: it is either null or a set date. Inaktiv is
    /// a separate bool.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is nullable here, so a freshly created entity carries null, not 0, until something
    /// assigns it.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// The five RechnungsRabatt values are double, unlike the decimal amounts, so arithmetic on
    /// them follows binary floating-point rounding. They cannot be mixed with decimal values
    /// without an explicit cast.
    /// </summary>
    public double RechnungsRabatt1 { get; set; }
    public double RechnungsRabatt2 { get; set; }
    public double RechnungsRabatt3 { get; set; }
    public double RechnungsRabatt4 { get; set; }
    public double RechnungsRabatt5 { get; set; }
    public string PreisListeKlaID { get; set; }
    public string EPKlaID { get; set; }
    public string ZoneKlaID { get; set; }
    /// <summary>
    /// VertrID2 to VertrID5 each have their own navigation, Vertreter_VertrID2 to
    /// Vertreter_VertrID5, and Vertr2Label to Vertr5Label follow them by name. VertrID and
    /// VertrLabel form the unsuffixed first set.
    /// </summary>
    public string VertrID2 { get; set; }
    public string VertrID3 { get; set; }
    public string VertrID4 { get; set; }
    public string VertrID5 { get; set; }
    public string VertrLabel { get; set; }
    public string Vertr2Label { get; set; }
    public string Vertr3Label { get; set; }
    public string Vertr4Label { get; set; }
    public string Vertr5Label { get; set; }
    /// <summary>
    /// LiefBedID2 has its own navigation, Lieferbedingungen_LiefBedID2, separate from the
    /// unsuffixed Lieferbedingungen.
    /// </summary>
    public string LiefBedID2 { get; set; }
    public decimal LiefBedWert2 { get; set; }
    public int LiefBedAnzahlKM2 { get; set; }
    public int LiefBedAnzahlFahrtZeit2 { get; set; }
    public int EVAn { get; set; }
    public bool EVRechnung { get; set; }
    /// <summary>
    /// Each EV flag has its own e-mail string. Nothing in the class ties a flag to its address, so
    /// any combination can be stored.
    /// </summary>
    public string EVRechnungEMail { get; set; }
    public bool EVMahnung { get; set; }
    public string EVMahnungEMail { get; set; }
    public bool EnPhysPerson { get; set; }
    public string EnNachname { get; set; }
    public string EnVorname { get; set; }
    public int EnGeschlecht { get; set; }
    /// <summary>
    /// EnGeburtsdatum and the other En dates are nullable, while the En int codes default to 0 when
    /// unset.
    /// </summary>
    public DateTime? EnGeburtsdatum { get; set; }
    public string EnGeburtsort { get; set; }
    public string EnGeburtsprovinz { get; set; }
    public int EnInhaberTyp { get; set; }
    public DateTime? EnDatumBeginn { get; set; }
    public DateTime? EnDatumEnde { get; set; }
    public int EnNutzungsTyp { get; set; }
    public string EnKatastral { get; set; }
    public string EnKatastralKode { get; set; }
    public int EnAnschlussTyp { get; set; }
    public string EnSektion { get; set; }
    public int EnParzelleArt { get; set; }
    public int EnFehlKatasterDaten { get; set; }
    public string TPLKlaID { get; set; }
    public string EnBlattAN { get; set; }
    public string EnParzelleAN { get; set; }
    public string EnParzelleErweitAN { get; set; }
    public string EnParzelleSubAN { get; set; }
    public int KZusMwStBerechnung { get; set; }
    public int Teuerungszuschlag { get; set; }
    /// <summary>
    /// Banken is the only banking navigation. BnkGrpID, Kontonummer, KontonummerCIN and IBAN are
    /// plain strings with no format check in this class.
    /// </summary>
    public string BnkGrpID { get; set; }
    public string BankID { get; set; }
    public string CodiceSia { get; set; }
    public string Kontonummer { get; set; }
    public string KontonummerCIN { get; set; }
    public string IBAN { get; set; }
    public bool EVLieferAvis { get; set; }
    public string EVLieferAvisEMail { get; set; }
    public DateTime? EnDatumAender { get; set; }
    public string MandatNummer { get; set; }
    public DateTime? MandatDatum { get; set; }
    public bool Mandat1Export { get; set; }
    public string VertrBesuchsZeiten { get; set; }
    public string AnlieferZeiten { get; set; }
    public string OeffnungsZeiten { get; set; }
    public string CodiceDestinario { get; set; }
    public string RifAmministrazione { get; set; }
    public string KZusCodiceDestinario { get; set; }
    public bool EVRechnungUeberPEC { get; set; }
    public string CIG { get; set; }
    public string CUP { get; set; }
    public int FatturaPACausale { get; set; }
    public string BenID { get; set; }
    /// <summary>
    /// There are seven independent weekday flags, and any combination can be stored, including
    /// none.
    /// </summary>
    public bool LiefBedMontag { get; set; }
    public bool LiefBedDienstag { get; set; }
    public bool LiefBedMittwoch { get; set; }
    public bool LiefBedDonnerstag { get; set; }
    public bool LiefBedFreitag { get; set; }
    public bool LiefBedSamstag { get; set; }
    public bool LiefBedSonntag { get; set; }
    /// <summary>
    /// The alternative delivery reference has its own navigation,
    /// Lieferbedingungen_LiefBedIDAlternativ. There is no LiefBedID3 column, even though a third
    /// Wert/KM/FahrtZeit set follows.
    /// </summary>
    public string LiefBedIDAlternativ { get; set; }
    public decimal LiefBedWert3 { get; set; }
    public int LiefBedAnzahlKM3 { get; set; }
    public int LiefBedAnzahlFahrtZeit3 { get; set; }
    public int KZusStGrpBehandlung { get; set; }
    public string StgrpID { get; set; }
    public string CodiceDestinarioB2B { get; set; }
    public string CodiceDestinarioB2BPec { get; set; }
    /// <summary>
    /// The navigations are virtual so that EF Core proxies, when enabled, can override them.
    /// Otherwise they stay null unless loaded with Include or set by code.
    /// </summary>
    public virtual KundenDb Kunden { get; set; }
    public virtual AdressenDb Adressen { get; set; }
    public virtual MwStKodesDb MwStKodes { get; set; }
    public virtual WaehrungenDb Waehrungen { get; set; }
    public virtual ZahlungsartenDb Zahlungsarten { get; set; }
    public virtual PreisSchluesselDb PreisSchluessel { get; set; }
    public virtual VersandartenDb Versandarten { get; set; }
    public virtual VersandmittelDb Versandmittel { get; set; }
    public virtual FraechterDb Fraechter { get; set; }
    public virtual VertreterDb Vertreter { get; set; }
    public virtual LieferbedingungenDb Lieferbedingungen { get; set; }
    /// <summary>
    /// Four navigations target KlassifizierungenDb and are told apart by the ID column named in
    /// their suffix. EF Core cannot pair several relations to one target type by convention, so
    /// each must be configured explicitly.
    /// </summary>
    public virtual KlassifizierungenDb Klassifizierungen_PreisListeKlaID { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen_EPKlaID { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen_ZoneKlaID { get; set; }
    public virtual VertreterDb Vertreter_VertrID2 { get; set; }
    public virtual VertreterDb Vertreter_VertrID3 { get; set; }
    public virtual VertreterDb Vertreter_VertrID4 { get; set; }
    public virtual VertreterDb Vertreter_VertrID5 { get; set; }
    public virtual LieferbedingungenDb Lieferbedingungen_LiefBedID2 { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen_TPLKlaID { get; set; }
    public virtual BankenDb Banken { get; set; }
    public virtual LieferbedingungenDb Lieferbedingungen_LiefBedIDAlternativ { get; set; }
    public virtual SteuergruppenDb Steuergruppen_StgrpID { get; set; }
}
