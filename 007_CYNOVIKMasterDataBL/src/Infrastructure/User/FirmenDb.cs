/*
 * Maps table T00000001 for Entity Framework Core as one wide row of string, date, flag, number and
 * binary columns, including a long series of FirmaID* strings. Unlike the other entities in these
 * files, it has no ID property and does not declare IEntityWithID. Its key therefore cannot come
 * from naming convention and must come from the configuration applied in UserContext. The
 * non-nullable bool, int and double properties need non-null columns, while the DateTime? and
 * string properties accept NULL.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

[Table("T00000001")]
public class FirmenDb : IEntityWithFirmaID, IEntityWithCreateUpdateModify, IEntityWithUpdateCnt
{
    /// <summary>
    /// The names cross over: property FirmaID reads column FirmaIDKZ, while property FirmaIDKZ
    /// below reads column IDFirmaKZ. When renaming either one, keep the Column attributes in step,
    /// or queries will filter on the other column.
    /// </summary>
    [Column("FirmaIDKZ")] public string FirmaID { get; set; }
    [Column("IDFirmaKZ")] public string FirmaIDKZ { get; set; }
    [Column("IOSPrjKode")] public string IOSPrjKode { get; set; }
    [Column("IOSKundenKode")] public string IOSKundenKode { get; set; }
    [Column("Bezeichnung")] public string Bezeichnung { get; set; }
    [Column("Reihenfolge")] public string Reihenfolge { get; set; }
    [Column("IDSequenz")] public string IDSequenz { get; set; }
    [Column("FirmaIDSequenzKZ")] public string FirmaIDSequenzKZ { get; set; }
    /// <summary>
    /// AdrID1 to AdrID3 are plain string columns with no navigation properties, so any related rows
    /// must be fetched by a separate query.
    /// </summary>
    [Column("AdrIDKZ1")] public string AdrID1 { get; set; }
    [Column("AdrIDKZ2")] public string AdrID2 { get; set; }
    [Column("AdrIDKZ3")] public string AdrID3 { get; set; }
    /// <summary>
    /// Binary columns are loaded as whole byte arrays, so every tracked FirmenDb holds Logo,
    /// LogoListen and LogoSymbol in memory. Projecting only the needed columns with Select avoids
    /// loading them.
    /// </summary>
    [Column("Logo")] public byte[] Logo { get; set; }
    [Column("LogoListen")] public byte[] LogoListen { get; set; }
    /// <summary>
    /// Non-nullable bools start as false on a new entity and fail materialization if the column
    /// holds NULL. The same applies to the int columns below, such as FristJahreswechsel.
    /// </summary>
    [Column("LogoListenDrucken")] public bool LogoListenDrucken { get; set; }
    [Column("ZeitListenDrucken")] public bool ZeitListenDrucken { get; set; }
    [Column("VerschobenesJahr")] public bool VerschobenesJahr { get; set; }
    [Column("FristJahreswechsel")] public int FristJahreswechsel { get; set; }
    /// <summary>
    /// The same six nullable audit properties appear on each entity class in these files, so
    /// missing audit values never block loading a row.
    /// </summary>
    [Column("CreateDate")] public DateTime? CreateDate { get; set; }
    [Column("UpdateDate")] public DateTime? UpdateDate { get; set; }
    [Column("ModifyDate")] public DateTime? ModifyDate { get; set; }
    [Column("UpdateCnt")] public long? UpdateCnt { get; set; }
    [Column("CreateUser")] public string CreateUser { get; set; }
    [Column("UpdateUser")] public string UpdateUser { get; set; }
    /// <summary>
    /// FirmaIDSprachen through FirmaIDZusatzkostentraeger each hold one string, mapped to a column
    /// of the same name. They are plain values with no navigations, so EF neither checks nor loads
    /// whatever they refer to.
    /// </summary>
    [Column("FirmaIDSprachen")] public string FirmaIDSprachen { get; set; }
    [Column("FirmaIDAdressen")] public string FirmaIDAdressen { get; set; }
    [Column("FirmaIDBanken")] public string FirmaIDBanken { get; set; }
    [Column("FirmaIDBankgruppen")] public string FirmaIDBankgruppen { get; set; }
    [Column("FirmaIDBilanzgruppierungen")] public string FirmaIDBilanzgruppierungen { get; set; }
    [Column("FirmaIDDokumenteGruppen")] public string FirmaIDDokumenteGruppen { get; set; }
    [Column("FirmaIDDokumenteZustaende")] public string FirmaIDDokumenteZustaende { get; set; }
    [Column("FirmaIDFraechter")] public string FirmaIDFraechter { get; set; }
    [Column("FirmaIDGefahrenklassen")] public string FirmaIDGefahrenklassen { get; set; }
    [Column("FirmaIDGrafikdefinitionen")] public string FirmaIDGrafikdefinitionen { get; set; }
    [Column("FirmaIDHersteller")] public string FirmaIDHersteller { get; set; }
    [Column("FirmaIDIntrastatgruppen")] public string FirmaIDIntrastatgruppen { get; set; }
    [Column("FirmaIDKonten")] public string FirmaIDKonten { get; set; }
    [Column("FirmaIDKunde")] public string FirmaIDKunde { get; set; }
    [Column("FirmaIDLieferanten")] public string FirmaIDLieferanten { get; set; }
    [Column("FirmaIDLandesbezeichnungen")] public string FirmaIDLandesbezeichnungen { get; set; }
    [Column("FirmaIDMwStKodes")] public string FirmaIDMwStKodes { get; set; }
    [Column("FirmaIDPreisSchluessel")] public string FirmaIDPreisSchluessel { get; set; }
    [Column("FirmaIDVersandarten")] public string FirmaIDVersandarten { get; set; }
    [Column("FirmaIDVersandmittel")] public string FirmaIDVersandmittel { get; set; }
    [Column("FirmaIDWaehrungen")] public string FirmaIDWaehrungen { get; set; }
    [Column("FirmaIDZahlungsarten")] public string FirmaIDZahlungsarten { get; set; }
    [Column("FirmaIDLieferbedingungen")] public string FirmaIDLieferbedingungen { get; set; }
    [Column("FirmaIDKostenarten")] public string FirmaIDKostenarten { get; set; }
    [Column("FirmaIDZusatzkostentraeger")] public string FirmaIDZusatzkostentraeger { get; set; }
    /// <summary>
    /// These are stored as strings, so any leading zeros or letters survive the round trip
    /// unchanged.
    /// </summary>
    [Column("ISONr")] public string ISONr { get; set; }
    [Column("MwStNr")] public string MwStNr { get; set; }
    [Column("SteuerNr")] public string SteuerNr { get; set; }
    /// <summary>
    /// Rechtsform and Geschlecht are int codes whose meaning is not defined in this class. A new
    /// entity gets 0 for both.
    /// </summary>
    [Column("Rechtsform")] public int Rechtsform { get; set; }
    [Column("Nachname")] public string Nachname { get; set; }
    [Column("Vorname")] public string Vorname { get; set; }
    [Column("Geschlecht")] public int Geschlecht { get; set; }
    /// <summary>
    /// Dates stay nullable, unlike the int and bool columns, so an unknown date is stored as NULL
    /// rather than as a default value.
    /// </summary>
    [Column("Geburtsdatum")] public DateTime? Geburtsdatum { get; set; }
    [Column("Geburtsort")] public string Geburtsort { get; set; }
    [Column("Geburtsprovinz")] public string Geburtsprovinz { get; set; }
    [Column("SteuersitzOrt")] public string SteuersitzOrt { get; set; }
    [Column("SteuersitzProvinz")] public string SteuersitzProvinz { get; set; }
    [Column("SteuersitzStrasse")] public string SteuersitzStrasse { get; set; }
    [Column("SteuersitzPLZ")] public string SteuersitzPLZ { get; set; }
    [Column("FirmenBezeichnung")] public string FirmenBezeichnung { get; set; }
    [Column("RechtssitzOrt")] public string RechtssitzOrt { get; set; }
    [Column("RechtssitzProvinz")] public string RechtssitzProvinz { get; set; }
    [Column("RechtssitzStrasse")] public string RechtssitzStrasse { get; set; }
    [Column("RechtssitzPLZ")] public string RechtssitzPLZ { get; set; }
    [Column("RechtsvertreterNachname")] public string RechtsvertreterNachname { get; set; }
    [Column("RechtsvertreterVorname")] public string RechtsvertreterVorname { get; set; }
    [Column("RechtsvertreterSteuerNr")] public string RechtsvertreterSteuerNr { get; set; }
    [Column("Telefon")] public string Telefon { get; set; }
    [Column("Telefax")] public string Telefax { get; set; }
    [Column("EMail")] public string EMail { get; set; }
    /// <summary>
    /// These are strings, whereas MwstLiqUnterschrFunktion below is an int and
    /// MwStLiqErklaererFunktion further down is a string again. Similar-looking fields here do not
    /// share a type.
    /// </summary>
    [Column("MwstSumEinzahlungAbi")] public string MwstSumEinzahlungAbi { get; set; }
    [Column("MwstSumEinzahlungCab")] public string MwstSumEinzahlungCab { get; set; }
    [Column("MwstLiqUnterschrFunktion")] public int MwstLiqUnterschrFunktion { get; set; }
    [Column("MwstLiqUnterschrSteuerNr")] public string MwstLiqUnterschrSteuerNr { get; set; }
    [Column("FirmaIDKostenebenen")] public string FirmaIDKostenebenen { get; set; }
    [Column("FirmaIDVerteilerschluessel")] public string FirmaIDVerteilerschluessel { get; set; }
    [Column("FirmaIDVerteilerschluesselDet")] public string FirmaIDVerteilerschluesselDet { get; set; }
    [Column("FirmaIDKontenKostenarten")] public string FirmaIDKontenKostenarten { get; set; }
    [Column("FirmaIDKontenKostenartenDet")] public string FirmaIDKontenKostenartenDet { get; set; }
    [Column("FirmaIDBriefe")] public string FirmaIDBriefe { get; set; }
    [Column("CodiceSia")] public string CodiceSia { get; set; }
    [Column("BenutzerListenDrucken")] public bool BenutzerListenDrucken { get; set; }
    [Column("FirmaIDGarantieGruppen")] public string FirmaIDGarantieGruppen { get; set; }
    [Column("IsSlave")] public bool IsSlave { get; set; }
    [Column("MwStLiqErklaererFunktion")] public string MwStLiqErklaererFunktion { get; set; }
    [Column("MwStLiqErklaererSteuerNr")] public string MwStLiqErklaererSteuerNr { get; set; }
    [Column("MwStLiqErklaererMwStNr")] public string MwStLiqErklaererMwStNr { get; set; }
    [Column("CodiceAttivita")] public string CodiceAttivita { get; set; }
    [Column("CodiceEasyAzi")] public int CodiceEasyAzi { get; set; }
    [Column("INAILPosition")] public string INAILPosition { get; set; }
    [Column("LogoSymbol")] public byte[] LogoSymbol { get; set; }
    [Column("SteuersitzGemeindeKode")] public string SteuersitzGemeindeKode { get; set; }
    [Column("SteuersitzDatumAender")] public DateTime? SteuersitzDatumAender { get; set; }
    [Column("FirmenGesellschForm")] public int FirmenGesellschForm { get; set; }
    [Column("RechtssitzGemeindeKode")] public string RechtssitzGemeindeKode { get; set; }
    [Column("RechtssitzDatumAender")] public DateTime? RechtssitzDatumAender { get; set; }
    [Column("RechtsvertrGeschlecht")] public int RechtsvertrGeschlecht { get; set; }
    [Column("RechtsvertrGeburtsDatum")] public DateTime? RechtsvertrGeburtsDatum { get; set; }
    [Column("RechtsvertrGeburtsOrt")] public string RechtsvertrGeburtsOrt { get; set; }
    [Column("RechtsvertrGeburtsProv")] public string RechtsvertrGeburtsProv { get; set; }
    [Column("RechtsvertrOrt")] public string RechtsvertrOrt { get; set; }
    [Column("RechtsvertrProvinz")] public string RechtsvertrProvinz { get; set; }
    [Column("RechtsvertrStrasse")] public string RechtsvertrStrasse { get; set; }
    [Column("RechtsvertrPLZ")] public string RechtsvertrPLZ { get; set; }
    [Column("RechtsvertrTelefon")] public string RechtsvertrTelefon { get; set; }
    [Column("RechtsvertrArtKode")] public int RechtsvertrArtKode { get; set; }
    [Column("RechtsvertrArtDatum")] public DateTime? RechtsvertrArtDatum { get; set; }
    [Column("LandesVersion")] public int LandesVersion { get; set; }
    [Column("RechtsVertrArtMwstNr")] public string RechtsVertrArtMwstNr { get; set; }
    [Column("RechtsvertrAuslKode")] public string RechtsvertrAuslKode { get; set; }
    [Column("RechtsvertrAuslStaat")] public string RechtsvertrAuslStaat { get; set; }
    [Column("RechtsvertrAuslOrt")] public string RechtsvertrAuslOrt { get; set; }
    [Column("RechtsvertrAuslStrasse")] public string RechtsvertrAuslStrasse { get; set; }
    [Column("AuslKode")] public string AuslKode { get; set; }
    [Column("AuslStaat")] public string AuslStaat { get; set; }
    [Column("AuslNrIdent")] public string AuslNrIdent { get; set; }
    [Column("CodificaAttivita")] public int CodificaAttivita { get; set; }
    [Column("RegEinstID")] public string RegEinstID { get; set; }
    /// <summary>
    /// The property is EmailPec while the column is EMailPec; LINQ must use the property spelling.
    /// </summary>
    [Column("EMailPec")] public string EmailPec { get; set; }
    [Column("SteuersitzHausnummer")] public string SteuersitzHausnummer { get; set; }
    [Column("RechtssitzHausnummer")] public string RechtssitzHausnummer { get; set; }
    [Column("RechtsvertrHausnummer")] public string RechtsvertrHausnummer { get; set; }
    [Column("RechtsvertrAuslHausnummer")] public string RechtsvertrAuslHausnummer { get; set; }
    [Column("SEPACreditorID")] public string SEPACreditorID { get; set; }
    [Column("FirmaIDRegimeFiscale")] public string FirmaIDRegimeFiscale { get; set; }
    [Column("FirmaIDOrtRegisterHandelskamme")] public string FirmaIDOrtRegisterHandelskamme { get; set; }
    [Column("FirmaIDNummerREA")] public string FirmaIDNummerREA { get; set; }
    /// <summary>
    /// FirmaIDGesellschaftskapital is a double, so values are binary floating point and may not
    /// round-trip exact decimal digits. The FirmaIDStatusLiquidierung and
    /// FirmaIDEinzigerGesellschafter that follow are bools despite their FirmaID prefix.
    /// </summary>
    [Column("FirmaIDGesellschaftskapital")] public double FirmaIDGesellschaftskapital { get; set; }
    [Column("FirmaIDStatusLiquidierung")] public bool FirmaIDStatusLiquidierung { get; set; }
    [Column("FirmaIDEinzigerGesellschafter")] public bool FirmaIDEinzigerGesellschafter { get; set; }
    [Column("CodiceSede")] public string CodiceSede { get; set; }
    [Column("FirmaRechtsvertrMitArbGrafID")] public string FirmaRechtsvertrMitArbGrafID { get; set; }
    /// <summary>
    /// Inaktiv is a plain bool, and nothing in this class filters on it. Queries that must skip
    /// inactive rows have to test it themselves.
    /// </summary>
    [Column("Inaktiv")] public bool Inaktiv { get; set; }
    [Column("FirmaIDCodiceDestinario")] public string FirmaIDCodiceDestinario { get; set; }
}
