/*
 * Stores last-movement figures for an article and matrix ID. The Ek, Vk and Ba groups each have a
 * date and a price, and Ek also has a supplier ID. Every field exists twice, once plain and once
 * with a V prefix, and the row also carries a LagerBewID reference.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class ArtikelLagerDatenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Artid { get; set; }
    public string ArtMatrixID { get; set; }
    /// <summary>
    /// Dates are nullable, so an unset date stays null, but the matching prices are non-nullable
    /// decimals that read 0 when unset. A 0 price alone therefore does not show whether a date was
    /// recorded.
    /// </summary>
    public DateTime? LetzterEkDatum { get; set; }
    public DateTime? VLetzterEkDatum { get; set; }
    public decimal LetzterEkPreis { get; set; }
    public decimal VLetzterEkPreis { get; set; }
    public string LetzterEkLiefID { get; set; }
    public string VLetzterEkLiefID { get; set; }
    public DateTime? LetzterVkDatum { get; set; }
    public DateTime? VLetzterVkDatum { get; set; }
    public decimal LetzterVkPreis { get; set; }
    public decimal VLetzterVkPreis { get; set; }
    public DateTime? LetzterBaDatum { get; set; }
    public DateTime? VLetzterBaDatum { get; set; }
    public decimal LetzterBaPreis { get; set; }
    public decimal VLetzterBaPreis { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string LagerBewID { get; set; }
    
    /// <summary>
    /// The navigation name Artikel_Artid pairs with the lower-case Artid key above, and
    /// LagerBewegungen sits beside LagerBewID.
    /// </summary>
    public virtual ArtikelDb Artikel_Artid { get; set; }
    public virtual LagerBewegungenDb LagerBewegungen { get; set; }

}
