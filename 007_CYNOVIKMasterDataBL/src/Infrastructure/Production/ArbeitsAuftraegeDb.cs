/*
 * Entity class for an ArbeitsAuftraegeDb row: number, dates, calendar-week fields, Bemerkung and
 * audit columns, plus virtual navigations to RegisterDb, MasseinheitenDb and DokumenteZustaendeDb
 * whose names echo ArbAufRegID, MassID and DokZustandID. It holds data only; no property computes
 * or validates another.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production
{
    public class ArbeitsAuftraegeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string ArbAufRegID { get; set; }
        public string KJahr { get; set; }
        public long Nummer { get; set; }
        public string NummerZusatz { get; set; }
        public DateTime? Datum { get; set; }
        /// <summary>
        /// Erledigt is an int rather than a bool, so any int value fits; the class sets no range on
        /// it.
        /// </summary>
        public int Erledigt { get; set; }
        public DateTime? DatumBeginn { get; set; }
        /// <summary>
        /// KWBeginn, KWJahrBeginn, KWEnde and KWJahrEnde are stored separately from DatumBeginn and
        /// DatumEnde, and nothing here keeps them in step. Unlike the nullable dates, they default
        /// to 0.
        /// </summary>
        public int KWBeginn { get; set; }
        public int KWJahrBeginn { get; set; }
        public DateTime? Beginn { get; set; }
        public DateTime? DatumEnde { get; set; }
        public int KWEnde { get; set; }
        public int KWJahrEnde { get; set; }
        public DateTime? Ende { get; set; }
        public int Dauer { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string MassID { get; set; }
        public int ProduktionsZeit { get; set; }
        public string DokZustandID { get; set; }

        public virtual RegisterDb Register_ArbAufRegID { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }
    }
}
