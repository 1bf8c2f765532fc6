using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

/// <summary>
/// Address record. The interfaces mark it for shared handling of ID, FirmaID, UpdateCnt and the
/// create, update and modify audit fields.
/// </summary>
public class AdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    public string ID { get; set; }

    /// <summary>
    /// Company scope of the record, exposed through IEntityWithFirmaID.
    /// </summary>
    public string FirmaID { get; set; }

    /// <summary>
    /// Korrespondenzsprache
    /// </summary>
    public string KorrSprID { get; set; }

    /// <summary>
    /// Suchbegriff der Adresse
    /// </summary>
    public string Suchbegriff { get; set; }

    /// <summary>
    /// Bezeichnung 1
    /// </summary>
    public string Bezeichnung { get; set; }

    /// <summary>
    /// Bezeichnung 2
    /// </summary>
    public string Zusatz { get; set; }

    /// <summary>
    /// Strasse
    /// </summary>
    public string Strasse { get; set; }

    /// <summary>
    /// Land (ISO-Kennung)
    /// </summary>
    public string LandID { get; set; }

    /// <summary>
    /// Postleitzahl
    /// </summary>
    public string PLZ { get; set; }

    /// <summary>
    /// Ort
    /// </summary>
    public string Ort { get; set; }

    /// <summary>
    /// Postanschrift: Landschaft (Kanton, Bundesland etc.)
    /// </summary>
    public string Provinz { get; set; }

    /// <summary>
    /// Wird nicht mehr verwendet
    /// </summary>
    public string IsoNr { get; set; }

    /// <summary>
    /// MWST-Nummer (falls vorhanden)
    /// </summary>
    public string MwStNr { get; set; }

    /// <summary>
    /// Steuer-Nummer (falls vorhanden)
    /// </summary>
    public string SteuerNr { get; set; }

    /// <summary>
    /// Telefon-Nummer
    /// </summary>
    public string Telefon { get; set; }

    /// <summary>
    /// Telefax-Nummer
    /// </summary>
    public string Telefax { get; set; }

    /// <summary>
    /// EMail-Adresse
    /// </summary>
    public string EMail { get; set; }

    /// <summary>
    /// Internet-Adresse
    /// </summary>
    public string Url { get; set; }

    /// <summary>
    /// Anrede (Herr, Frau usw.)
    /// </summary>
    public string AnredeAdresse { get; set; }

    /// <summary>
    /// Anrede im Brief: Sehr geehrte(r)...
    /// </summary>
    public string AnredeBrief { get; set; }

    /// <summary>
    /// Exportbewilligers-Nummer (falls vorhanden)
    /// </summary>
    public string ExportuerNummer { get; set; }

    /// <summary>
    /// Exportbewilligers-Datum (falls vorhanden), ausgestellt am...
    /// </summary>
    public DateTime? ExportuerDatum { get; set; } = null;

    /// <summary>
    /// Ordinary string, not a date or number despite the Exportuer prefix it shares with the export
    /// permit fields.
    /// </summary>
    public string ExportuerPosition { get; set; }

    /// <summary>
    /// Eingabedaten
    /// </summary>
    public DateTime? CreateDate { get; set; } = null;

    /// <summary>
    /// ModifyDate is separate from UpdateDate and tracks only renames of Bezeichnung, so a general
    /// update need not change it.
    /// </summary>
    public DateTime? UpdateDate { get; set; } = null;

    /// <summary>
    /// Falls bei Bezeichnung Umbenennungen erfolgen, wird hier das letzte Änderungsdatum vermerkt
    /// </summary>
    public DateTime? ModifyDate { get; set; } = null;

    /// <summary>
    /// Änderungsflag
    /// </summary>
    public long? UpdateCnt { get; set; } = null;

    /// <summary>
    /// Eingabe-User
    /// </summary>
    public string CreateUser { get; set; }

    /// <summary>
    /// Modifikations-User
    /// </summary>
    public string UpdateUser { get; set; }

    /// <summary>
    /// Exportbewilligers-Gültig bis Datum
    /// </summary>
    public DateTime? ExporteurGueltigBis { get; set; } = null;

    /// <summary>
    /// Firmengruppe
    /// </summary>
    public string FirmenGrpID { get; set; }

    /// <summary>
    /// Ländercode bestehend aus 1 Buchstabe und 3 Ziffern   ( zb. nach ISO : Land = "CH" / Ländercode = "F0" oder Alpha-2 Code xml B2B Communication Format ) muss nicht mit ISO Code (LandID) übereinstimmen
    /// </summary>
    public string Land { get; set; }

    /// <summary>
    /// Koordinaten
    /// </summary>
    public long MapX { get; set; } = 0;

    /// <summary>
    /// MapX and MapY are non-nullable and start at 0. A record saved without coordinates therefore
    /// holds 0, not null, and readers cannot tell a missing value from a real 0.
    /// </summary>
    public long MapY { get; set; } = 0;

    /// <summary>
    /// Non-nullable flags default to false, so any record that does not set them stores false.
    /// </summary>
    public bool KampagenAdresse { get; set; } = false;

    /// <summary>
    /// Externer Schlüssel
    /// </summary>
    public string ExternKey { get; set; }

    public string PostfachPLZ { get; set; }

    public string PostfachNr { get; set; }

    /// <summary>
    /// ExporteurGueltigAb and ExporteurGueltigBis are both nullable, so either end of the validity
    /// range may be open.
    /// </summary>
    public DateTime? ExporteurGueltigAb { get; set; } = null;

    public string EMailPEC { get; set; }

    public string Hausnummer { get; set; }

    /// <summary>
    /// MapLat and MapLong are doubles kept apart from the integer MapX and MapY. The shown code
    /// does not keep the two pairs in sync.
    /// </summary>
    public double MapLat { get; set; } = 0;

    public double MapLong { get; set; } = 0;

    public bool MapLatLongStatus { get; set; } = false;

    public string Etage { get; set; }

    public string Appartment { get; set; }

    public string Gebaeude { get; set; }

    public string Bezirk { get; set; }

    public string ProvinzInternational { get; set; }

    public string Strassenart { get; set; }

    /// <summary>
    /// The property name is StassenRichtung, not StrassenRichtung. Any mapping or query must use
    /// the name exactly as written.
    /// </summary>
    public string StassenRichtung { get; set; }

    /// <summary>
    /// Adresse sits beside the single address parts. When AdresseManuell is set, this text is
    /// supposed to differ from those parts, but nothing in this class enforces that.
    /// </summary>
    public string Adresse { get; set; }

    public bool AdresseManuell { get; set; } = false;

    public string Zusatz2 { get; set; }

    public long AdresseNummer { get; set; } = 0;

    public bool DistanzBerechnen { get; set; } = false;

    public string Vorname { get; set; }

    public string Nachname { get; set; }

    public DateTime? Geburtsdatum { get; set; } = null;

    public string Titel { get; set; }

    public string Zusatztitel { get; set; }

    public string PostfachOrt { get; set; }

    /// <summary>
    /// VerbinTyp defaults to 0 and belongs with the three VerbinBeschreibung texts. The shown code
    /// gives no meaning to its values.
    /// </summary>
    public int VerbinTyp { get; set; } = 0;

    public string VerbinBeschreibung1 { get; set; }

    public string VerbinBeschreibung2 { get; set; }

    public string VerbinBeschreibung3 { get; set; }

    public bool Kontrolliert { get; set; } = false;

    public bool Inaktiv { get; set; } = false;

    public string Position { get; set; }

    public string Abteilung { get; set; }

    /// <summary>
    /// Nullable, so null (not stated) stays distinct from 0.
    /// </summary>
    public int? Geschlecht { get; set; } = null;

    public string Bemerkung { get; set; }
}
