/*
 * Maps each row of the Depots table to an EF Core entity made of flags, inventory layout settings
 * and string keys. Its only navigations lead to AdressenDb, KlassifizierungenDb and the DepotsDb
 * row named by DepotIDHistorisch. Flags and counts are non-nullable bools and ints, so a new
 * instance starts with every flag false and every count 0.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{    
    [Table("Depots")]
    [SequenceName("Depots_seq")]
    public class DepotsDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        #region Erstellung/Änderung
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string WerkID { get; set; }
        public string AdrID { get; set; }
        public string KlaID { get; set; }
        public string Kode { get; set; }
        /// <summary>
        /// The six Summe* flags are independent, and any combination of them can be stored.
        /// </summary>
        public bool SummeLager { get; set; }
        public bool SummeAuftrag { get; set; }
        public bool SummeBestellung { get; set; }
        public bool SummeJeMonat { get; set; }
        public bool SummeJeKW { get; set; }
        public bool SummeJeStellplatz { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Fiskalisch through Verleih are further independent flags, with no check here on which
        /// combinations are allowed.
        /// </summary>
        public bool Fiskalisch { get; set; }
        public bool Lagerbewegungen { get; set; }
        public bool WareInProduktion { get; set; }
        public bool Ansicht { get; set; }
        public bool Reparatur { get; set; }
        public bool Bearbeitung { get; set; }
        public bool Konsignation { get; set; }
        public bool Verleih { get; set; }
        public int Folge { get; set; }
        public bool InventarStellplatz { get; set; }
        /// <summary>
        /// The inventory layout has five fixed slots: each of Ebene1 to Ebene5 has a Stellen count
        /// and three name variants (Namen1 to Namen3). InventarAnzahlEbenen is a plain int that
        /// nothing here ties to those slots, so, for example, a count of 3 leaves any Ebene4 and
        /// Ebene5 values stored as they are.
        /// </summary>
        public int InventarAnzahlEbenen { get; set; }
        public int InventarEbene1Stellen { get; set; }
        public int InventarEbene2Stellen { get; set; }
        public int InventarEbene3Stellen { get; set; }
        public int InventarEbene4Stellen { get; set; }
        public int InventarEbene5Stellen { get; set; }
        public string InventarEbene1Namen1 { get; set; }
        public string InventarEbene2Namen1 { get; set; }
        public string InventarEbene3Namen1 { get; set; }
        public string InventarEbene4Namen1 { get; set; }
        public string InventarEbene5Namen1 { get; set; }
        public string InventarEbene1Namen2 { get; set; }
        public string InventarEbene2Namen2 { get; set; }
        public string InventarEbene3Namen2 { get; set; }
        public string InventarEbene4Namen2 { get; set; }
        public string InventarEbene5Namen2 { get; set; }
        public string InventarEbene1Namen3 { get; set; }
        public string InventarEbene2Namen3 { get; set; }
        public string InventarEbene3Namen3 { get; set; }
        public string InventarEbene4Namen3 { get; set; }
        public string InventarEbene5Namen3 { get; set; }
        /// <summary>
        /// InventarRestName1 to 3 follow the same three-variant pattern as the per-level names but
        /// carry no level number.
        /// </summary>
        public string InventarRestName1 { get; set; }
        public string InventarRestName2 { get; set; }
        public string InventarRestName3 { get; set; }
        /// <summary>
        /// BestellVorschlagDepotID has no navigation, while DepotIDHistorisch does
        /// (Depots_DepotIDHistorisch), so only the latter can be loaded as a DepotsDb.
        /// </summary>
        public string BestellVorschlagDepotID { get; set; }
        public string KoeID { get; set; }
        public string DepotIDHistorisch { get; set; }
        public string IcfID { get; set; }
        public string Versartid { get; set; }
        public string Versmittelid { get; set; }
        public int CheckAvailability { get; set; }
        public int ICPArtikelSuchModus { get; set; }
        #endregion        

        #region Navigations-Properties

        public virtual AdressenDb Adressen { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
        /// <summary>
        /// A self-reference into this table: Include loads just one step of it, so a longer chain
        /// needs nested Includes or further queries, and nothing here stops a row from referencing
        /// itself.
        /// </summary>
        public virtual DepotsDb Depots_DepotIDHistorisch { get; set; }

        #endregion
    }
}
