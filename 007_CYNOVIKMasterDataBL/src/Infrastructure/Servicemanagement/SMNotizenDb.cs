/*
 * Defines a persistence entity of plain get/set properties with no logic. It holds several ID
 * strings, timestamps, text in three properties, forty generic option slots, and virtual
 * navigations to five other entity classes. Nothing in the class links an ID string to its
 * navigation or validates any value, so consistency rests on the callers and on the model mapping.
 * Its interfaces let generic code typed against them process it together with other entities.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class SMNotizenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string TckID { get; set; }
        public string AktID { get; set; }
        /// <summary>
        /// Datum is nullable here, unlike the non-nullable Datum on SMPlanzeitenDb, so readers must
        /// handle null.
        /// </summary>
        public DateTime? Datum { get; set; }
        /// <summary>
        /// Zeit is an int, so it holds whole numbers only, and this class fixes no unit for it.
        /// </summary>
        public int Zeit { get; set; }
        public string MitArbID { get; set; }
        public string Text { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string NtzGrpID { get; set; }
        public DateTime? ErledigtAm { get; set; }
        public string KontaktID { get; set; }
        public string CallID { get; set; }
        /// <summary>
        /// Typ and IntExt are bare ints, and no enum here ties a number to a meaning, so any int is
        /// accepted.
        /// </summary>
        public int Typ { get; set; }
        public string TextLongHTML { get; set; }
        public string TextLongRTF { get; set; }
        public DateTime? GelesenAm { get; set; }
        public DateTime? SentOn { get; set; }
        public int IntExt { get; set; }
        /// <summary>
        /// The ten bool, ten decimal, ten string and ten nullable date slots have no fixed meaning
        /// in this class. A new instance starts with false, 0, null and null respectively.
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
        

        /// <summary>
        /// The navigations are virtual so that EF Core lazy-loading proxies can override them when
        /// that feature is used. EF Core's naming convention would not pair TckID, AktID, MitArbID,
        /// KontaktID or CallID with these navigations by name alone.
        /// </summary>
        public virtual TicketsDb Tickets { get; set; }

        public virtual AktivitaetenDb Aktivitaeten { get; set; }

        public virtual MitarbeiterDb Mitarbeiter { get; set; }

        public virtual KontakteDb Kontakte { get; set; }

        public virtual CallsDb Calls { get; set; }
    }
}
