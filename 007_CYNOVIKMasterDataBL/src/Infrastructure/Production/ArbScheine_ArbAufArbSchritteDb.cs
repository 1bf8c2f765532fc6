/*
 * Entity class for one row that joins ArbeitsScheineDb, ArbeitsAuftraegeDb and ProduktionenDb. It
 * stores the string IDs ArbSchID, ArbAufID and ProdID beside matching virtual navigations, plus
 * ArbAufArbSchrittID, ProdLagerID and its own quantity and duration.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production
{
    public class ArbScheine_ArbAufArbSchritteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {

        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string ArbSchID { get; set; }
        public string ArbAufArbSchrittID { get; set; }
        public string ArbAufID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string ProdLagerID { get; set; }
        public string ProdID { get; set; }
        /// <summary>
        /// StartMenge and DauerEff are non-nullable value types, so a newly constructed row carries
        /// 0 for both until they are assigned.
        /// </summary>
        public double StartMenge { get; set; }
        public long DauerEff { get; set; }

        public virtual ArbeitsScheineDb ArbeitsScheine { get; set; }
        public virtual ArbeitsAuftraegeDb ArbeitsAuftraege { get; set; }
        public virtual ProduktionenDb Produktionen { get; set; }
    }
}
