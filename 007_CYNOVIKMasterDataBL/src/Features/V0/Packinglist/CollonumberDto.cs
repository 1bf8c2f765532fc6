/*
 * Describes one parcel of a packing list as CollonumberQuery returns it. It says which packing
 * list, movement and movement part the parcel belongs to, what it holds (article, serial number,
 * quantity) and where it lies (deposit, stock position), plus its measurements and state.
 */
using System.ComponentModel.DataAnnotations;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

public class CollonumberDto
{
    /// <summary>
    /// Id is the parcel record's key; Number is the parcel number carrying the collo-number
    /// caption.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Colli Nummer
    /// </summary>
    [Display(Name = "QueryTitleCollonumber")]
    public string Number { get; set; }

    public string PackinglistId { get; set; }

    public string PackinglistmovementId { get; set; }

    public string PackinglistmovementpartId { get; set; }

    [Display(Name = "QuantityByMasterUnit")]
    public double Quantity { get; set; }

    [Display(Name = "ArticlesHeader")]
    public ArticleDto Article { get; set; }

    [Display(Name = "SerialnumberQueryTitleSerialnumber")]
    public SerialnumberDto Serialnumber { get; set; }

    [Display(Name = "DepositHeader")]
    public DepositDto Deposit { get; set; }

    [Display(Name = "StockpositionHeader")]
    public StockpositionDto Stockposition { get; set; }

    [Display(Name = "WeightGross")]
    public double Weight { get; set; }

    [Display(Name = "InfoLengthFormat")]
    public double Length { get; set; }

    [Display(Name = "InfoWidthFormat")]
    public double Width { get; set; }

    [Display(Name = "InfoHeightFormat")]
    public double Height { get; set; }

    public string PackagingtypeId { get; set; }

    public string CollaboratorId { get; set; }

    /// <summary>
    /// The same Packinglistcollostate enum that CollonumberQuery filters by through its States
    /// list.
    /// </summary>
    public Packinglistcollostate State { get; set; }
}
