/*
 * Carries one colli number of a packing list to callers. It links the packing list, movement and
 * movement part by id, and carries the quantity, article, serial number, deposit and stock
 * position, the gross weight and dimensions, and a Packinglistcollostate. It holds data only, and
 * CollonumberQuery answers with a list of these. The Display attributes name the label for each
 * shown value.
 */
using System.ComponentModel.DataAnnotations;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.ArticleClass;
using CYNOVIK.MasterData.BL.Features.ArticleGroup;
using CYNOVIK.MasterData.BL.Features.ArticleType;
using CYNOVIK.MasterData.BL.Features.Busattribute;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Features.Manufacturer;
using CYNOVIK.MasterData.BL.Features.Packaging;
using CYNOVIK.MasterData.BL.Features.Packagingtype;
using CYNOVIK.MasterData.BL.Features.Print;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Features.Stockposition;
using CYNOVIK.MasterData.BL.Features.Stockstate;
using CYNOVIK.MasterData.BL.Features.Barcode;

namespace CYNOVIK.MasterData.BL.Features.Packinglist;

public class CollonumberDto
{
    /// <summary>
    /// Id identifies the colli record itself, while Number is the colli number shown under its own
    /// label.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Colli Nummer
    /// </summary>
    [Display(Name = "QueryTitleCollonumber")]
    public string Number { get; set; }

    /// <summary>
    /// Packing list, movement and movement part are referenced by id strings only, while article,
    /// serial number, deposit and stock position are carried as nested DTOs.
    /// </summary>
    public string PackinglistId { get; set; }

    public string PackinglistmovementId { get; set; }

    public string PackinglistmovementpartId { get; set; }

    /// <summary>
    /// Menge
    /// </summary>
    [Display(Name = "QuantityByMasterUnit")]
    public double Quantity { get; set; }

    /// <summary>
    /// Artikel
    /// </summary>
    [Display(Name = "ArticlesHeader")]
    public ArticleDto Article { get; set; }

    /// <summary>
    /// Seriennummer
    /// </summary>
    [Display(Name = "SerialnumberQueryTitleSerialnumber")]
    public SerialnumberDto Serialnumber { get; set; }

    /// <summary>
    /// Lager
    /// </summary>
    [Display(Name = "DepositHeader")]
    public DepositDto Deposit { get; set; }

    /// <summary>
    /// Lagerplatz
    /// </summary>
    [Display(Name = "StockpositionHeader")]
    public StockpositionDto Stockposition { get; set; }

    /// <summary>
    /// Gewicht
    /// </summary>
    [Display(Name = "WeightGross")]
    public double Weight { get; set; }

    /// <summary>
    /// Länge
    /// </summary>
    [Display(Name = "InfoLengthFormat")]
    public double Length { get; set; }

    /// <summary>
    /// Breite
    /// </summary>
    [Display(Name = "InfoWidthFormat")]
    public double Width { get; set; }

    /// <summary>
    /// Höhe
    /// </summary>
    [Display(Name = "InfoHeightFormat")]
    public double Height { get; set; }

    /// <summary>
    /// The packaging type is carried as an id string, with no nested DTO.
    /// </summary>
    public string PackagingtypeId { get; set; }

    public string CollaboratorId { get; set; }

    /// <summary>
    /// CollonumberQuery can filter on a list of these Packinglistcollostate values.
    /// </summary>
    public Packinglistcollostate State { get; set; }
}
