/*
 * Holds one row of the Produktionen_LagerBewegungen set. It carries IDs and navigations for a
 * ProduktionenDb, a ProduktionenStuecklistenDb, an ArbeitsAuftraegeDb and two LagerBewegungenDb
 * rows, along with Menge, MengeAusschuss, a Typ int and a TransaktionID.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production
{
    public class Produktionen_LagerBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID {get;set;} = null!;
        public string? FirmaID {get;set;}
        /// <summary>
        /// ProdID is non-nullable while the Produktionen navigation is nullable. The key can be
        /// read directly, but the navigation must be null-checked when it was not loaded.
        /// </summary>
        public string ProdID {get;set;} = null!;
        public string? ProdStuID {get;set;}
        public string? ArbAufID {get;set;}
        public string? LagerBewID {get;set;}
        public DateTime? CreateDate {get;set;}
        public DateTime? UpdateDate {get;set;}
        public DateTime? ModifyDate {get;set;}
        public long? UpdateCnt {get;set;}
        public string? CreateUser {get;set;}
        public string? UpdateUser {get;set;}
        public double Menge {get;set;}
        public double MengeAusschuss {get;set;}
        public string? LagerBewIDAusschuss {get;set;}
        public int Typ {get;set;}
        public string? TransaktionID {get;set;}

        public virtual ProduktionenDb? Produktionen {get;set;}
        public virtual ProduktionenStuecklistenDb? ProduktionenStuecklisten {get;set;}
        public virtual ArbeitsAuftraegeDb? ArbeitsAuftraege {get;set;}
        public virtual LagerBewegungenDb? LagerBewegungen {get;set;}
        public virtual LagerBewegungenDb? LagerBewegungen_LagerBewIDAusschuss {get;set;}
    }
}
