/*
 * Plain EF Core entity for a notes group row, holding a code, three Bezeichnung texts, a remark,
 * Gesperrt and Inaktiv markers and an Icon byte array.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class NotizenGruppenDb :  IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Queries that materialize the whole entity read Icon with every row, and projecting to
        /// other columns skips it. Icon is null on a new instance.
        /// </summary>
        public byte[] Icon { get; set; }
    
    }
}
