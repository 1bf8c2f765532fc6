/*
 * Maps one row of the HINWEISE table onto a class through data-annotation attributes, so Entity
 * Framework Core reads and writes each column through the property named in its [Column]
 * attribute. A row carries Text and Position, a set of reference IDs such as KunID, LiefID, ArtID
 * and KontoID, and a long run of boolean switches. Ten navigation properties sit beside some of
 * those IDs. The remaining IDs, such as DokID and the *BewID values, are plain strings with no
 * object to load. The audit columns, FirmaID and UpdateCnt have the same shape as in the other
 * entity classes here.
 */
using System;
 using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// The table name and every [Column] string must match the database spelling exactly, including
    /// forms such as ServiceManagment. Renaming a C# property is harmless as long as its attribute
    /// string stays unchanged.
    /// </summary>
    [Table("HINWEISE")]
    public class HinweiseDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("ID")]
        public string ID { get; set; }

        [Column("KunID")]
        public string KunID { get; set; }

        [Column("LiefID")]
        public string LiefID { get; set; }

        [Column("LzusAdrID")]
        public string LzusAdrID { get; set; }

        [Column("ArtID")]
        public string ArtID { get; set; }

        /// <summary>
        /// Position is a non-nullable int, so a new entity starts at 0 unless code sets it. A NULL
        /// read from this column makes materialization throw.
        /// </summary>
        [Column("Position")]
        public int Position { get; set; }

        [Column("KzusAdrID")]
        public string KzusAdrID { get; set; }

        [Column("FirmaID")]
        public string FirmaID { get; set; }

        [Column("Text")]
        public string Text { get; set; }

        [Column("Angebot")]
        public bool Angebot { get; set; }

        /// <summary>
        /// Auftrag is the only nullable flag in this class and can hold null besides true and
        /// false, so readers must check HasValue. Every other bool here starts as false on a new
        /// entity and cannot hold null.
        /// </summary>
        [Column("Auftrag")]
        public bool? Auftrag { get; set; }

        [Column("Ladeliste")]
        public bool Ladeliste { get; set; }

        [Column("Fakturierung")]
        public bool Fakturierung { get; set; }

        [Column("Buchhaltung")]
        public bool Buchhaltung { get; set; }

        [Column("Bestellung")]
        public bool Bestellung { get; set; }

        [Column("Einkauf")]
        public bool Einkauf { get; set; }

        [Column("Lager")]
        public bool Lager { get; set; }

        [Column("Produktion")]
        public bool Produktion { get; set; }

        [Column("Arbeitsauftrag")]
        public bool Arbeitsauftrag { get; set; }

        [Column("Tourenplanung")]
        public bool Tourenplanung { get; set; }

        [Column("CreateDate")]
        public DateTime? CreateDate { get; set; }

        [Column("UpdateDate")]
        public DateTime? UpdateDate { get; set; }

        [Column("ModifyDate")]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateCnt")]
        public long? UpdateCnt { get; set; }

        [Column("CreateUser")]
        public string CreateUser { get; set; }

        [Column("UpdateUser")]
        public string UpdateUser { get; set; }

        [Column("Info")]
        public bool Info { get; set; }

        [Column("ServiceManagment")]
        public bool ServiceManagment { get; set; }

        [Column("KontoID")]
        public string KontoID { get; set; }

        [Column("Internet")]
        public bool Internet { get; set; }

        /// <summary>
        /// DokID and the *BewID strings below have no navigation property, so nothing in this class
        /// loads what they refer to. They are saved and read as plain text.
        /// </summary>
        [Column("DokID")]
        public string DokID { get; set; }

        [Column("AngBewID")]
        public string AngBewID { get; set; }

        [Column("AufBewID")]
        public string AufBewID { get; set; }

        [Column("VKLfsBewID")]
        public string VKLfsBewID { get; set; }

        [Column("VKRecBewID")]
        public string VKRecBewID { get; set; }

        [Column("KassBewID")]
        public string KassBewID { get; set; }

        [Column("VKLieferscheine")]
        public bool VKLieferscheine { get; set; }

        [Column("VKRechnungen")]
        public bool VKRechnungen { get; set; }

        [Column("Kassenbelege")]
        public bool Kassenbelege { get; set; }

        [Column("Anzeigen")]
        public bool Anzeigen { get; set; }

        [Column("Drucken")]
        public bool Drucken { get; set; }

        [Column("BestBewID")]
        public string BestBewID { get; set; }

        [Column("EKLfsBewID")]
        public string EKLfsBewID { get; set; }

        [Column("EKRecBewID")]
        public string EKRecBewID { get; set; }

        [Column("EKLieferscheine")]
        public bool EKLieferscheine { get; set; }

        [Column("EKRechnungen")]
        public bool EKRechnungen { get; set; }

        /// <summary>
        /// The property is Snid while the column is SNID. LINQ queries use the property name, and
        /// raw SQL uses the column name.
        /// </summary>
        [Column("SNID")]
        public string Snid { get; set; }

        [Column("Vertrag")]
        public bool Vertrag { get; set; }

        [Column("PackStueck")]
        public bool PackStueck { get; set; }

        [Column("AnfBewID")]
        public string AnfBewID { get; set; }

        [Column("Anfrage")]
        public bool Anfrage { get; set; }

        [Column("Bestellvorschlag")]
        public bool Bestellvorschlag { get; set; }

        [Column("PrjID")]
        public string PrjID { get; set; }

        [Column("ProdID")]
        public string ProdID { get; set; }

        [Column("Projekt")]
        public bool Projekt { get; set; }

        [Column("PSPVorlDetID")]
        public string PSPVorlDetID { get; set; }

        [Column("PSPDetID")]
        public string PSPDetID { get; set; }

        [Column("VertrKunPrID")]
        public string VertrKunPrID { get; set; }

        [Column("VertrKunpr")]
        public bool VertrKunpr { get; set; }

        [Column("NurInRadix")]
        public bool NurInRadix { get; set; }

        [Column("ProtectedIcp")]
        public bool ProtectedIcp { get; set; }

        [Column("SMVertrID")]
        public string SMVertrID { get; set; }

        [Column("KlaDefID")]
        public string KlaDefID { get; set; }

        [Column("KlaID")]
        public string KlaID { get; set; }

        [Column("MobileWarehouse")]
        public bool MobileWarehouse { get; set; }

        /// <summary>
        /// Navigation properties are filled only when a query includes them or they are loaded
        /// explicitly, or by a lazy-loading proxy if the context uses one. Otherwise they stay null
        /// even when KunID and the other IDs hold values.
        /// </summary>
        public virtual KundenDb Kunden { get; set; }

        /// <summary>
        /// The suffix repeats the name of the ID property declared above (LiefID). No [ForeignKey]
        /// attribute in this class declares that pairing.
        /// </summary>
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }

        public virtual LieferantenZusatzAdressenDb LieferantenZusatzAdressen_LzusAdrID { get; set; }

        public virtual ArtikelDb Artikel { get; set; }

        public virtual KundenZusatzAdressenDb KundenZusatzAdressen { get; set; }

        public virtual KontenDb Konten { get; set; }

        public virtual SeriennummernDb Seriennummern { get; set; }

        public virtual ProjekteDb Projekte { get; set; }

        /// <summary>
        /// KlassifizierungenDb has a KlaDefID of its own. A loaded Klassifizierungen row therefore
        /// carries a second definition ID next to this row's KlaDefID.
        /// </summary>
        public virtual KlassifizierungsDefDb KlassifizierungsDef { get; set; }

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
