/*
 * Entity for one Notizen row with no behaviour: keys to NotizenGruppen, Mitarbeiter and Kontakte
 * rows, a dated text with Betreff, an OK flag and ErledigtAm date, audit columns, and forty
 * generic option slots, ten each of bool, decimal, string and nullable DateTime. It lists no
 * Bezeichnung or Radix interface and has no Kode.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    #region MasterData

    /// <summary>
    /// DBEntityObject for T_Notizen
    /// 
    /// </summary>
    public partial class NotizenDb :IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// FkID has no navigation property in this class. By contrast, Ntzgrpid, MitArbID and
        /// KontaktID sit beside the NotizenGruppen, Mitarbeiter and Kontakte navigations.
        /// </summary>
        public string FkID { get; set; }
        public string Ntzgrpid { get; set; }
        public string MitArbID { get; set; }
        public string KontaktID { get; set; }
        /// <summary>
        /// Datum is a non-nullable DateTime, so an unset value is DateTime.MinValue. Termin below
        /// is nullable and may be null.
        /// </summary>
        public DateTime Datum { get; set; }
        public DateTime? Termin { get; set; }
        /// <summary>
        /// OK and ErledigtAm are separate fields, and nothing here sets one from the other. A row
        /// can therefore have OK true with ErledigtAm null, or the reverse.
        /// </summary>
        public bool OK { get; set; }
        public string Betreff { get; set; }
        public string Text { get; set; }
        public DateTime? ErledigtAm { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public Int64? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string Typ { get; set; }
        /// <summary>
        /// The option slots start as false, 0, null and null on a new instance; their meaning is
        /// not defined in this class.
        /// </summary>
        public bool Option1 { get; set; }
        public bool Option2 { get; set; }
        public bool Option3 { get; set; }
        public bool Option4 { get; set; }
        public bool Option5 { get; set; }
        public bool Option6 { get; set; }
        public bool Option7 { get; set; }
        public bool Option8 { get; set; }
        public bool Option9 { get; set; }
        public bool Option10 { get; set; }
        public decimal NumOption1 { get; set; }
        public decimal NumOption2 { get; set; }
        public decimal NumOption3 { get; set; }
        public decimal NumOption4 { get; set; }
        public decimal NumOption5 { get; set; }
        public decimal NumOption6 { get; set; }
        public decimal NumOption7 { get; set; }
        public decimal NumOption8 { get; set; }
        public decimal NumOption9 { get; set; }
        public decimal NumOption10 { get; set; }
        public string StrOption1 { get; set; }
        public string StrOption2 { get; set; }
        public string StrOption3 { get; set; }
        public string StrOption4 { get; set; }
        public string StrOption5 { get; set; }
        public string StrOption6 { get; set; }
        public string StrOption7 { get; set; }
        public string StrOption8 { get; set; }
        public string StrOption9 { get; set; }
        public string StrOption10 { get; set; }
        public DateTime? DatumOption1 { get; set; }
        public DateTime? DatumOption2 { get; set; }
        public DateTime? DatumOption3 { get; set; }
        public DateTime? DatumOption4 { get; set; }
        public DateTime? DatumOption5 { get; set; }
        public DateTime? DatumOption6 { get; set; }
        public DateTime? DatumOption7 { get; set; }
        public DateTime? DatumOption8 { get; set; }
        public DateTime? DatumOption9 { get; set; }
        public DateTime? DatumOption10 { get; set; }

        // Navigation properties
        public virtual NotizenGruppenDb NotizenGruppen { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual KontakteDb Kontakte { get; set; }
    }
    #endregion
}
