/*
 * Plain EF Core row class for an address record, with no logic of its own. SupplierContext exposes
 * it as the Adressen set, SupplierContextReadOnly exposes it as a query, and LieferantenDb points
 * to it through its Adressen and Adressen_VerwaltungAdrID navigations. The class carries no
 * attributes, so any mapping beyond EF Core conventions comes from AdressenDbConfiguration, which
 * SupplierContext applies in OnModelCreating.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Supplier;

/// <summary>
/// Implements four JalraRo entity interfaces. Renaming, removing or retyping a property that one of
/// them declares breaks compilation.
/// </summary>
public class AdressenDb:
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    /// <summary>
    /// When nullable reference types are enabled, EF Core treats plain string properties like these
    /// as required columns and DateTime? ones as optional, unless the configuration class says
    /// otherwise.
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
    /// <summary>
    /// The Exportuer/Exporteur fields also exist on LieferantenDb as separate properties, so
    /// setting one here leaves the supplier's copy unchanged.
    /// </summary>
    public DateTime? ExportuerDatum { get; set; }
    public string ExportuerPosition { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public DateTime? ExporteurGueltigBis { get; set; }
    public string FirmenGrpID { get; set; }
    public string Land { get; set; }
    /// <summary>
    /// MapX, MapY, MapLat, MapLong and the bool flags are non-nullable value types. A new instance
    /// starts at 0 or false, and EF Core cannot load a NULL column into them unless the
    /// configuration adds a conversion.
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
    public int? Geschlecht { get; set; }
}
