/*
 * Carries one production record to callers: its code, quantities, unit and ProductionState, the
 * customer, article and order, and the deposit and stock position it uses. It also holds the
 * outgoing deposit and stock position for inhouse work, ids of related records, and the serial
 * number quantities of its order. The type holds data only, and its nested DTOs come from the
 * article, customer, deposit, serial number and stock position features.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Customer;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Features.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.Production;

public class ProductionDto
{
    public string Id { get; set; }

    [Display(Name = "InfoProductionCodeVorhanden")]
    public string Code { get; set; }
    
    /// <summary>
    /// DocId and StuId are kept as plain id strings, as are ProdstuId and ProdidProdstuid below.
    /// </summary>
    public string DocId { get; set; }
    
    public string StuId { get; set; }
    
    /// <summary>
    /// Lagernummer
    /// </summary>
    [Display(Name = "DepositHeader")]
    public DepositDto Deposit { get; set; }
    
    /// <summary>
    /// Lagerplatz
    /// </summary>
    [Display(Name = "StockpositionHeader")]
    public StockpositionDto Stockposition { get; set; }
    
    /// <summary>
    /// Quantity, QuantityBooked and QuantityOpen are stored separately, and nothing in this type
    /// derives one from the others. Whoever fills the DTO must set each of them.
    /// </summary>
    [Display(Name = "ProductionQuantity")]
    public double Quantity { get; set; }
    
    [Display(Name = "ProductionQuantityBooked")]
    public double QuantityBooked { get; set; }
    
    [Display(Name = "ProductionQuantityOpen")]
    public double QuantityOpen { get; set; }
    
    /// <summary>
    /// The unit is carried as both an id and a code, with no nested unit DTO.
    /// </summary>
    public string UnitId { get; set; }
    public string UnitCode { get; set; }
    public string ProdstuId { get; set; }
    public string ProdidProdstuid { get; set; }
    
    public ProductionState State { get; set; }

    /// <summary>
    /// Kunde
    /// </summary>
    [Display(Name = "CustomerHeader")]
    public CustomerDto Customer { get; set; }
    
    /// <summary>
    /// Artikelnummer
    /// </summary>
    [Display(Name = "ArticleHeader")]
    public ArticleDto Article { get; set; }
    
    /// <summary>
    /// Lagernummer Ausgangslager (Inhouse)
    /// </summary>
    [Display(Name = "DepositOutgoingHeader")]
    public DepositDto DepositOutgoing { get; set; }
    
    /// <summary>
    /// Lagerplatz Ausgangslager (Inhouse)
    /// </summary>
    [Display(Name = "StockpositionOutgoingHeader")]
    public StockpositionDto StockpositionOutgoing { get; set; }
    
    /// <summary>
    /// Ordermovement ID
    /// </summary>
    public string OrdermovementId { get; set; }
    
    /// <summary>
    /// Order
    /// </summary>
    [Display(Name = "ProductionOrder")]
    public string Order { get; set; }
    
    /// <summary>
    /// Four stock template ids, one for each named purpose: transfer, defective, incoming and
    /// outgoing. All are plain strings.
    /// </summary>
    public string StocktemplateIdTransfer { get; set; }
    
    public string StocktemplateIdDefective { get; set; }
    
    public string StocktemplateIdIncoming { get; set; }
    
    public string StocktemplateIdOutgoing { get; set; }

    /// <summary>
    /// There is no initializer, so this list stays null until the builder assigns it.
    /// </summary>
    public List<SerialnumberquantityDto> OrderSerialnumberquantities { get; set; }
}
