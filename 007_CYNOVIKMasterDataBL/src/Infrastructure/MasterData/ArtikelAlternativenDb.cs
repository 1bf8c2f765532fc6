/*
 * Links one article row to another. ArtID and ArtAltArtID, each with its own matrix ID, name the
 * two sides, and two virtual ArtikelDb navigation properties reach them. Typ, Folge, factor and
 * flag fields describe the link, followed by five generic slots each of bool, decimal, string and
 * nullable date type.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelAlternativenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string ArtID { get; set; }

        public string ArtMatrixID { get; set; }

        public string ArtAltArtID { get; set; }

        public string ArtAltArtMatrixID { get; set; }

        public bool ErsatzArtikel { get; set; }

        public string Bemerkung { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public int Typ { get; set; }

        public int Folge { get; set; }

        /// <summary>
        /// The factor fields are double, so a value such as 0.1 is stored as a binary
        /// approximation; the NumOption slots below use decimal instead.
        /// </summary>
        public double FaktorStartLaufzeit { get; set; }

        public double FaktorDispo { get; set; }

        public bool AutoVorschlagVK { get; set; }

        public double FaktorVorschlagVK { get; set; }

        public bool StandardToner { get; set; }

        /// <summary>
        /// Option1–5, NumOption1–5, StrOption1–5 and DatumOption1–5 carry no meaning in this class;
        /// unset ones read false, 0, null and null.
        /// </summary>
        public bool Option1 { get; set; }

        public bool Option2 { get; set; }

        public bool Option3 { get; set; }

        public bool Option4 { get; set; }

        public bool Option5 { get; set; }

        public decimal NumOption1 { get; set; }

        public decimal NumOption2 { get; set; }

        public decimal NumOption3 { get; set; }

        public decimal NumOption4 { get; set; }

        public decimal NumOption5 { get; set; }

        public string StrOption1 { get; set; }

        public string StrOption2 { get; set; }

        public string StrOption3 { get; set; }

        public string StrOption4 { get; set; }

        public string StrOption5 { get; set; }

        public DateTime? DatumOption1 { get; set; }

        public DateTime? DatumOption2 { get; set; }

        public DateTime? DatumOption3 { get; set; }

        public DateTime? DatumOption4 { get; set; }

        public DateTime? DatumOption5 { get; set; }

        public virtual ArtikelDb Artikel { get; set; }

        /// <summary>
        /// Second reference to ArtikelDb, named after ArtAltArtID, so the same article type appears
        /// on both ends of the row; ArtMatrixID and ArtAltArtMatrixID have no navigation property.
        /// </summary>
        public virtual ArtikelDb Artikel_ArtAltArtID { get; set; }
    }
}
