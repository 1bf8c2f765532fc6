/*
 * Carries one part of a production to callers, linked to it by ProdId. It holds the deposit, stock
 * position and article of the work step, the master article, two units, a time type, a serial
 * number and several quantities. A region at the end adds the available stock position and the
 * available quantities, so a caller can warn when the part takes more than is available.
 */
using System.ComponentModel.DataAnnotations;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Features.LoadingUnitType;
using CYNOVIK.MasterData.BL.Features.Packaging;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Features.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.Production;

public class ProductionpartDto
{
    public string ProdId { get; set; }

    public string Id { get; set; }

    /// <summary>
    /// Lagernummer
    /// </summary>
    public DepositDto Deposit { get; set; }

    /// <summary>
    /// Lagerplatz
    /// </summary>
    [Display(Name = "StockpositionHeader")]
    public StockpositionDto Stockposition { get; set; }

    /// <summary>
    /// Artikelnummer
    /// </summary>
    [Display(Name = "InfoArticleVonWorkstep")]
    public ArticleDto Article { get; set; }
    
    /// <summary>
    /// ArticleMaster is a second article reference kept beside Article, which is labelled as the
    /// work step's article.
    /// </summary>
    [Display(Name = "ProductionArticleMaster")]
    public ArticleDto ArticleMaster { get; set; }

    /// <summary>
    /// Einheit
    /// </summary>
    [Display(Name = "UnitHeader")]
    public string UnitId_Article { get; set; }
    
    /// <summary>
    /// UnitId is labelled as the work step's unit, while UnitId_Article carries the unit under the
    /// general unit label. Both are plain id strings.
    /// </summary>
    [Display(Name = "InfoUnitIdVonWorkstep")]
    public string UnitId { get; set; }
    
    public string EmployeeTimeTypeId { get; set; }
    
    public string EmployeeTimeType { get; set; }
    /// <summary>
    /// Decimalplaces is stored beside the quantities, and nothing in this type rounds them with it.
    /// </summary>
    public int Decimalplaces { get; set; }

    /// <summary>
    /// Seriennummer
    /// </summary>
    [Display(Name = "SerialnumberQueryDescriptionOrder")]
    public SerialnumberDto Serialnumber { get; set; }

    /// <summary>
    /// QuantityFactor is stored only, and no property here is derived from it.
    /// </summary>
    public double QuantityFactor { get; set; }

    /// <summary>
    /// Menge
    /// </summary>
    [Display(Name = "QuantityHeader")]
    public double Quantity { get; set; }
    
    /// <summary>
    /// Menge 5 (Gesamtmenge)
    /// </summary>
    [Display(Name = "ProductionpartQuantityTotal")]
    public double QuantityTotal { get; set; }
    
    /// <summary>
    /// Menge 2 (Umgelagert)
    /// </summary>
    [Display(Name = "ProviderQuantityTransfered")]
    public double QuantityTransfered { get; set; }

    /// <summary>
    /// A plain flag set by whoever builds the DTO.
    /// </summary>
    public bool IsLastWorkStep { get; set; }

    #region für die Warning, dass mehr entnommen wird als verfügbar
    /// <summary>
    /// Shares the StockpositionHeader label with Stockposition, so both show under the same
    /// heading.
    /// </summary>
    [Display(Name = "StockpositionHeader")]
    public StockpositionDto StockpositionAvailable { get; set; }
    /// <summary>
    /// The available quantities at stock position level and at deposit level are kept apart from
    /// Quantity, so the two can be compared.
    /// </summary>
    public double QuantityStockpositionAvailable { get; set; }
    public double QuantityDepositAvailable { get; set; }
    #endregion
}
