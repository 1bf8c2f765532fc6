/*
 * Maps each row of the CallHistory table to an EF Core entity that carries a CallID with a Calls
 * navigation to CallsDb. Besides the audit fields, it stores status, contact, team and two
 * MitarbeiterDb references as string keys, each with a matching navigation.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{    
    [Table("CallHistory")]
    [SequenceName("DTCallHistory_seq")]
    public class CallHistoryDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        #region Erstellung/Änderung
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string CallID { get; set; }
        /// <summary>
        /// The property is named after its own type; in type positions the name still resolves to
        /// System.DateTime, so the DateTime? members below compile unchanged. Being non-nullable,
        /// it holds DateTime.MinValue on a new instance.
        /// </summary>
        public DateTime DateTime { get; set; }
        public string BenID { get; set; }
        public string MitarbID { get; set; }
        public string CallStatusID { get; set; }
        public string KontaktID { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public DateTime? LetzterCall { get; set; }
        public int Typ { get; set; }
        public string TeamID { get; set; }
        public string ZugewiesenerMitarbID { get; set; }
        #endregion        

        #region Navigations-Properties

        public virtual CallsDb Calls { get; set; }
        /// <summary>
        /// Two MitarbeiterDb navigations, told apart by their suffixes MitarbID and
        /// ZugewiesenerMitarbID.
        /// </summary>
        public virtual MitarbeiterDb Mitarbeiter_MitarbID { get; set; }
        public virtual CallStatiDb CallStati { get; set; }
        public virtual KontakteDb Kontakte { get; set; }
        public virtual TeamsDb Teams { get; set; }
        public virtual MitarbeiterDb Mitarbeiter_ZugewiesenerMitarbID { get; set; }

        #endregion
    }
}
