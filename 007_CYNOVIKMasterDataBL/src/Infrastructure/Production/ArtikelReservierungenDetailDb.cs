/*
 * Plain data holder with get/set properties and no logic: string keys, double quantities, nullable
 * dates, audit fields and virtual navigations to ArtikelDb, ProduktionenDb and
 * ProduktionenStuecklistenDb. Nothing here checks or derives values, so keeping a key such as
 * ArtID in step with the Artikel navigation is left to the code or mapping that fills them.
 */
using System;
using System.Security;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

public class ArtikelReservierungenDetailDb: IEntityWithID, IEntityWithFirmaID, IEntityWithCreateUpdateModify, IEntityWithUpdateCnt
{
	public string ID { get; set; }

public string FirmaID { get; set; }

public string ArtID { get; set; }

public string ArtMatrixID { get; set; }

public string DepotID { get; set; }

public string AufBewID { get; set; }

public string BestBewID { get; set; }

/// <summary>
/// All quantities are double, so sums carry binary rounding: 0.1 plus 0.2 gives
/// 0.30000000000000004, not 0.3. A new instance starts every quantity at 0, so 0 cannot be told
/// apart from "never set".
/// </summary>
public double AufMenge { get; set; }

public double AufMengeAus { get; set; }

public double BestMenge { get; set; }

public double BestMengeEin { get; set; }

public double ProdAusMenge { get; set; }

public double ProdAusMengeAus { get; set; }

public double ProdEinMenge { get; set; }

public double ProdEinMengeEin { get; set; }

public double LagerMenge { get; set; }

public DateTime? CreateDate { get; set; }

public DateTime? UpdateDate { get; set; }

public DateTime? ModifyDate { get; set; }

public long? UpdateCnt { get; set; }

public string CreateUser { get; set; }

public string UpdateUser { get; set; }

public string ProdID { get; set; }

public string ProdStuID { get; set; }

/// <summary>
/// Nullable, unlike the quantities, so a missing date stays null instead of defaulting to
/// DateTime.MinValue.
/// </summary>
public DateTime? AufDatum { get; set; }

public DateTime? BestDatum { get; set; }

public DateTime? ProdAusDatum { get; set; }

public DateTime? ProdEinDatum { get; set; }

public string AufStuID { get; set; }

public bool FixeVerbindung { get; set; }

public string BestStuID { get; set; }

public string AusBestBewID { get; set; }

public string AusBestStuID { get; set; }

public string ZuschnittProdID { get; set; }

public string ZuschnittProdStuID { get; set; }

public string VerbProdID { get; set; }

public string VerbProdStuID { get; set; }



    /// <summary>
    /// Virtual, so EF Core lazy-loading proxies can override it when they are enabled; without them
    /// it stays null until loaded, for example through Include.
    /// </summary>
    public virtual ArtikelDb Artikel { get; set; }

    public virtual ProduktionenDb Produktionen { get; set; }

    public virtual ProduktionenStuecklistenDb ProduktionenStuecklisten { get; set; }

    /// <summary>
    /// EF Core's naming conventions do not pair these suffixed navigations with ZuschnittProdID or
    /// VerbProdID, so those links only hold if the model configures them explicitly.
    /// </summary>
    public virtual ProduktionenDb Produktionen_ZuschnittProdID { get; set; }

    public virtual ProduktionenStuecklistenDb ProduktionenStuecklisten_ZuschnittProdStuID { get; set; }

    public virtual ProduktionenDb Produktionen_VerbProdID { get; set; }

    public virtual ProduktionenStuecklistenDb ProduktionenStuecklisten_VerbProdStuID { get; set; }

}
