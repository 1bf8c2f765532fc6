/*
 * Quantity held at one storage place for an article, article variant or serial number. It carries
 * its own block flag, a blocked-until date and audit columns, with navigations to StellplaetzeDb,
 * DepotsDb and SeriennummernDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

public class StellplaetzeSummenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,IEntityWithUpdateCnt
{
	public string ID { get; set; }
	public string FirmaID { get; set; }
	/// <summary>
	/// StplID, DepotID and Snid are the keys behind the three navigations. Snid can be left null
	/// when the row is not tied to a serial number.
	/// </summary>
	public string StplID { get; set; }
	public string DepotID { get; set; }
	public string ArtID { get; set; }
	public string ArtMatrixID { get; set; }
	public string Snid { get; set; }
	public double Menge { get; set; }
	public string MassID { get; set; }
	public DateTime? Eingangsdatum { get; set; }
	/// <summary>
	/// Gesperrt is a bool here, not a date as in SeriennummernDb, and GesperrtBis holds the
	/// optional end of the block.
	/// </summary>
	public bool Gesperrt { get; set; }
	public string SperrGrund { get; set; }
	public string Bemerkung { get; set; }
	public DateTime? CreateDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? ModifyDate { get; set; }
	public long? UpdateCnt { get; set; }
	public string CreateUser { get; set; }
	public string UpdateUser { get; set; }
	public DateTime? GesperrtBis { get; set; }
	
	//Navigation
	public virtual StellplaetzeDb Stellplaetze { get; set; }
	/// <summary>
	/// These navigations are virtual like the others, so they can be lazy-loaded only when proxies
	/// are enabled, and they are otherwise null until loaded.
	/// </summary>
	public virtual DepotsDb Depots { get; set; }
	public virtual SeriennummernDb Seriennummern { get; set; }
}
