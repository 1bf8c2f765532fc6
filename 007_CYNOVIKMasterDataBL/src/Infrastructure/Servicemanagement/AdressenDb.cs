/*
 * Holds one address row as a plain Entity Framework Core entity. Every member is an auto-property
 * with no logic, so any checks, defaults or derived values must come from the code that fills it.
 * The row combines postal parts, contact channels, person fields, two coordinate pairs and audit
 * data, with a single navigation to LandesbezeichnungenDb. On a new instance, the nullable
 * DateTime? and int? columns stay null, the bool, int, long and double columns start at false or
 * zero, and the strings start as null.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class AdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    /// <summary>
    /// The string key is not generated here, so a new instance has a null ID until a caller assigns
    /// one.
    /// </summary>
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string KorrSprID { get; set; }

    public string Suchbegriff { get; set; }

    public string Bezeichnung { get; set; }

    public string Zusatz { get; set; }

    public string Strasse { get; set; }

    public string LandID { get; set; }

    public string PLZ { get; set; }

    public string Ort { get; set; }

    public string Provinz { get; set; }

    public string IsoNr { get; set; }

    public string MwStNr { get; set; }

    public string SteuerNr { get; set; }

    public string Telefon { get; set; }

    public string Telefax { get; set; }

    public string EMail { get; set; }

    public string Url { get; set; }

    public string AnredeAdresse { get; set; }

    public string AnredeBrief { get; set; }

    public string ExportuerNummer { get; set; }

    public DateTime? ExportuerDatum { get; set; }

    public string ExportuerPosition { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    /// <summary>
    /// UpdateCnt is a nullable long, so a fresh instance holds null rather than 0, and code
    /// comparing counters has to treat the two cases apart.
    /// </summary>
    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public DateTime? ExporteurGueltigBis { get; set; }

    public string FirmenGrpID { get; set; }

    /// <summary>
    /// Land is a free string kept next to LandID and the Landesbezeichnungen navigation, and
    /// nothing in this class keeps the three in step.
    /// </summary>
    public string Land { get; set; }

    /// <summary>
    /// MapX and MapY are whole-number longs, while MapLat and MapLong further down are doubles;
    /// neither pair is derived from the other here.
    /// </summary>
    public long MapX { get; set; }

    public long MapY { get; set; }

    public bool KampagenAdresse { get; set; }

    public string ExternKey { get; set; }

    public string PostfachPLZ { get; set; }

    public string PostfachNr { get; set; }

    public DateTime? ExporteurGueltigAb { get; set; }

    public string EMailPEC { get; set; }

    public string Hausnummer { get; set; }

    public double MapLat { get; set; }

    public double MapLong { get; set; }

    /// <summary>
    /// MapLatLongStatus defaults to false, so a new row carries that value until something sets it.
    /// </summary>
    public bool MapLatLongStatus { get; set; }

    public string Etage { get; set; }

    public string Appartment { get; set; }

    public string Gebaeude { get; set; }

    public string Bezirk { get; set; }

    public string ProvinzInternational { get; set; }

    public string Strassenart { get; set; }

    public string StassenRichtung { get; set; }

    public string Adresse { get; set; }

    public bool AdresseManuell { get; set; }

    public string Zusatz2 { get; set; }

    /// <summary>
    /// AdresseNummer is a non-nullable long, so an unassigned row holds 0 rather than null.
    /// </summary>
    public long AdresseNummer { get; set; }

    public bool DistanzBerechnen { get; set; }

    public string Vorname { get; set; }

    public string Nachname { get; set; }

    public DateTime? Geburtsdatum { get; set; }

    public string Titel { get; set; }

    public string Zusatztitel { get; set; }

    public string PostfachOrt { get; set; }

    public int VerbinTyp { get; set; }

    public string VerbinBeschreibung1 { get; set; }

    public string VerbinBeschreibung2 { get; set; }

    public string VerbinBeschreibung3 { get; set; }

    public bool Kontrolliert { get; set; }

    public bool Inaktiv { get; set; }

    public string Position { get; set; }

    public string Abteilung { get; set; }

    /// <summary>
    /// Unlike VerbinTyp, Geschlecht is nullable, so null (not set) is kept distinct from 0.
    /// </summary>
    public int? Geschlecht { get; set; }

    public string Bemerkung { get; set; }

    /// <summary>
    /// The property is virtual, so Entity Framework Core can override it with a lazy-loading proxy
    /// if that feature is enabled; otherwise it stays null unless it is loaded or assigned.
    /// </summary>
    public virtual LandesbezeichnungenDb Landesbezeichnungen { get; set; }
}
