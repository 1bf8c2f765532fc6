/*
 * Holds one note row with string keys, a required date, optional dates, a flag, subject and text,
 * audit columns and three virtual navigation properties; the class runs no logic of its own.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class AngeboteNotizenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string AngID { get; set; }
        public string MitArbID { get; set; }
        /// <summary>
        /// Datum is a non-nullable DateTime, so an unset value reads as DateTime.MinValue, while
        /// Termin and ErledigtAm use null for no value.
        /// </summary>
        public DateTime Datum { get; set; }
        public DateTime? Termin { get; set; }
        public bool OK { get; set; }
        public string Betreff { get; set; }
        public string Text { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string UpdateUser { get; set; }
        public string CreateUser { get; set; }
        public string Ntzgrpid { get; set; }
        public DateTime? ErledigtAm { get; set; }

        public string KontaktID { get; set; }

        /// <summary>
        /// Mitarbeiter, NotizenGruppen and Kontakte sit beside MitArbID, Ntzgrpid and KontaktID;
        /// AngID has no navigation property here.
        /// </summary>
        public virtual MitarbeiterDb Mitarbeiter { get; set; }

        public virtual NotizenGruppenDb NotizenGruppen { get; set; }

        public virtual KontakteDb Kontakte { get; set; }

    }




}
