using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Employee time booking. Dauer and Menge are double while PreisHW is decimal(28, 4), so any
    /// arithmetic combining them needs an explicit conversion. StartZeit and EndeZeit are
    /// non-nullable ints that default to 0. RscRepID and RscRepNummer refer to the same report, one
    /// by key and one by number, and both must be set together. Option1-10, NumOption1-10,
    /// StrOption1-10 and DatumOption1-10 are generic slots: the bools and decimals default to
    /// false/0, the dates to null, and the strings are capped at 4000 characters. Coordinates are
    /// nullable doubles, so a missing position is null rather than 0. The stop longitude property
    /// is spelled StopLonitude, and the column name follows that spelling. MitArbZeitIDMaster
    /// points back into this same table.
    /// </summary>
    public class MitarbeiterZeitenDb: IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
    {
        /// <summary>
        /// ID
        /// </summary>
        [Key]
        [StringLength(22)]
        public string ID { get; set; }
        /// <summary>
        /// Mandant
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string FirmaID { get; set; }
        /// <summary>
        /// Mitarbeiter
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MitArbID { get; set; }
        /// <summary>
        /// Datum
        /// </summary>
        public DateTime? Datum { get; set; }
        /// <summary>
        /// Dauer
        /// </summary>
        public double Dauer { get; set; }
        /// <summary>
        /// Menge
        /// </summary>
        public double Menge { get; set; }
        /// <summary>
        /// AbrechnungSchema
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string ArbSchID { get; set; }
        /// <summary>
        /// Bemerkung
        /// </summary>
        public string Bemerkung { get; set; }
        /// <summary>
        /// UpdateUser
        /// </summary>
        [StringLength(128)]
        public string UpdateUser { get; set; }
        /// <summary>
        /// CreateUser
        /// </summary>
        [StringLength(128)]
        public string CreateUser { get; set; }
        /// <summary>
        /// UpdateCnt
        /// </summary>
        public long? UpdateCnt { get; set; }
        /// <summary>
        /// ModifyDate
        /// </summary>
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateDate
        /// </summary>
        public DateTime? UpdateDate { get; set; }
        /// <summary>
        /// CreateDate
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// StartZeit
        /// </summary>
        public int StartZeit { get; set; }
        /// <summary>
        /// EndeZeit
        /// </summary>
        public int EndeZeit { get; set; }
        /// <summary>
        /// MitarbZeitVorgang
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MitArbZeitVgID { get; set; }
        /// <summary>
        /// RSC-Report
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string RscRepID { get; set; }
        /// <summary>
        /// Projekt
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string PrjID { get; set; }
        /// <summary>
        /// PreisHW
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal PreisHW { get; set; }
        /// <summary>
        /// Ressource
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string RscID { get; set; }
        /// <summary>
        /// Auftrag
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string AufID { get; set; }
        /// <summary>
        /// AufBewegung
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string AufBewID { get; set; }
        /// <summary>
        /// AufStueckliste
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string AufStuID { get; set; }
        /// <summary>
        /// TerminalStart
        /// </summary>
        [StringLength(20)]
        public string TerminalStart { get; set; }
        /// <summary>
        /// TerminalStop
        /// </summary>
        [StringLength(20)]
        public string TerminalStop { get; set; }
        /// <summary>
        /// RSC-Report
        /// </summary>
        public long RscRepNummer { get; set; }
        /// <summary>
        /// Konto
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KontoID { get; set; }
        /// <summary>
        /// Kostenart
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KoaID { get; set; }
        /// <summary>
        /// Kostenebene
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KoeID { get; set; }
        /// <summary>
        /// Kosten-Ziel
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string ZktrID { get; set; }
        /// <summary>
        /// Kostenbereich
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string KbID { get; set; }
        /// <summary>
        /// PSP-Detail
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string PSPDetID { get; set; }
        /// <summary>
        /// Kosten-/Leistungsart
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string ProdID { get; set; }
        /// <summary>
        /// Telefonanruf
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string CallID { get; set; }
        /// <summary>
        /// Fakturieren
        /// </summary>
        public bool Fakturieren { get; set; }
        /// <summary>
        /// Option1
        /// </summary>
        public bool Option1 { get; set; }
        /// <summary>
        /// Option2
        /// </summary>
        public bool Option2 { get; set; }
        /// <summary>
        /// Option3
        /// </summary>
        public bool Option3 { get; set; }
        /// <summary>
        /// Option4
        /// </summary>
        public bool Option4 { get; set; }
        /// <summary>
        /// Option5
        /// </summary>
        public bool Option5 { get; set; }
        /// <summary>
        /// Option6
        /// </summary>
        public bool Option6 { get; set; }
        /// <summary>
        /// Option7
        /// </summary>
        public bool Option7 { get; set; }
        /// <summary>
        /// Option8
        /// </summary>
        public bool Option8 { get; set; }
        /// <summary>
        /// Option9
        /// </summary>
        public bool Option9 { get; set; }
        /// <summary>
        /// Option10
        /// </summary>
        public bool Option10 { get; set; }
        /// <summary>
        /// NumOption1
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption1 { get; set; }
        /// <summary>
        /// NumOption2
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption2 { get; set; }
        /// <summary>
        /// NumOption3
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption3 { get; set; }
        /// <summary>
        /// NumOption4
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption4 { get; set; }
        /// <summary>
        /// NumOption5
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption5 { get; set; }
        /// <summary>
        /// NumOption6
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption6 { get; set; }
        /// <summary>
        /// NumOption7
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption7 { get; set; }
        /// <summary>
        /// NumOption8
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption8 { get; set; }
        /// <summary>
        /// NumOption9
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption9 { get; set; }
        /// <summary>
        /// NumOption10
        /// </summary>
        [Column(TypeName = "decimal(28, 4)")]
        public decimal NumOption10 { get; set; }
        /// <summary>
        /// StrOption1
        /// </summary>
        [StringLength(4000)]
        public string StrOption1 { get; set; }
        /// <summary>
        /// StrOption2
        /// </summary>
        [StringLength(4000)]
        public string StrOption2 { get; set; }
        /// <summary>
        /// StrOption3
        /// </summary>
        [StringLength(4000)]
        public string StrOption3 { get; set; }
        /// <summary>
        /// StrOption4
        /// </summary>
        [StringLength(4000)]
        public string StrOption4 { get; set; }
        /// <summary>
        /// StrOption5
        /// </summary>
        [StringLength(4000)]
        public string StrOption5 { get; set; }
        /// <summary>
        /// StrOption6
        /// </summary>
        [StringLength(4000)]
        public string StrOption6 { get; set; }
        /// <summary>
        /// StrOption7
        /// </summary>
        [StringLength(4000)]
        public string StrOption7 { get; set; }
        /// <summary>
        /// StrOption8
        /// </summary>
        [StringLength(4000)]
        public string StrOption8 { get; set; }
        /// <summary>
        /// StrOption9
        /// </summary>
        [StringLength(4000)]
        public string StrOption9 { get; set; }
        /// <summary>
        /// StrOption10
        /// </summary>
        [StringLength(4000)]
        public string StrOption10 { get; set; }
        /// <summary>
        /// DatumOption1
        /// </summary>
        public DateTime? DatumOption1 { get; set; }
        /// <summary>
        /// DatumOption2
        /// </summary>
        public DateTime? DatumOption2 { get; set; }
        /// <summary>
        /// DatumOption3
        /// </summary>
        public DateTime? DatumOption3 { get; set; }
        /// <summary>
        /// DatumOption4
        /// </summary>
        public DateTime? DatumOption4 { get; set; }
        /// <summary>
        /// DatumOption5
        /// </summary>
        public DateTime? DatumOption5 { get; set; }
        /// <summary>
        /// DatumOption6
        /// </summary>
        public DateTime? DatumOption6 { get; set; }
        /// <summary>
        /// DatumOption7
        /// </summary>
        public DateTime? DatumOption7 { get; set; }
        /// <summary>
        /// DatumOption8
        /// </summary>
        public DateTime? DatumOption8 { get; set; }
        /// <summary>
        /// DatumOption9
        /// </summary>
        public DateTime? DatumOption9 { get; set; }
        /// <summary>
        /// DatumOption10
        /// </summary>
        public DateTime? DatumOption10 { get; set; }
        /// <summary>
        /// StartLongitude
        /// </summary>
        public double? StartLongitude { get; set; }
        /// <summary>
        /// StopLonitude
        /// </summary>
        public double? StopLonitude { get; set; }
        /// <summary>
        /// StartLatitude
        /// </summary>
        public double? StartLatitude { get; set; }
        /// <summary>
        /// StopLatitude
        /// </summary>
        public double? StopLatitude { get; set; }
        /// <summary>
        /// master
        /// </summary>
        [StringLength(22)]
        [Unicode(false)]
        public string MitArbZeitIDMaster { get; set; }

        /// <summary>
        /// Navigations pair with MitArbID, MitArbZeitVgID, PrjID, KontoID, KoaID and KoeID. Other
        /// keys such as RscID, AufID, ZktrID and KbID have no navigation here and are plain values
        /// in this class.
        /// </summary>
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual MitarbeiterZeitenVorgaengeDb MitarbeiterZeitenVorgaenge { get; set; }
        public virtual ProjekteDb Projekte { get; set; }
        public virtual KontenDb Konten { get; set; }
        public virtual KostenartenDb Kostenarten { get; set; }
        public virtual KostenebenenDb Kostenebenen { get; set; }
        /// <summary>
        /// Self-reference through MitArbZeitIDMaster, which lets a booking hang under a master
        /// booking. A row must not be its own master, or a traversal up the chain never ends.
        /// </summary>
        public virtual MitarbeiterZeitenDb MitarbeiterZeiten_MitArbZeitIDMaster { get; set; }
    }
}
