/*
 * Ties an address to a team and an employee within a firm. It carries the string keys AdrID,
 * TeamID and MitArbID, with virtual navigations to AdressenDb, TeamsDb and MitarbeiterDb, and the
 * same audit interfaces as the other address entities.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class AdressenMitarbeiterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set;}
        public string FirmaID { get; set;}
        public string AdrID { get; set;}
        public string TeamID { get; set;}
        public string MitArbID { get; set; }
        /// <summary>
        /// Folge is a non-nullable int, so a row created without setting it holds 0.
        /// </summary>
        public int Folge { get; set; }
        public DateTime? CreateDate { get; set;}
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set;}
        public string UpdateUser { get; set;}
        public virtual AdressenDb Adressen { get; set;}
        public virtual TeamsDb Teams { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }

    }
}
