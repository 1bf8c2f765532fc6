/*
 * Holds one address row for Entity Framework Core: postal parts, contact channels, tax and
 * exporter data, map coordinates and person details, as plain settable properties with no logic of
 * their own. The four implemented interfaces require the ID, FirmaID, UpdateCnt and audit members,
 * so shared code typed against those interfaces can handle this row like the other master data
 * entities. Two virtual navigations reach country labels and firm groups, and three supplier
 * collections stay out of the model.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class AdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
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
        /// The exporter date, valid-from and valid-until values are nullable, so an address without
        /// exporter data can leave them unset instead of holding a default date.
        /// </summary>
        public DateTime? ExportuerDatum { get; set; }
        public string ExportuerPosition { get; set; }
        /// <summary>
        /// These audit members and UpdateCnt come from IEntityWithCreateUpdateModify and
        /// IEntityWithUpdateCnt. All of them are nullable, so a row can exist before they are
        /// filled.
        /// </summary>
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
        /// MapX and MapY are non-nullable longs, so an address without map values still holds 0,
        /// and 0 alone does not tell that it was never set.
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
        /// MapLat and MapLong are 0.0 when unset because doubles cannot be null. MapLatLongStatus
        /// is a separate bool kept beside them.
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
        /// Geschlecht is the only nullable int here, so it can be left empty. VerbinTyp above
        /// always holds a number, 0 by default.
        /// </summary>
        public int? Geschlecht { get; set; }
        public string Bemerkung { get; set; }

        /// <summary>
        /// These navigations stay null unless EF Core loads them, for example through Include. They
        /// are virtual, so lazy-loading proxies can override them if the context enables proxies.
        /// </summary>
        public virtual LandesbezeichnungenDb Landesbezeichnungen { get; set; }
        public virtual FirmenGruppenDb FirmenGruppen { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten_VerwaltungAdrID { get; set; }
        [NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen { get; set; }
    }
}
