/*
 * Holds one row of data, with an ID, a TxtID, FirmaID, a Kode, audit stamps, an UpdateCnt and a
 * Gesperrt/Inaktiv pair, plus a free-text Lieferbedingung string. It has no navigation properties,
 * so TxtID stays a bare string key.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class VersandartenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string TxtID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public string Lieferbedingung { get; set; }
    }
}
