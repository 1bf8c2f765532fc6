/*
 * Represents one line of a special-price record: it points to the header through SonderprID and
 * the Sonderpreise navigation and names either an article or a classification with a unit and
 * prices. It holds ordered, delivered and done state, and ten numbered generic slots for each of
 * bool, decimal, string and date values. There is no logic; all members are auto-properties mapped
 * by Entity Framework Core, with the usual audit and update-count fields.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class SonderpreiseBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string SonderprID { get; set; }
        public string ArtID { get; set; }
        public string KlaID { get; set; }
        /// <summary>
        /// Preis, Listenpreis and PreisVK are decimal, so currency values such as 10.10 stay exact.
        /// </summary>
        public decimal Preis { get; set; }
        public string MassID { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<DateTime> UpdateDate { get; set; }
        public Nullable<DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Position is a non-nullable int, 0 when unset.
        /// </summary>
        public int Position { get; set; }
        /// <summary>
        /// Percentages are double rather than decimal, unlike the prices around them.
        /// </summary>
        public double ProzRueckverg { get; set; }
        public decimal Listenpreis { get; set; }
        public double ProzPreissicher { get; set; }
        public decimal PreisVK { get; set; }
        public string Bemerkung { get; set; }
        public bool SNPreisEdit { get; set; }
        /// <summary>
        /// Menge and MengeGeliefert are double, so 0.1 plus 0.2 delivered does not equal exactly
        /// 0.3 ordered; Erledigt is a separate bool and is not computed from them.
        /// </summary>
        public double Menge { get; set; }
        public double MengeGeliefert { get; set; }
        public bool Erledigt { get; set; }
        /// <summary>
        /// Ten numbered slots per type; a slot index means the same position across Option,
        /// NumOption, StrOption and DatumOption.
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
        /// <summary>
        /// These numeric slots are decimal, whereas the numeric slots in SeriennummernDetailDb are
        /// double.
        /// </summary>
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
        /// <summary>
        /// Date slots use the prefix DatumOption and are nullable, so null means unset rather than
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> DatumOption1 { get; set; }
        public Nullable<DateTime> DatumOption2 { get; set; }
        public Nullable<DateTime> DatumOption3 { get; set; }
        public Nullable<DateTime> DatumOption4 { get; set; }
        public Nullable<DateTime> DatumOption5 { get; set; }
        public Nullable<DateTime> DatumOption6 { get; set; }
        public Nullable<DateTime> DatumOption7 { get; set; }
        public Nullable<DateTime> DatumOption8 { get; set; }
        public Nullable<DateTime> DatumOption9 { get; set; }
        public Nullable<DateTime> DatumOption10 { get; set; }

        /// <summary>
        /// Navigation from the line back to its header; SonderpreiseDb has no collection of lines,
        /// so lines are reached only from this side.
        /// </summary>
        public virtual SonderpreiseDb Sonderpreise { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
    }
}
