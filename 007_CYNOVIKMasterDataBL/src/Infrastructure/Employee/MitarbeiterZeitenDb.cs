/*
 * Defines the entity row for MitarbeiterZeiten, linked through navigation properties to its
 * Mitarbeiter, its MitarbeiterZeitenVorgaenge entry and a master row of the same type. Because
 * EmployeeContext disables foreign key discovery, MitarbeiterZeitenDbConfiguration has to tie
 * MitArbID, MitArbZeitVgID and MitArbZeitIDMaster to these navigations. It has the ID, company,
 * audit and update-counter interfaces but not IEntityWithRadixInaktivGesperrt, so generic code
 * that filters on Inaktiv or Gesperrt does not apply to it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace  CYNOVIK.MasterData.BL.Infrastructure.Employee
{
	public class MitarbeiterZeitenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
	{
		public string ID { get; set; }
		public string FirmaID { get; set; }
		public string MitArbID { get; set; }
		/// <summary>
		/// Datum is a nullable DateTime, while StartZeit and EndeZeit below are ints, so the time
		/// of day is not part of Datum.
		/// </summary>
		public DateTime? Datum { get; set; }
		/// <summary>
		/// Dauer and Menge are double, unlike the decimal price fields, so comparing them for exact
		/// equality is unreliable.
		/// </summary>
		public double Dauer { get; set; }
		public double Menge { get; set; }
		public string ArbSchID { get; set; }
		public string Bemerkung { get; set; }
		public string UpdateUser { get; set; }
		public string CreateUser { get; set; }
		public long? UpdateCnt { get; set; }
		public DateTime? ModifyDate { get; set; }
		public DateTime? UpdateDate { get; set; }
		public DateTime? CreateDate { get; set; }
		public int StartZeit { get; set; }
		public int EndeZeit { get; set; }
		public string MitArbZeitVgID { get; set; }
		public string RscRepID { get; set; }
		public string PrjID { get; set; }
		public decimal PreisHW { get; set; }
		public string RscID { get; set; }
		public string AufID { get; set; }
		public string AufBewID { get; set; }
		public string AufStuID { get; set; }
		public string TerminalStart { get; set; }
		public string TerminalStop { get; set; }
		/// <summary>
		/// RscRepNummer is a non-nullable long, so rows without a value store 0, not null.
		/// </summary>
		public long RscRepNummer { get; set; }
		public string KontoID { get; set; }
		public string KoaID { get; set; }
		public string KoeID { get; set; }
		public string ZktrID { get; set; }
		public string KbID { get; set; }
		public string PSPDetID { get; set; }
		public string ProdID { get; set; }
		public string CallID { get; set; }
		public bool Fakturieren { get; set; }
		/// <summary>
		/// The Option, NumOption, StrOption and DatumOption groups each hold ten numbered fields of
		/// one type. Code selecting one by index needs a switch or reflection, since they are not a
		/// collection.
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
		/// The coordinates are nullable doubles, so a row can have no start or stop position. The
		/// longitude names are StartLongitude and StopLonitude, and code must use them exactly as
		/// spelled.
		/// </summary>
		public double? StartLongitude { get; set; }
		public double? StopLonitude { get; set; }
		public double? StartLatitude { get; set; }
		public double? StopLatitude { get; set; }
		/// <summary>
		/// MitArbZeitIDMaster refers to another MitarbeiterZeiten row, giving a self-reference that
		/// is loaded through the navigation at the end of the class.
		/// </summary>
		public string MitArbZeitIDMaster { get; set; }
		public virtual MitarbeiterDb Mitarbeiter { get; set; }
		public virtual MitarbeiterZeitenVorgaengeDb MitarbeiterZeitenVorgaenge { get; set; }
		/// <summary>
		/// This navigation has the same type as its owner, so loading it repeatedly can walk a
		/// chain of master rows. Nothing in the entity prevents a cycle.
		/// </summary>
		public virtual MitarbeiterZeitenDb MitarbeiterZeiten_MitArbZeitIDMaster { get; set; }
	}
}
