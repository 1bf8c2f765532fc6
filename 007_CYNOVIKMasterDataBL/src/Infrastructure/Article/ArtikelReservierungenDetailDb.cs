/*
 * Stores one reservation detail row for an article, matrix ID and depot. It holds string
 * references to Auf, Best and Prod records, each with its StuID sub-key, along with quantities, a
 * LagerMenge and per-kind dates. Only Artikel and Depots are navigations, and every other
 * reference is a plain string.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelReservierungenDetailDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string ArtID { get; set; }
    public string ArtMatrixID { get; set; }
    public string DepotID { get; set; }
    public string AufBewID { get; set; }
    public string BestBewID { get; set; }
    /// <summary>
    /// Each quantity has a partner: AufMenge with AufMengeAus, BestMenge with BestMengeEin,
    /// ProdAusMenge with ProdAusMengeAus, and ProdEinMenge with ProdEinMengeEin. All of them are
    /// doubles that start at 0.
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
    public DateTime? AufDatum { get; set; }
    public DateTime? BestDatum { get; set; }
    public DateTime? ProdAusDatum { get; set; }
    public DateTime? ProdEinDatum { get; set; }
    public string AufStuID { get; set; }
    public bool FixeVerbindung { get; set; }
    public string BestStuID { get; set; }
    /// <summary>
    /// AusBest, Zuschnitt and Verb references follow the same pattern as ProdID and ProdStuID, with
    /// one record ID and one StuID each.
    /// </summary>
    public string AusBestBewID { get; set; }
    public string AusBestStuID { get; set; }
    public string ZuschnittProdID { get; set; }
    public string ZuschnittProdStuID { get; set; }
    public string VerbProdID { get; set; }
    public string VerbProdStuID { get; set; }

    public virtual ArtikelDb Artikel { get; set; }
    public virtual DepotsDb Depots { get; set; }
}
