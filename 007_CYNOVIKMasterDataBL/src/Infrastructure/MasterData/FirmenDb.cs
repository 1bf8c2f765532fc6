/*
 * Holds one company row for Entity Framework Core: identifying and tax numbers, registered-office
 * and fiscal-domicile addresses, legal representative details, logo images, year-change settings
 * and a long run of FirmaID-prefixed strings. Three address navigations and one employee-graphic
 * navigation link it to other tables. The class has only auto-properties, so all defaults, checks
 * and mapping come from the code that uses it.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
/// <summary>
/// There is no ID property, so unlike the other master-data classes this type is not handled
/// through IEntityWithID; FirmaID is the identifying string it offers.
/// </summary>
public class FirmenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithUpdateCnt
{
	public string FirmaID { get; set; }
	public string FirmaIDKZ { get; set; }
	public string IOSPrjKode { get; set; }
	public string IOSKundenKode { get; set; }
	public string Bezeichnung { get; set; }
	public string Reihenfolge { get; set; }
	public string IDSequenz { get; set; }
	public string FirmaIDSequenzKZ { get; set; }
	public string AdrID1 { get; set; }
	public string AdrID2 { get; set; }
	public string AdrID3 { get; set; }
	/// <summary>
	/// Logo, LogoListen and LogoSymbol are byte arrays, so loading a whole entity reads the full
	/// images unless a query projects them out.
	/// </summary>
	public byte[] Logo { get; set; }
	public byte[] LogoListen { get; set; }
	public bool LogoListenDrucken { get; set; }
	public bool ZeitListenDrucken { get; set; }
	public bool VerschobenesJahr { get; set; }
	/// <summary>
	/// FristJahreswechsel and the other int settings hold 0 on a new instance, and VerschobenesJahr
	/// above starts false.
	/// </summary>
	public int FristJahreswechsel { get; set; }
	public DateTime? CreateDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? ModifyDate { get; set; }
	public long? UpdateCnt { get; set; }
	public string CreateUser { get; set; }
	public string UpdateUser { get; set; }
	/// <summary>
	/// Most FirmaID-prefixed properties from here on are strings, but FirmaIDGesellschaftskapital
	/// is a double and FirmaIDStatusLiquidierung and FirmaIDEinzigerGesellschafter are bools, so
	/// the prefix does not mark a key.
	/// </summary>
	public string FirmaIDSprachen { get; set; }
	public string FirmaIDAdressen { get; set; }
	public string FirmaIDBanken { get; set; }
	public string FirmaIDBankgruppen { get; set; }
	public string FirmaIDBilanzgruppierungen { get; set; }
	public string FirmaIDDokumenteGruppen { get; set; }
	public string FirmaIDDokumenteZustaende { get; set; }
	public string FirmaIDFraechter { get; set; }
	public string FirmaIDGefahrenklassen { get; set; }
	public string FirmaIDGrafikdefinitionen { get; set; }
	public string FirmaIDHersteller { get; set; }
	public string FirmaIDIntrastatgruppen { get; set; }
	public string FirmaIDKonten { get; set; }
	public string FirmaIDKunde { get; set; }
	public string FirmaIDLieferanten { get; set; }
	public string FirmaIDLandesbezeichnungen { get; set; }
	public string FirmaIDMwStKodes { get; set; }
	public string FirmaIDPreisSchluessel { get; set; }
	public string FirmaIDVersandarten { get; set; }
	public string FirmaIDVersandmittel { get; set; }
	public string FirmaIDWaehrungen { get; set; }
	public string FirmaIDZahlungsarten { get; set; }
	public string FirmaIDLieferbedingungen { get; set; }
	public string FirmaIDKostenarten { get; set; }
	public string FirmaIDZusatzkostentraeger { get; set; }
	public string ISONr { get; set; }
	public string MwStNr { get; set; }
	public string SteuerNr { get; set; }
	public int Rechtsform { get; set; }
	/// <summary>
	/// Nachname, Vorname, Geschlecht, Geburtsdatum and Geburtsort describe a natural person next to
	/// the company fields, and Geschlecht is an int with no enum here, so its allowed values are
	/// not checked in this class.
	/// </summary>
	public string Nachname { get; set; }
	public string Vorname { get; set; }
	public int Geschlecht { get; set; }
	public DateTime? Geburtsdatum { get; set; }
	public string Geburtsort { get; set; }
	public string Geburtsprovinz { get; set; }
	public string SteuersitzOrt { get; set; }
	public string SteuersitzProvinz { get; set; }
	public string SteuersitzStrasse { get; set; }
	public string SteuersitzPLZ { get; set; }
	public string FirmenBezeichnung { get; set; }
	public string RechtssitzOrt { get; set; }
	public string RechtssitzProvinz { get; set; }
	public string RechtssitzStrasse { get; set; }
	public string RechtssitzPLZ { get; set; }
	public string RechtsvertreterNachname { get; set; }
	public string RechtsvertreterVorname { get; set; }
	public string RechtsvertreterSteuerNr { get; set; }
	public string Telefon { get; set; }
	public string Telefax { get; set; }
	public string EMail { get; set; }
	public string MwstSumEinzahlungAbi { get; set; }
	public string MwstSumEinzahlungCab { get; set; }
	public int MwstLiqUnterschrFunktion { get; set; }
	public string MwstLiqUnterschrSteuerNr { get; set; }
	public string FirmaIDKostenebenen { get; set; }
	public string FirmaIDVerteilerschluessel { get; set; }
	public string FirmaIDVerteilerschluesselDet { get; set; }
	public string FirmaIDKontenKostenarten { get; set; }
	public string FirmaIDKontenKostenartenDet { get; set; }
	public string FirmaIDBriefe { get; set; }
	public string CodiceSia { get; set; }
	public bool BenutzerListenDrucken { get; set; }
	public string FirmaIDGarantieGruppen { get; set; }
	/// <summary>
	/// IsSlave is a plain bool and reads false on any new instance that does not set it.
	/// </summary>
	public bool IsSlave { get; set; }
	public string MwStLiqErklaererFunktion { get; set; }
	public string MwStLiqErklaererSteuerNr { get; set; }
	public string MwStLiqErklaererMwStNr { get; set; }
	public string CodiceAttivita { get; set; }
	public int CodiceEasyAzi { get; set; }
	public string INAILPosition { get; set; }
	public byte[] LogoSymbol { get; set; }
	public string SteuersitzGemeindeKode { get; set; }
	public DateTime? SteuersitzDatumAender { get; set; }
	public int FirmenGesellschForm { get; set; }
	public string RechtssitzGemeindeKode { get; set; }
	public DateTime? RechtssitzDatumAender { get; set; }
	public int RechtsvertrGeschlecht { get; set; }
	public DateTime? RechtsvertrGeburtsDatum { get; set; }
	public string RechtsvertrGeburtsOrt { get; set; }
	public string RechtsvertrGeburtsProv { get; set; }
	public string RechtsvertrOrt { get; set; }
	public string RechtsvertrProvinz { get; set; }
	public string RechtsvertrStrasse { get; set; }
	public string RechtsvertrPLZ { get; set; }
	public string RechtsvertrTelefon { get; set; }
	public int RechtsvertrArtKode { get; set; }
	public DateTime? RechtsvertrArtDatum { get; set; }
	/// <summary>
	/// LandesVersion is an int with no enum here; a new instance holds 0.
	/// </summary>
	public int LandesVersion { get; set; }
	public string RechtsVertrArtMwstNr { get; set; }
	public string RechtsvertrAuslKode { get; set; }
	public string RechtsvertrAuslStaat { get; set; }
	public string RechtsvertrAuslOrt { get; set; }
	public string RechtsvertrAuslStrasse { get; set; }
	public string AuslKode { get; set; }
	public string AuslStaat { get; set; }
	public string AuslNrIdent { get; set; }
	public int CodificaAttivita { get; set; }
	public string RegEinstID { get; set; }
	public string EmailPec { get; set; }
	public string SteuersitzHausnummer { get; set; }
	public string RechtssitzHausnummer { get; set; }
	public string RechtsvertrHausnummer { get; set; }
	public string RechtsvertrAuslHausnummer { get; set; }
	public string SEPACreditorID { get; set; }
	public string FirmaIDRegimeFiscale { get; set; }
	public string FirmaIDOrtRegisterHandelskamme { get; set; }
	public string FirmaIDNummerREA { get; set; }
	public double FirmaIDGesellschaftskapital { get; set; }
	public bool FirmaIDStatusLiquidierung { get; set; }
	public bool FirmaIDEinzigerGesellschafter { get; set; }
	public string CodiceSede { get; set; }
	public string FirmaRechtsvertrMitArbGrafID { get; set; }
	/// <summary>
	/// Inaktiv exists here without a Gesperrt date, and the class does not implement
	/// IEntityWithRadixInaktivGesperrt, so code working through that interface cannot reach this
	/// flag.
	/// </summary>
	public bool Inaktiv { get; set; }
	public string FirmaIDCodiceDestinario { get; set; }

	/// <summary>
	/// These navigations are virtual and stay null until loaded, so a set AdrID1, AdrID2 or AdrID3
	/// does not fill them by itself.
	/// </summary>
	public virtual AdressenDb Adressen_AdrID1 { get; set; }
	public virtual AdressenDb Adressen_AdrID2 { get; set; }
	public virtual AdressenDb Adressen_AdrID3 { get; set; }
	public virtual MitarbeiterGrafikenDb MitarbeiterGrafiken_FirmaRechtsvertrMitArbGrafID { get; set; }
}
