/*
 * Holds one KontenNummernDb row with no methods: key and company strings, a BJahr and Nummer pair,
 * a double, two int counters, audit fields and a single virtual KontenDb navigation.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class KontenNummernDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string KontoID { get; set; }
        public string FirmaID { get; set; }
        public string BJahr { get; set; }
        /// <summary>
        /// BJahr and Nummer are strings, so a value such as "0012" keeps its leading zeros, which a
        /// numeric type would reduce to 12.
        /// </summary>
        public string Nummer { get; set; }
        public double KontoNichtAbziehbar { get; set; }
        public int AnzVater { get; set; }
        public int AnzKinder { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }

        public virtual KontenDb Konten { get; set; }
    }
}
