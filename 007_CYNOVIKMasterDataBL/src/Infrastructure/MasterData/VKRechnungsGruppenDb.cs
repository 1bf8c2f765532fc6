/*
 * Holds one VKRechnungsGruppenDb record of a company: a Kode, three Bezeichnung texts, an
 * LfsGruppieren flag, Gesperrt and Inaktiv, and the shared audit and update-counter columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class VKRechnungsGruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,
        IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public bool LfsGruppieren { get; set; }
        /// <summary>
        /// Gesperrt is a nullable date, so null is a valid state, while Inaktiv is a separate
        /// non-nullable bool that reads false until set.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public DateTime? CreateDate { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
    }
}
