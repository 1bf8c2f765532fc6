/*
 * Holds one row linking TckID to a classification through KlaID. It also carries create, update
 * and modify stamps, FirmaID, UpdateCnt and a navigation to the linked KlassifizierungenDb.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class TicketsKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string TckID { get; set; }
        public string KlaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public string? FirmaID { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string? CreateUser { get; set; }
        public string? UpdateUser { get; set; }

        /// <summary>
        /// Virtual so that EF Core lazy-loading proxies, if enabled, can override it and load the
        /// classification on first access.
        /// </summary>
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
