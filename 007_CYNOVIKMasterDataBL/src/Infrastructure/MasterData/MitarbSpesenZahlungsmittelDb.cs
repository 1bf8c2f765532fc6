/*
 * Plain property bag for one MitarbSpesenZahlungsmittel row with no logic of its own: string keys,
 * a Kode with three Bezeichnung texts, a Verguetung flag, block state in Gesperrt and Inaktiv, the
 * audit columns, and a Konten navigation of type KontenDb beside the KontoID string.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    #region MasterData
    
    /// <summary>
    /// DBEntityObject for T_MitarbSpesenZahlungsmittel
    /// 
    /// </summary>
    public partial class MitarbSpesenZahlungsmittelDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public bool Verguetung { get; set; }
        public string KontoID { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt is nullable and may stay null, while Inaktiv is a plain bool that starts false
        /// on a new instance, so the two can disagree unless code sets both.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public string UpdateUser { get; set; }
        public string CreateUser { get; set; }
        public Int64? UpdateCnt { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? CreateDate { get; set; }

        // Navigation properties
        public virtual KontenDb Konten { get; set; }
    }

    #endregion
}
