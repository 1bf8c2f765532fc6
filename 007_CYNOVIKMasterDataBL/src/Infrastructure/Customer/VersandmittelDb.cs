/*
 * Has the same shape as VersandartenDb, except that Lieferbedingung is replaced by an int
 * Befoerderung and a bool FraechterZulaessig. There are no navigation properties.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class VersandmittelDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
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
        /// <summary>
        /// Befoerderung is an int, so it can hold any code value rather than a simple on/off state.
        /// </summary>
        public int Befoerderung { get; set; }
        public bool FraechterZulaessig { get; set; }
    }
}
