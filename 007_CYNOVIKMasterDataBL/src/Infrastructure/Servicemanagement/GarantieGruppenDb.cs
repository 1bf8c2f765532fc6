/*
 * Holds one row with a Kode, a TxtID, two int guarantee values, HerstellerAkt and LieferantAkt
 * flags, a Bemerkung, and the ID, company and audit fields of the shared interfaces. It has no
 * methods, and besides those interfaces it implements IEntityWithRadixInaktivGesperrt.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class GarantieGruppenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
{
	public string ID { get; set; } 

	public string FirmaID { get; set; } 

	public string Kode { get; set; } 

	public string TxtID { get; set; } 

	public int Garantie { get; set; } 

	public bool HerstellerAkt { get; set; } 

	public bool LieferantAkt { get; set; } 

	public string Bemerkung { get; set; } 

	/// <summary>
	/// Gesperrt is a nullable DateTime, so null and a set date are its two states, while Inaktiv is
	/// a plain bool.
	/// </summary>
	public DateTime? Gesperrt { get; set; } 

	public bool Inaktiv { get; set; } 

	public DateTime? CreateDate { get; set; } 

	public DateTime? UpdateDate { get; set; } 

	public DateTime? ModifyDate { get; set; } 

	public long? UpdateCnt { get; set; } 

	public string? CreateUser { get; set; } 

	public string? UpdateUser { get; set; } 

	/// <summary>
	/// Stored beside Garantie; the class derives neither value from the other, so both must be set.
	/// </summary>
	public int GarantieTage { get; set; } 
}
