/*
 * Holds one row with a DatumZeit timestamp, a BenID, an optional ComputerName, a ProtText, an int
 * Art, a HistZugPwd, a KzdID and optional KunId and LiefID. It also carries the ID, company and
 * audit fields of the shared JalraRo interfaces and has no methods.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class HistoryZugriffsdatenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
{
	public string ID { get; set; } 

	public string FirmaID { get; set; } 

	public DateTime? CreateDate { get; set; } 

	public DateTime? UpdateDate { get; set; } 

	public DateTime? ModifyDate { get; set; } 

	public long? UpdateCnt { get; set; } 

	public string? CreateUser { get; set; } 

	public string? UpdateUser { get; set; } 

	/// <summary>
	/// Separate from CreateDate, so the two can differ; this class fills neither.
	/// </summary>
	public DateTime? DatumZeit { get; set; } 

	public string BenID { get; set; } 

	public string? ComputerName { get; set; } 

	public string ProtText { get; set; } 

	/// <summary>
	/// Plain int with no enum or range check here, so any integer can be stored.
	/// </summary>
	public int Art { get; set; } 

	public string HistZugPwd { get; set; } 

	public string KzdID { get; set; } 

	/// <summary>
	/// Spelled KunId, not KunID as in the other entities, so anything that matches properties by
	/// name must use this casing.
	/// </summary>
	public string? KunId { get; set; } 

	public string? LiefID { get; set; } 
}
