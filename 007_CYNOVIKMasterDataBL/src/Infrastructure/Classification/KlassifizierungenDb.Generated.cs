/*
 * Represents one classification node that belongs to a definition through KlaDefID and can sit
 * under another node through KlaVaterID. It carries up to ten code values, display settings, and
 * the shared audit and lock columns. The link entities in this folder that have a
 * Klassifizierungen property point at it.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class KlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        #region Generated Code

        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string KlaDefID { get; set; }
        public string KlaVaterID { get; set; }
        /// <summary>
        /// Kode1 to Kode10 give ten code slots, the same count as the Ebene1 to Ebene10 label
        /// groups in KlassifizierungsDefDb.
        /// </summary>
        public string Kode1 { get; set; }
        public string Kode2 { get; set; }
        public string Kode3 { get; set; }
        public string Kode4 { get; set; }
        public string Kode5 { get; set; }
        public string Kode6 { get; set; }
        public string Kode7 { get; set; }
        public string Kode8 { get; set; }
        public string Kode9 { get; set; }
        public string Kode10 { get; set; }
        public string TxtID { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string Gliederung { get; set; }
        public int Farbe { get; set; }
        public bool AnzeigeInternet { get; set; }
        public string Bemerkung { get; set; }
        public string OutlookKatTxt { get; set; }
        public int OutlookKatFarbe { get; set; }
        public string ITscopeID { get; set; }
        public double Abschlusswahrsch { get; set; }
        public int COPGroupID { get; set; }
        public bool KennZSlaEditierbar { get; set; }

        #endregion

        public virtual KlassifizierungsDefDb KlassifizierungsDef { get; set; }
        /// <summary>
        /// Points at another KlassifizierungenDb row of the same table, so nodes can chain upward
        /// through KlaVaterID.
        /// </summary>
        public virtual KlassifizierungenDb Klassifizierungen_KlaVaterID { get; set; }
    }
}
