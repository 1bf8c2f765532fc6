/*
 * Holds one unit of measure as used for one article. It stores conversion factors, packing count,
 * weights, volume, size, label settings and flags for sales, purchasing, inactive and
 * Stuecklisten. Besides the shared ID, company and audit members it links to the unit master row
 * and the article row through two navigations. It adds five bool, five decimal and five string
 * option slots.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelMasseinheitenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string MassID { get; set; }

        public string ArtID { get; set; }

        /// <summary>
        /// Umrechnung and Umrechnung2 are decimal while UmrechnungLG is double, so C# arithmetic
        /// that mixes them needs an explicit cast.
        /// </summary>
        public decimal Umrechnung { get; set; }

        public decimal Umrechnung2 { get; set; }

        public double EinheitenVerpackung { get; set; }

        public double GewichtBrutto { get; set; }

        public decimal Volumen { get; set; }

        public double EtikettenAnzahl { get; set; }

        public string ReportID { get; set; }

        public bool Verkauf { get; set; }

        public bool Einkauf { get; set; }

        public bool Inaktiv { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        /// <summary>
        /// GewichtEinheit and VolumenEinheit are bare int codes; nothing in this class maps them to
        /// units or converts the weight and volume values.
        /// </summary>
        public int GewichtEinheit { get; set; }

        public int VolumenEinheit { get; set; }

        public double GewichtTara { get; set; }

        public double GewichtNetto { get; set; }

        public double GewichtTaraMax { get; set; }

        public string LgID { get; set; }

        public double UmrechnungLG { get; set; }

        public double FkAnteil { get; set; }

        public int EtikettenAnzTyp { get; set; }

        public bool Etiketten { get; set; }

        public int Position { get; set; }

        /// <summary>
        /// Laenge, Breite and Hoehe sit beside the stored Volumen; nothing here derives one from
        /// the others, so changing a side leaves Volumen as it was.
        /// </summary>
        public double Laenge { get; set; }

        public double Breite { get; set; }

        public double Hoehe { get; set; }

        public bool Option1 { get; set; }

        public bool Option2 { get; set; }

        public bool Option3 { get; set; }

        public bool Option4 { get; set; }

        public bool Option5 { get; set; }

        public decimal NumOption1 { get; set; }

        public decimal NumOption2 { get; set; }

        public decimal NumOption3 { get; set; }

        public decimal NumOption4 { get; set; }

        public string StrOption1 { get; set; }

        public string StrOption2 { get; set; }

        public string StrOption3 { get; set; }

        public string StrOption4 { get; set; }

        public string StrOption5 { get; set; }

        public decimal NumOption5 { get; set; }

        public bool Stuecklisten { get; set; }

        public virtual MasseinheitenDb Masseinheiten { get; set; }

        public virtual ArtikelDb Artikel { get; set; }
    }
}
