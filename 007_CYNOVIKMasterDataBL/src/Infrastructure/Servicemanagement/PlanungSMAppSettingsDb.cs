/*
 * Plain EF Core entity storing the AktIDFilter and MitArbIDFilter strings alongside BenID,
 * Hostname, audit fields and UpdateCnt.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class PlanungSMAppSettingsDb :  IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithUpdateCnt {
        /// <summary>
        /// GUID is a string, and the class does not implement IEntityWithID. EF Core's key
        /// convention would not pick a property named GUID, so any key comes from model
        /// configuration.
        /// </summary>
        public string GUID { get; set; }
        public string FirmaID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string BenID { get; set; }
        public string Hostname { get; set; }
        public string AktIDFilter { get; set; }
        public string MitArbIDFilter { get; set; }
    
    }
}
