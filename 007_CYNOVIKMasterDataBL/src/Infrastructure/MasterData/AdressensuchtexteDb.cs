/*
 * Stores one text belonging to an address, qualified by the integers Typ and Position, with a
 * virtual navigation back to AdressenDb. Through the same interfaces as the other address
 * entities, it carries the ID, FirmaID, UpdateCnt and create, update and modify audit members.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class AdressensuchtexteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string AdrID { get; set; }
        public string FirmaID { get; set; }
        public int Typ { get; set; }
        public int Position { get; set; }
        public string Text { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public virtual AdressenDb Adressen { get; set; }
    }
}
