/*
 * Links an article row to a graphic through ArtID, GrafDefID and GrafikID, with company, matrix
 * and audit columns; only ArtID has a navigation property, Artikel, and ID is declared last, after
 * ArtMatrixID.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelGrafikenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ArtID { get; set; }
        public string GrafDefID { get; set; }
        public string GrafikID { get; set; }
        public string FirmaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }

        public string ArtMatrixID { get; set; }
        public string ID { get; set; }

        public virtual ArtikelDb Artikel { get; set; }

    }
}
