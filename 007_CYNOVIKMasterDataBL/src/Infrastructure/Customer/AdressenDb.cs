/*
 * Describes one address row as an Entity Framework Core entity. It is made of plain settable
 * properties that the context fills on reads and writes back on saves. The column mapping comes
 * from the AdressenDbConfiguration that CustomerContext applies. The implemented interfaces let
 * shared code handle the ID, FirmaID, UpdateCnt and audit fields the same way for every entity.
 * The non-nullable string properties are initialised with null!, which only silences compiler
 * warnings. A freshly constructed instance therefore holds null in every one of them until it is
 * loaded or assigned.
 */
using Microsoft.EntityFrameworkCore;


using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    /// <summary>
    /// DB Entity für die Tabelle ADRESSEN
    /// </summary>
    public class AdressenDb : IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt
    {
        /// <summary>
        /// Primary key required by IEntityWithID; how it gets a value on insert is decided by the
        /// mapping configuration, not by this type.
        /// </summary>
        public string ID { get; set; } = null!;

        public string FirmaID { get; set; } = null!;

        public string KorrSprID { get; set; } = null!;

        public string Suchbegriff { get; set; } = null!;

        public string Bezeichnung { get; set; } = null!;

        public string Zusatz { get; set; } = null!;

        public string Strasse { get; set; } = null!;

        public string LandID { get; set; } = null!;

        public string PLZ { get; set; } = null!;

        public string Ort { get; set; } = null!;

        public string Provinz { get; set; } = null!;

        public string IsoNr { get; set; } = null!;

        public string MwStNr { get; set; } = null!;

        public string SteuerNr { get; set; } = null!;

        public string Telefon { get; set; } = null!;

        public string Telefax { get; set; } = null!;

        public string EMail { get; set; } = null!;

        public string Url { get; set; } = null!;

        public string AnredeAdresse { get; set; } = null!;

        public string AnredeBrief { get; set; } = null!;

        public string ExportuerNummer { get; set; } = null!;

        /// <summary>
        /// Nullable, so a missing date stays a database null instead of becoming DateTime.MinValue.
        /// </summary>
        public DateTime? ExportuerDatum { get; set; }

        public string ExportuerPosition { get; set; } = null!;

        #region TypeBaseEntityWitCreateUpdateModify

        /// <summary>
        /// All six audit members are nullable, so a new entity has no dates, count or users until
        /// something sets them.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }

        /// <summary>
        /// UpdateCnt is the member IEntityWithUpdateCnt exposes; being long?, it is null on a new
        /// instance rather than zero.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public string? CreateUser { get; set; }
        public string? UpdateUser { get; set; } 

        #endregion

        public DateTime? ExporteurGueltigBis { get; set; }

        public string FirmenGrpID { get; set; } = null!;

        public string Land { get; set; } = null!;

        public long MapX { get; set; }

        public long MapY { get; set; }

        public bool KampagenAdresse { get; set; }

        public string ExternKey { get; set; } = null!;

        public string PostfachPLZ { get; set; } = null!;

        public string PostfachNr { get; set; } = null!;

        public DateTime? ExporteurGueltigAb { get; set; }

        public string EMailPEC { get; set; } = null!;

        public string Hausnummer { get; set; } = null!;

        /// <summary>
        /// MapLat and MapLong are double, so they round-trip with binary floating-point precision,
        /// unlike the whole-number MapX and MapY above.
        /// </summary>
        public double MapLat { get; set; }

        public double MapLong { get; set; }

        public bool MapLatLongStatus { get; set; }

        public string Etage { get; set; } = null!;

        public string Appartment { get; set; } = null!;

        public string Gebaeude { get; set; } = null!;

        public string Bezirk { get; set; } = null!;

        public string ProvinzInternational { get; set; } = null!;

        public string Strassenart { get; set; } = null!;

        public string StassenRichtung { get; set; } = null!;

        public string Adresse { get; set; } = null!;

        public bool AdresseManuell { get; set; }

        public string Zusatz2 { get; set; } = null!;

        public long AdresseNummer { get; set; }

        public bool DistanzBerechnen { get; set; }

        public string Vorname { get; set; } = null!;

        public string Nachname { get; set; } = null!;

        public DateTime? Geburtsdatum { get; set; }

        public string Titel { get; set; } = null!;

        public string Zusatztitel { get; set; } = null!;

        public string PostfachOrt { get; set; } = null!;

        public int VerbinTyp { get; set; }

        public string VerbinBeschreibung1 { get; set; } = null!;

        public string VerbinBeschreibung2 { get; set; } = null!;

        public string VerbinBeschreibung3 { get; set; } = null!;

        public bool Kontrolliert { get; set; }

        public bool Inaktiv { get; set; }
        public string Position { get; set; } = null!;
        public string Abteilung { get; set; } = null!;

        /// <summary>
        /// Nullable int, unlike the non-null int VerbinTyp, so an unset value stays null instead of
        /// defaulting to zero.
        /// </summary>
        public int? Geschlecht { get; set; }
        
        /// <summary>
        /// Navigation to a LandesbezeichnungenDb row. It is null unless the query loads it, for
        /// example with Include, or unless lazy-loading proxies are enabled and use the virtual
        /// modifier.
        /// </summary>
        public virtual LandesbezeichnungenDb? Landesbezeichnungen { get; set; } = null!;
    }


}
