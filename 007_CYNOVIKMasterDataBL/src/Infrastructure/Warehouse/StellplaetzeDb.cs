/*
 * One storage place within a depot. It has a code, int-coded kind and status, vertical-store slot
 * numbers, a set of bool usage flags, inventory data, priority and audit columns. A virtual
 * navigation leads to its DepotsDb row.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

/// <summary>
/// DepotID holds the depot key, and the Depots navigation has to be wired to it in
/// StellplaetzeDbConfiguration.
/// </summary>
public class StellplaetzeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,IEntityWithUpdateCnt
{
	public string ID { get; set; }
	public string FirmaID { get; set; }
	public string Kode { get; set; }
	public string DepotID { get; set; }
	/// <summary>
	/// Art, Status, Palettenart and Staplerstellplatz are ints whose meanings are not defined in
	/// this class.
	/// </summary>
	public int Art { get; set; }
	public int Status { get; set; }
	public string SperrGrund { get; set; }
	public bool Vertikallager { get; set; }
	/// <summary>
	/// The compartment number and position are longs, and they default to 0 when Vertikallager is
	/// false.
	/// </summary>
	public long VLFachNummer { get; set; }
	public long VLFachPosition { get; set; }
	public string Bemerkung { get; set; }
	public DateTime? CreateDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? ModifyDate { get; set; }
	public long? UpdateCnt { get; set; }
	public string CreateUser { get; set; }
	public string UpdateUser { get; set; }
	/// <summary>
	/// All these flags default to false on a new instance.
	/// </summary>
	public bool Standard { get; set; }
	public bool Versandlager { get; set; }
	public bool Ladeliste { get; set; }
	public bool Produktion { get; set; }
	public bool VKAusstellung { get; set; }
	public int Palettenart { get; set; }
	public string ABC { get; set; }
	public bool LoseWare { get; set; }
	public bool InLadelistenNichtVorschlag { get; set; }
	public bool DispositionAusschluss { get; set; }
	public string MitArbID { get; set; }
	public DateTime? DatumInventar { get; set; }
	public string BemerkungInventar { get; set; }
	public int Staplerstellplatz { get; set; }
	public int Prioritaet { get; set; }
	//Navigation
	public virtual DepotsDb Depots { get; set; }
}
