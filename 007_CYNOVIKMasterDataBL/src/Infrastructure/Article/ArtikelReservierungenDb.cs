/*
 * Holds AufMenge, BestMenge, ProdAusMenge and ProdEinMenge for an article, matrix ID and depot on
 * a given Datum. The quantities are doubles that read 0 when unset, and Artikel and Depots are the
 * only navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelReservierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string ArtID { get; set; }
    public string ArtMatrixID { get; set; }
    public string DepotID { get; set; }
    public DateTime? Datum { get; set; }
    public double AufMenge { get; set; }
    public double BestMenge { get; set; }
    public double ProdAusMenge { get; set; }
    public double ProdEinMenge { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// Frei counterparts exist only for the Best and ProdEin quantities, not for Auf or ProdAus.
    /// </summary>
    public double BestMengeFrei { get; set; }
    public double ProdEinMengeFrei { get; set; }

    public virtual ArtikelDb Artikel { get; set; }
    public virtual DepotsDb Depots { get; set; }
}
