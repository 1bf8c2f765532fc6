/*
 * Stores one note on an order (AufID) by an employee, with subject, text, optional due date, done
 * flag and date, note group and contact. It also holds the shared ID, company and audit members.
 * Navigations reach the employee, note group and contact, but AufID has none here.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class AuftraegeNotizenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string AufID { get; set; }

        public string MitArbID { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue, while Termin and ErledigtAm may be
        /// null.
        /// </summary>
        public DateTime Datum { get; set; }

        public DateTime? Termin { get; set; }

        /// <summary>
        /// OK and ErledigtAm are separate members; setting one does not change the other.
        /// </summary>
        public bool OK { get; set; }

        public string Betreff { get; set; }

        public string Text { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string UpdateUser { get; set; }

        public string CreateUser { get; set; }

        public string Ntzgrpid { get; set; }

        public DateTime? ErledigtAm { get; set; }

        public string KontaktID { get; set; }

        public virtual MitarbeiterDb Mitarbeiter { get; set; }

        public virtual NotizenGruppenDb NotizenGruppen { get; set; }

        public virtual KontakteDb Kontakte { get; set; }
    }
}
