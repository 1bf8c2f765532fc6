/*
 * Stores one depot with summing and kind flags, an ordering number and an inventory layout of five
 * levels with names. It also holds shipping defaults and two int settings. Navigations reach
 * AdressenDb, KlassifizierungenDb, KostenebenenDb, VersandartenDb, VersandmittelDb and a
 * historical row of this same table. WerkID, BestellVorschlagDepotID and IcfID are plain strings
 * without a navigation. It implements the Gesperrt/Inaktiv interface and holds two not-mapped
 * LieferantenDb collections.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class DepotsDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string WerkID { get; set; }

        public string AdrID { get; set; }

        public string KlaID { get; set; }

        public string Kode { get; set; }

        /// <summary>
        /// The six Summe flags are independent bools that default to false; this class enforces no
        /// combination of them.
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
        /// Fiskalisch through Verleih are independent bool flags; nothing here stops several from
        /// being true at once.
        /// </summary>
        public bool Fiskalisch { get; set; }

        public bool Lagerbewegungen { get; set; }

        public bool WareInProduktion { get; set; }

        public bool Ansicht { get; set; }

        public bool Reparatur { get; set; }

        public bool Bearbeitung { get; set; }

        public bool Konsignation { get; set; }

        public bool Verleih { get; set; }

        /// <summary>
        /// Non-nullable ordering number; rows created without it store 0.
        /// </summary>
        public int Folge { get; set; }

        public bool InventarStellplatz { get; set; }

        /// <summary>
        /// A count held apart from the per-level fields; the class has fields for levels 1 to 5 but
        /// does not limit this count to that range.
        /// </summary>
        public int InventarAnzahlEbenen { get; set; }

        /// <summary>
        /// One int per level 1 to 5; these values are not checked against InventarAnzahlEbenen
        /// here.
        /// </summary>
        public int InventarEbene1Stellen { get; set; }

        public int InventarEbene2Stellen { get; set; }

        public int InventarEbene3Stellen { get; set; }

        public int InventarEbene4Stellen { get; set; }

        public int InventarEbene5Stellen { get; set; }

        /// <summary>
        /// Names come in three sets: Namen1 for levels 1 to 5, then Namen2, then Namen3, with three
        /// InventarRestName fields beside them.
        /// </summary>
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

        public string InventarRestName1 { get; set; }

        public string InventarRestName2 { get; set; }

        public string InventarRestName3 { get; set; }

        /// <summary>
        /// Names another depot by ID but has no navigation, unlike DepotIDHistorisch.
        /// </summary>
        public string BestellVorschlagDepotID { get; set; }

        public string KoeID { get; set; }

        /// <summary>
        /// Self-reference: Depots_DepotIDHistorisch follows this ID to another row of the same
        /// table.
        /// </summary>
        public string DepotIDHistorisch { get; set; }

        public string IcfID { get; set; }

        /// <summary>
        /// Versartid and Versmittelid are reached through Versandarten_Versartid and
        /// Versandmittel_Versmittelid.
        /// </summary>
        public string Versartid { get; set; }

        public string Versmittelid { get; set; }

        /// <summary>
        /// CheckAvailability and ICPArtikelSuchModus are bare int codes whose meaning is not
        /// defined in this class.
        /// </summary>
        public int CheckAvailability { get; set; }

        public int ICPArtikelSuchModus { get; set; }

        public virtual AdressenDb Adressen { get; set; }

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }

        public virtual KostenebenenDb Kostenebenen { get; set; }

        public virtual DepotsDb Depots_DepotIDHistorisch { get; set; }

        public virtual VersandartenDb Versandarten_Versartid { get; set; }

        public virtual VersandmittelDb Versandmittel_Versmittelid { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
        /// <summary>
        /// A second collection of the same type, kept apart from Lieferanten so each can be named
        /// by its own [InverseProperty]; by its suffix it matches LiefDepotID.
        /// </summary>
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten_LiefDepotID { get; set; }
    }
}
