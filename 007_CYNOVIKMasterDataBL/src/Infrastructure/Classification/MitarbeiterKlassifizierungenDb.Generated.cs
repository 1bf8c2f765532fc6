/*
 * Links a MitArbID key to a classification node by KlaID, adding a Datum date, a second date
 * MirArbKlaGueltigBis and a free-text Bemerkung alongside the audit columns, which are declared in
 * reverse of the order used by the other link entities.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class MitarbeiterKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        #region Generated Code

        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string MitArbID { get; set; }
        public string KlaID { get; set; }
        /// <summary>
        /// Both dates are nullable, so a row can be stored without either of them being set.
        /// </summary>
        public DateTime? Datum { get; set; }
        public DateTime? MirArbKlaGueltigBis { get; set; }
        public string Bemerkung { get; set; }
        public string UpdateUser { get; set; }
        public string CreateUser { get; set; }
        public long? UpdateCnt { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? CreateDate { get; set; }

        #endregion

        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
    }
}
