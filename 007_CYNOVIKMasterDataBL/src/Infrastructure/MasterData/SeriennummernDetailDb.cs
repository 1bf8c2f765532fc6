/*
 * Describes one part or item recorded against a serial number: the parent serial number key, the
 * article, an optional second serial number for the part, install and removal dates, quantity,
 * amounts and cost rates per day. It also carries five numbered generic slots for each of bool,
 * double, date and string values. As with the other entities it is a set of auto-properties with
 * audit and update-count fields, used by Entity Framework Core.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class SeriennummernDetailDb : IEntityWithCreateUpdateModify , IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// Snid and SNDetSNID both refer to SeriennummernDb rows, exposed as Seriennummern and
        /// Seriennummern_SNDetSNID.
        /// </summary>
        public string Snid { get; set; }
        public string ArtID { get; set; }
        public string SNDetSNID { get; set; }
        public string SNBewID { get; set; }
        /// <summary>
        /// EinbauDatum is required (non-nullable) while AusbauDatum is nullable, so a row always
        /// has an install date and null marks no removal date.
        /// </summary>
        public DateTime EinbauDatum { get; set; }
        public Nullable<DateTime> AusbauDatum { get; set; }
        public string MassID { get; set; }
        public double Menge { get; set; }
        public string Bemerkung { get; set; }
        public bool Statistik { get; set; }
        public Nullable<DateTime> UpdateDate { get; set; }
        public Nullable<DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public int ArtikelTyp { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public string AktErsatzID { get; set; }
        /// <summary>
        /// Total amounts are decimal, while Menge and MengeEingebaut are double.
        /// </summary>
        public decimal GesamtBetragVKHW { get; set; }
        public decimal GesamtBetragEKHW { get; set; }
        /// <summary>
        /// Generic slots numbered 1 to 3 here and 4 to 5 further down; bool, double, date and
        /// string options share the same numbering.
        /// </summary>
        public bool Option1 { get; set; }
        public bool Option2 { get; set; }
        public bool Option3 { get; set; }
        public double NumOption1 { get; set; }
        public double NumOption2 { get; set; }
        public double NumOption3 { get; set; }
        public Nullable<DateTime> DatOption1 { get; set; }
        public Nullable<DateTime> DatOption2 { get; set; }
        public Nullable<DateTime> DatOption3 { get; set; }
        public string StrOption1 { get; set; }
        public string StrOption2 { get; set; }
        public string StrOption3 { get; set; }
        public bool Eingebaut { get; set; }
        public bool Inaktiv { get; set; }
        public string InaktivBemerkung { get; set; }
        public double MengeEingebaut { get; set; }
        public string EKLfsStuID { get; set; }
        public string EKRecStuID { get; set; }
        public int Herkunft { get; set; }
        public string HerkunftID { get; set; }
        /// <summary>
        /// Cost rates per day are decimal, each group followed by its own nullable from and to
        /// date; the device and accessory rates share one date range.
        /// </summary>
        public decimal SMVertrGeraetKostenTag { get; set; }
        public decimal SMVertrZubehKostenTag { get; set; }
        public Nullable<DateTime> SMVertrGZKostenFrom { get; set; }
        public Nullable<DateTime> SMVertrGZKostenTo { get; set; }
        public decimal SNErsVerbrKostenTag { get; set; }
        public Nullable<DateTime> SNErsVerbrKostenFrom { get; set; }
        public Nullable<DateTime> SNErsVerbrKostenTo { get; set; }
        public decimal SMVertrErsVerbrKostenTag { get; set; }
        public Nullable<DateTime> SMVertrErsVerbrKostenFrom { get; set; }
        public Nullable<DateTime> SMVertrErsVerbrKostenTo { get; set; }
        public bool Option4 { get; set; }
        public bool Option5 { get; set; }
        public double NumOption4 { get; set; }
        public double NumOption5 { get; set; }
        public Nullable<DateTime> DatOption4 { get; set; }
        public Nullable<DateTime> DatOption5 { get; set; }
        public string StrOption4 { get; set; }
        public string StrOption5 { get; set; }
        /// <summary>
        /// SMVertrID is a plain key with no navigation property in this class.
        /// </summary>
        public string SMVertrID { get; set; }
        public int Vertragsherkunft { get; set; }

        /// <summary>
        /// Two navigations of type SeriennummernDb, one for the parent serial number and one for
        /// the part's own serial number.
        /// </summary>
        public virtual SeriennummernDb Seriennummern { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
        public virtual SeriennummernDb Seriennummern_SNDetSNID { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
    }
}
