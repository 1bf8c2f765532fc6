/*
 * Entity for one row of the address table: a company or person record with postal, contact, tax,
 * exporter, map and name fields, keyed by the string ID and scoped by FirmaID. Column names, types
 * and lengths are not declared here; AdressenDbConfiguration, applied by AddressesContext,
 * supplies them. Landesbezeichnungen is the only mapped navigation, and the three collections are
 * kept out of the model.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses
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
        /// Nullable DateTime? members such as the exporter dates and Geburtsdatum can hold NULL.
        /// The non-nullable long, double, bool and int members start at 0 or false on a new
        /// instance, and reading a NULL into them fails.
        /// </summary>
        public DateTime? ExportuerDatum { get; set; }
        public string ExportuerPosition { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateCnt is checked on save only if AdressenDbConfiguration marks it as a concurrency
        /// token, as ZusatzFelderDefDbConfiguration does for its own UpdateCnt.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public DateTime? ExporteurGueltigBis { get; set; }
        public string FirmenGrpID { get; set; }
        public string Land { get; set; }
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
        /// MapLat and MapLong are non-nullable doubles, so an address with no position still reads
        /// as 0.0, 0.0. MapLatLongStatus is kept beside them as a separate flag.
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
        /// Geschlecht is int? here but a plain int on KontakteDb, so a missing value is null on an
        /// address and 0 on a contact.
        /// </summary>
        public int? Geschlecht { get; set; }
        public string Bemerkung { get; set; }

        /// <summary>
        /// AddressesContext turns off foreign-key discovery, so this navigation's key column is
        /// whatever AdressenDbConfiguration names, not one matched by name such as LandID. Being
        /// virtual lets EF lazy-loading proxies override it when proxies are enabled.
        /// </summary>
        public virtual LandesbezeichnungenDb Landesbezeichnungen { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<KundenDb> Kunden { get; set; }
        [NotMapped] public virtual ICollection<KundenDb> KundenVerwaltungAdrIDs { get; set; }
        [NotMapped] public virtual ICollection<KundenZusatzAdressenDb> KundenZusatzAdressens { get; set; }
    }
}
