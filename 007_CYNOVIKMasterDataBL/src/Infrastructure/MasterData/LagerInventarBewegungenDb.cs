/*
 * Holds one EF Core row of stock quantities for one ArtID, DepotID and Stellplatz on a Datum, with
 * a LagerInventar navigation to its LagerInventarDb header. Quantities are kept in up to three
 * units: two VPK levels with conversion factors and a base MassID with Menge. A long set of
 * per-category Ein/Aus quantities follows, then inventory count and difference, then a suffix-2
 * twin of most of these. The class carries no logic, so what fills the quantities and how they
 * relate is up to whoever writes the row.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

/// <summary>
/// There is no constructor, so every quantity starts at 0, every flag at false, and every string
/// and nullable date at null.
/// </summary>
public class LagerInventarBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string LagerInvID { get; set; }
    public string ArtID { get; set; }
    public string ArtMatrixID { get; set; }
    public string DepotID { get; set; }
    public string Stellplatz { get; set; }
    /// <summary>
    /// Datum is not nullable, so an unset value reads as DateTime.MinValue rather than null.
    /// </summary>
    public DateTime Datum { get; set; }
    public string MassIDVPK1 { get; set; }
    /// <summary>
    /// Each VPK level pairs a unit ID, a double quantity and a decimal conversion factor. C# has no
    /// implicit conversion between double and decimal, so combining a Menge with an Umrechnung
    /// needs an explicit cast.
    /// </summary>
    public double MengeVPK1 { get; set; }
    public decimal UmrechnungVPK1 { get; set; }
    public string MassIDVPK2 { get; set; }
    public double MengeVPK2 { get; set; }
    public decimal UmrechnungVPK2 { get; set; }
    public string MassID { get; set; }
    public double Menge { get; set; }
    /// <summary>
    /// All category quantities are double and default to 0. A row that touches only one category
    /// therefore leaves every other category at 0.
    /// </summary>
    public double AusgangMenge { get; set; }
    public double EingangMenge { get; set; }
    public double AnfangMenge { get; set; }
    public double EinkaufMenge { get; set; }
    public double VerkaufMenge { get; set; }
    public double ProdEinMenge { get; set; }
    public double ProdAusMenge { get; set; }
    public double ProdAktuellMenge { get; set; }
    public double AnsLiefEinMenge { get; set; }
    public double AnsLiefAusMenge { get; set; }
    public double AnsKunEinMenge { get; set; }
    public double AnsKunAusMenge { get; set; }
    public double AnsKunLiefEinMenge { get; set; }
    public double AnsKunLiefAusMenge { get; set; }
    public double BearbLiefEinMenge { get; set; }
    public double BearbLiefAusMenge { get; set; }
    public double BearbKunEinMenge { get; set; }
    public double BearbKunAusMenge { get; set; }
    public double ReparLiefEinMenge { get; set; }
    public double ReparLiefAusMenge { get; set; }
    public double ReparKunEinMenge { get; set; }
    public double ReparKunAusMenge { get; set; }
    public double ReparLagerEinMenge { get; set; }
    public double ReparLagerAusMenge { get; set; }
    public double KonsLiefEinMenge { get; set; }
    public double KonsLiefAusMenge { get; set; }
    public double KonsKunEinMenge { get; set; }
    public double KonsKunAusMenge { get; set; }
    public double LeiheKunEinMenge { get; set; }
    public double LeiheKunAusMenge { get; set; }
    public bool InventarGebucht { get; set; }
    public double InventarMenge { get; set; }
    public double InventarDifferenz { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string LagerBewID { get; set; }
    /// <summary>
    /// BestandNeuBerechnen is an int here, whereas LagerInventarDb stores a bool of the same name.
    /// Copying between them needs a conversion.
    /// </summary>
    public int BestandNeuBerechnen { get; set; }
    public string StplID { get; set; }
    /// <summary>
    /// LagerInvListeID, Position and InvListe have no navigation, so they are stored as plain
    /// values only.
    /// </summary>
    public string LagerInvListeID { get; set; }
    public int Position { get; set; }
    public bool InvListe { get; set; }
    public string Snid { get; set; }
    /// <summary>
    /// Every category quantity, InventarMenge and InventarDifferenz has a suffix-2 twin in this
    /// block. Menge and the two VPK quantities do not.
    /// </summary>
    public double AnfangMenge2 { get; set; }
    public double AnsKunAusMenge2 { get; set; }
    public double AnsKunEinMenge2 { get; set; }
    public double AnsKunLiefAusMenge2 { get; set; }
    public double AnsKunLiefEinMenge2 { get; set; }
    public double AnsLiefAusMenge2 { get; set; }
    public double AnsLiefEinMenge2 { get; set; }
    public double AusgangMenge2 { get; set; }
    public double BearbKunAusMenge2 { get; set; }
    public double BearbKunEinMenge2 { get; set; }
    public double BearbLiefAusMenge2 { get; set; }
    public double BearbLiefEinMenge2 { get; set; }
    public double EingangMenge2 { get; set; }
    public double EinkaufMenge2 { get; set; }
    public double InventarDifferenz2 { get; set; }
    public double InventarMenge2 { get; set; }
    public double KonsKunAusMenge2 { get; set; }
    public double KonsKunEinMenge2 { get; set; }
    public double KonsLiefAusMenge2 { get; set; }
    public double KonsLiefEinMenge2 { get; set; }
    public double LeiheKunAusMenge2 { get; set; }
    public double LeiheKunEinMenge2 { get; set; }
    public double ProdAktuellMenge2 { get; set; }
    public double ProdAusMenge2 { get; set; }
    public double ProdEinMenge2 { get; set; }
    public double ReparKunAusMenge2 { get; set; }
    public double ReparKunEinMenge2 { get; set; }
    public double ReparLagerAusMenge2 { get; set; }
    public double ReparLagerEinMenge2 { get; set; }
    public double ReparLiefAusMenge2 { get; set; }
    public double ReparLiefEinMenge2 { get; set; }
    public double VerkaufMenge2 { get; set; }
    public string StellplatzText { get; set; }
    public bool AutomatischErstellt { get; set; }
    public virtual LagerInventarDb LagerInventar { get; set; }
    public virtual ArtikelDb Artikel { get; set; }
    public virtual DepotsDb Depots { get; set; }
    /// <summary>
    /// Three navigations target MasseinheitenDb, so EF Core needs each relation configured
    /// explicitly. The two suffixed ones name MassIDVPK1 and MassIDVPK2, and Masseinheiten carries
    /// no suffix.
    /// </summary>
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }
    public virtual MasseinheitenDb Masseinheiten { get; set; }
    public virtual StellplaetzeDb Stellplaetze { get; set; }
    public virtual SeriennummernDb Seriennummern { get; set; }
}
