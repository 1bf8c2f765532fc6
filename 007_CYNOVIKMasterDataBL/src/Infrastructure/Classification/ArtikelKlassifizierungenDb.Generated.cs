/*
 * Holds one row linking an ArtID key to a classification node by KlaID, with a Folge ordering
 * number and five numeric and five text option slots. ClassificationContext exposes these rows as
 * a DbSet, and ClassificationContextReadOnly exposes them as a query-only IQueryable.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class ArtikelKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        #region Generated Code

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
        /// Folge and the five NumOption decimals are non-nullable, so each holds 0 on a new
        /// instance until it is set.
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

        #endregion

        /// <summary>
        /// Reaches the classification node row; because ClassificationContext removes foreign-key
        /// property discovery, KlaID is not paired with this navigation by its name alone.
        /// </summary>
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
