/*
 * Maps table IOKLASSIFIZIERUNGEN to an entity keyed by a string ID of at most 25 characters.
 * Besides its column properties it carries two navigation properties marked NotMapped, which
 * Entity Framework neither loads nor saves, so they stay null unless other code assigns them. It
 * implements IEntityWithCreateUpdateModify and IEntityWithRadixInaktivGesperrt.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
	[Table("IOKLASSIFIZIERUNGEN")]
    public class KlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithRadixInaktivGesperrt
    {
        [Key]
        [MaxLength(25)]
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string KlaDefID { get; set; }

        public string KlaVaterID { get; set; }

        /// <summary>
        /// Kode1 to Kode10 are ten separate string columns, and their count is fixed by the class
        /// shape, so another slot needs a new property and column.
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

        /// <summary>
        /// Gesperrt is a nullable DateTime, while Inaktiv is a plain bool that defaults to false.
        /// </summary>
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

		[NotMapped]
        public virtual KlassifizierungsDefDb KlassifizierungsDef { get; set; }

		/// <summary>
		/// Its type is this same class, so it can hold another row of the table, but no annotation
		/// ties it to KlaVaterID.
		/// </summary>
		[NotMapped]
		public virtual KlassifizierungenDb Klassifizierungen_KlaVaterID { get; set; }
    }
}
