/*
 * Defines the MediatR requests for creating, replacing and patching an article, each answered with
 * a string. The shared base holds article attributes that are all nullable, so each can be left
 * out of a request. The post variant adds the article code, serial number settings, article type,
 * a stock movement flag and nested lists of units, sheets and prices. The put and patch variants
 * add only the Id of the article to change.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.Article;

/// <summary>
/// Each property is nullable, so a request can leave any of them unset.
/// </summary>
public class ArticleBaseCommand : IRequest<string>
{
    public string? Searchtext { get; set; }
    public string? Barcode { get; set; }
    public string? Model { get; set; }
    public string? Producer { get; set; }
    public bool? Inactive { get; set; }
    public System.DateTime? Blocked { get; set; }
    public bool? IsDiscontinued { get; set; }
    public string? WarrantyCustomer { get; set; }
    public decimal? MinimumOrderQuantitySales { get; set; }
    public int? PriceUnit { get; set; }
    public IntrastatMovingtype? IntrastatTypeOfMovement { get; set; }
    public string? IntrastatOriginCountry { get; set; }
    public string? IntrastatGroup { get; set; }
    public decimal? IntrastatConversion { get; set; }
    /// <summary>
    /// Description is a value object from the Common namespace; null and an empty list are distinct
    /// values for this property.
    /// </summary>
    public List<Description>? Descriptions { get; set; }
    /// <summary>
    /// Beschreibungsnummer für Angebot
    /// </summary>
    public int? DescriptionNumberOffer { get; set; }
    /// <summary>
    /// Beschreibungsnummer für Auftrag
    /// </summary>
    public int? DescriptionNumberOrder { get; set; }
    /// <summary>
    /// Beschreibungsnummer für Lieferschein
    /// </summary>
    public int? DescriptionNumberDeliveryNote { get; set; }
    /// <summary>
    /// Beschreibungsnummer für Rechnung
    /// </summary>
    public int? DescriptionNumberInvoice { get; set; }
    /// <summary>
    /// Beschreibungsnummer für Artikel
    /// </summary>
    public int? DescriptionNumberArticle { get; set; }
    /// <summary>
    /// Beschreibungsnummer für Bestellung
    /// </summary>
    public int? DescriptionNumberPurchaseOrder { get; set; }
    /// <summary>
    /// Beschreibungsnummer für Katalog
    /// </summary>
    public int? DescriptionNumberCatalog { get; set; }



}

public class ArticlePostCommand : ArticleBaseCommand
{

    public string Code { get; set; }
    public string? MeasurementUnitCode { get; set; }
    /// <summary>
    /// These bool and enum properties are not nullable, so an omitted value arrives as false or as
    /// the enum's zero value.
    /// </summary>
    public bool IsSerialnumberActiv { get; set; }
    public bool IsLottoSerialnumber { get; set; }
    public CreateSntype CreateSerialnumber { get; set; }
    public string? SerialnumberPrefix { get; set; }
    public Articletype Articletype { get; set; }
    public bool IsStockmovement { get; set; }
    public List<V0.MeasurementUnit.MeasurementUnitDto>? MeasurementUnits { get; set; }
    public List<Articlesheet>? Articlesheets { get; set; }
    public List<Price>? Prices { get; set; }
}

public class ArticlePutCommand : ArticleBaseCommand
{
    /// <summary>
    /// Put and patch carry the same data; only their types differ, and MediatR routes each type to
    /// its own handler.
    /// </summary>
    public string Id { get; set; }

}

public class ArticlePatchCommand : ArticleBaseCommand
{
    public string Id { get; set; }
}
