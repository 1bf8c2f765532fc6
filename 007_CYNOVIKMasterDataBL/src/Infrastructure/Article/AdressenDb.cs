/*
 * Holds one address record as a flat set of settable properties, with no behaviour of its own. It
 * implements the core library's entity interfaces for create/update/modify stamps, a company ID,
 * an ID and an update counter, so it can be passed wherever those interfaces are expected.
 * Reference and nullable properties start as null on a new instance, while the non-nullable
 * numbers and flags start at 0 or false.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// Database model für Adressen
/// </summary>
public class AdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    /// <summary>
    /// ID is a string rather than a number, and nothing in the class assigns it, so a new instance
    /// holds null until it is set.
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
    /// <summary>
    /// The three date stamps and the two user fields are nullable, so a freshly built record
    /// carries no audit values until something fills them in.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is nullable, so a new record starts with no counter value rather than with zero.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public DateTime? ExporteurGueltigBis { get; set; }
    public string FirmenGrpID { get; set; }
    public string Land { get; set; }
    /// <summary>
    /// MapX and MapY are non-nullable, so an unset record reads 0 for both, which cannot be told
    /// apart from a stored zero.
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
    /// <summary>
    /// MapLat and MapLong also default to 0.0, and the MapLatLongStatus flag next to them defaults
    /// to false.
    /// </summary>
    public double MapLat { get; set; }
    public double MapLong { get; set; }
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
    /// AdresseNummer is a non-nullable long and so reads 0 on a new instance.
    /// </summary>
    public long AdresseNummer { get; set; }
    public bool DistanzBerechnen { get; set; }
    public string Vorname { get; set; }
    public string Nachname { get; set; }
    public DateTime? Geburtsdatum { get; set; }
    public string Titel { get; set; }
    public string Zusatztitel { get; set; }
    public string PostfachOrt { get; set; }
    /// <summary>
    /// VerbinTyp is a plain int that defaults to 0, whereas Geschlecht below is int? and may stay
    /// null.
    /// </summary>
    public int VerbinTyp { get; set; }
    public string VerbinBeschreibung1 { get; set; }
    public string VerbinBeschreibung2 { get; set; }
    public string VerbinBeschreibung3 { get; set; }
    public bool Kontrolliert { get; set; }
    public bool Inaktiv { get; set; }
    public string Position { get; set; }
    public string Abteilung { get; set; }
    public int? Geschlecht { get; set; }
    public string Bemerkung { get; set; }
}
