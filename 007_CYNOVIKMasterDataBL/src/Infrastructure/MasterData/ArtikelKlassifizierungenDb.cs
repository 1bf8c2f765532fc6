/*
 * Persistence shape of one assignment of a classification to an article, with an ordering number
 * and five decimal and five string extra values. It carries the key, company, audit and
 * update-counter members named by its four interfaces. Two navigations let a loaded row reach its
 * article and classification rows.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ArtikelKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string ArtID { get; set; }

        public string KlaID { get; set; }

        public string FirmaID { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        /// <summary>
        /// Non-nullable, so a row created without a value stores 0.
        /// </summary>
        public int Folge { get; set; }

        public decimal NumOption5 { get; set; }

        public decimal NumOption1 { get; set; }

        public decimal NumOption2 { get; set; }

        public decimal NumOption3 { get; set; }

        public decimal NumOption4 { get; set; }

        public string StrOption1 { get; set; }

        public string StrOption2 { get; set; }

        public string StrOption3 { get; set; }

        public string StrOption4 { get; set; }

        public string StrOption5 { get; set; }

        /// <summary>
        /// No attribute here ties this navigation to ArtID or Klassifizierungen to KlaID; the match
        /// is by name only.
        /// </summary>
        public virtual ArtikelDb Artikel { get; set; }

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
