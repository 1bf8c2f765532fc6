/*
 * Pairs a serial-number row with a classification row through the string keys Snid and KlaID,
 * scoped by FirmaID and ordered by the integer Folge. It adds the same audit and update-count
 * fields as the other entities here and has no logic.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class SNKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string Snid { get; set; }
        public string KlaID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// Folge is a non-nullable int, so an unset value is 0 rather than missing.
        /// </summary>
        public int Folge { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<DateTime> UpdateDate { get; set; }
        public Nullable<DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }

        /// <summary>
        /// Both navigations are virtual for lazy-loading proxies and remain null on an instance
        /// built with new.
        /// </summary>
        public virtual SeriennummernDb Seriennummern { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
