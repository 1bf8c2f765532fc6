/*
 * Plain entity class with no logic, holding one detail row linked to a ZusatzFelderDefDb. It
 * carries a key, firm, three labels, audit users and dates, and an update counter to satisfy its
 * interfaces. It also has forty typed option slots and a navigation to the definition.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// Every implemented interface is matched by properties below: FirmaID, Bezeichnung1 to 3, the
    /// Create/Update/Modify users and dates, ID and UpdateCnt.
    /// </summary>
    public class ZusatzFelderDefDetailDb : IEntityWithFirmaID, IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string Kode { get; set; }
        public string FirmaID { get; set; }
        public string ZusFeldDefID { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public int Folge { get; set; }
        public bool Inaktiv { get; set; }
        public string UpdateUser { get; set; }
        public string CreateUser { get; set; }
        /// <summary>
        /// UpdateCnt and the three dates are nullable, so a new unsaved row can leave them null.
        /// The int, bool and decimal fields below cannot be null and default to 0 or false.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? CreateDate { get; set; }
        public int Farbe { get; set; }
        /// <summary>
        /// Option, StrOption, NumOption and DatOption each give ten numbered slots, forty in all.
        /// This class fixes no meaning for any of them.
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
        public DateTime? DatOption1 { get; set; }
        public DateTime? DatOption2 { get; set; }
        public DateTime? DatOption3 { get; set; }
        public DateTime? DatOption4 { get; set; }
        public DateTime? DatOption5 { get; set; }
        public DateTime? DatOption6 { get; set; }
        public DateTime? DatOption7 { get; set; }
        public DateTime? DatOption8 { get; set; }
        public DateTime? DatOption9 { get; set; }
        public DateTime? DatOption10 { get; set; }

        /// <summary>
        /// Declared virtual so EF Core lazy-loading proxies, if enabled, can override it. Otherwise
        /// it stays null until loaded, for example with Include.
        /// </summary>
        public virtual ZusatzFelderDefDb ZusatzFelderDef { get; set; }
    }
}
