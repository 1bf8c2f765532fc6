/*
 * Plain EF Core entity for a country designation row with only auto-properties and no navigations,
 * so StGrpID and AdrVorlId are bare strings that need separate lookups.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class LandesbezeichnungenDb :  IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        /// <summary>
        /// Bezeichnung sits beside Bezeichnung1 to Bezeichnung3, and this class does not keep it in
        /// step with the numbered ones.
        /// </summary>
        public string Bezeichnung { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Herkunft, ExportFE and BehandlungDok are ints with no range check here and are 0 on a
        /// new instance.
        /// </summary>
        public int Herkunft { get; set; }
        public string ExternKey { get; set; }
        public string StGrpID { get; set; }
        public string Kuerzel { get; set; }
        public bool SteuerParadies { get; set; }
        public string StaatKode { get; set; }
        public string AdrVorlId { get; set; }
        public int ExportFE { get; set; }
        public int BehandlungDok { get; set; }
    
    }
}
