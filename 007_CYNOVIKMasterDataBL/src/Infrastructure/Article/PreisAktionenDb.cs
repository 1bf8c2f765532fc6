/*
 * Defines PreisAktionenDb, a property-only entity that pairs a Kode and three Bezeichnung texts
 * with a DatumVon to DatumBis period and one PreisSchluessel reference, plus the shared stamp,
 * counter and Gesperrt/Inaktiv properties.
 */
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS1591

namespace CYNOVIK.MasterData.BL.Infrastructure.Article
{
    public class PreisAktionenDb:
        IEntityWithBezeichnung123,
        IEntityWithCreateUpdateModify, 
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt, 
        IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }        

        public string FirmaID { get; set; }        
        public string Kode { get; set; }        
        public string Bezeichnung1 { get; set; }        
        public string Bezeichnung2 { get; set; }        
        public string Bezeichnung3 { get; set; }        
        /// <summary>
        /// Both ends of the period are nullable, so either may be absent; unlike the non-nullable
        /// DatumVon and DatumBis of PreiseDb, an unset value here is null, not DateTime.MinValue.
        /// </summary>
        public System.DateTime? DatumVon { get; set; }        
        public System.DateTime? DatumBis { get; set; }        
        public System.DateTime? Gesperrt { get; set; }        
        public bool Inaktiv { get; set; }        
        public System.DateTime? CreateDate { get; set; }        
        public System.DateTime? UpdateDate { get; set; }        
        public System.DateTime? ModifyDate { get; set; }        
        public long? UpdateCnt { get; set; }        
        public string CreateUser { get; set; }        
        public string UpdateUser { get; set; }
        public string PreisSchlID { get; set; }         

        public virtual PreisSchluesselDb PreisSchluessel { get; set; }
    }
}
