/*
 * Exposes article master data and its sub-records (prices, measurement units, barcodes, supplier
 * customer numbers, alternates, deposit data and quantities) as HTTP endpoints. Each endpoint
 * builds or binds one MediatR request and returns whatever its handler yields, with no logic of
 * its own in between. Reads come in three shapes: a filtered list bound from the query string, a
 * list narrowed to one parent article taken from the route, and a single record fetched by running
 * the same list query with only Id set and taking its first element. Writes pass the bound command
 * through and return the handler's string or bool result unchanged.
 */
using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.Core.BL.Radix.Features.Article;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;
using CYNOVIK.MasterData.BL.Features.V0.Article.ArticleBarcode;
using CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData;
using CYNOVIK.MasterData.BL.Features.V0.Article.ArticleSupplierCustomerNumber;
using CYNOVIK.MasterData.BL.Features.V0.Price;
using CYNOVIK.MasterData.BL.Features.V1.Article;
using CYNOVIK.MasterData.BL.Features.V1.ArticleMeasurementUnit;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers;

/// <summary>
/// The mediator is handed to the base controller, and every action sends through the inherited
/// _Mediator, so the request type alone decides which handler runs.
/// </summary>
public class ArticlesController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
{
    // get
    [HttpGet]
    public async Task<List<ArticleDto>> Get([FromQuery] CoreArticleQuery request)
    {
        // Both Get overloads can share a name because their parameter types differ, and their
        // route templates ("" versus "id/{id}") keep them apart.
        var result = await _Mediator.Send(request);
        return result;
    }

    // get
    [HttpGet("id/{id}")]
    public async Task<ArticleDto?> Get([FromRoute] string id)
    {
        // Reuses the list query with only Id filled in, so other filter properties keep their
        // defaults. FirstOrDefault returns null when nothing matches, which ASP.NET Core by
        // default answers with 204 No Content rather than 404.
        var result = await _Mediator.Send(new CoreArticleQuery { Id = id });
        return result.FirstOrDefault();
    }

    //Liste
    [HttpGet("list")]
    public async Task<List<IdCodeDescription>> GetList([FromQuery] CoreArticleListQuery request)
    {
        // Returns IdCodeDescription items instead of full ArticleDto records, with filters bound
        // from the query string.
        var result = await _Mediator.Send(request);
        return result;
    }

    //Count
    [HttpGet("count")]
    public async Task<long> GetCount([FromQuery] CoreArticleCountQuery request)
    {
        // The handler's count is passed through as a long; nothing here checks that its filters
        // mirror those of the list query.
        var actionResult = await _Mediator.Send(request);
        return actionResult;
    }

    // Post
    [HttpPost]
    public async Task<string> Post(ArticlePostCommand request)
    {
        // The handler's string result is returned as is, without being inspected or wrapped.
        var result = await _Mediator.Send(request);
        return result;
    }

    // Patch
    [HttpPatch]
    public async Task<string> Patch(ArticlePatchCommand request)
    {
        // Patch takes no id from the route, so the command itself must carry whatever identifies
        // the article.
        var result = await _Mediator.Send(request);
        return result;
    }

    //
    // Subobjects
    // 

    [HttpGet("id/{id}/prices")]
    public async Task<List<PriceDto>> GetPricesForArticle([FromRoute] string id)
    {
        // Prices filter by ArtId, unlike the other sub-record queries, which use ArticleId; the
        // route id is copied there.
        var result = await _Mediator.Send(new PriceQuery { ArtId = id });
        return result;
    }

    [HttpGet("id/{id}/measurementUnits")]
    public async Task<List<ArticleMeasurementUnitDto>> GetMeasurementUnitsForArticle([FromRoute] string id)
    {
        // On this article-scoped route, id is the parent article and goes into ArticleId. The
        // measurementUnits/id/{id} route below instead puts it in Id to select one unit.
        var result = await _Mediator.Send(new ArticleMeasurementUnitQuery { ArticleId = id });
        return result;
    }

    /// <summary>
    /// A third Get overload; its ArticleMeasurementUnitQuery parameter type and the
    /// "measurementUnits" route distinguish it from the article reads above.
    /// </summary>
    [HttpGet("measurementUnits")]
    public async Task<List<ArticleMeasurementUnitDto>> Get([FromQuery] ArticleMeasurementUnitQuery request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpGet("measurementUnits/id/{id}")]
    public async Task<ArticleMeasurementUnitDto?> GetMeasurementUnits([FromRoute] string id)
    {
        // Same single-record pattern as the article lookup: the list query is narrowed by Id,
        // giving the first match or null.
        var result = await _Mediator.Send(new ArticleMeasurementUnitQuery { Id = id });
        return result.FirstOrDefault();
    }

    [HttpPost("measurementUnits")]
    public async Task<string> PostMeasurementUnit(ArticleMeasurementUnitPostCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpPatch("measurementUnits")]
    public async Task<string> PatchMeasurementUnit(ArticleMeasurementUnitPatchCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpDelete("measurementUnits")]
    public async Task<bool> DeleteMeasurementUnit(ArticleMeasurementUnitDeleteCommand request)
    {
        // Deletes take the whole command rather than a route id and report the handler's bool
        // outcome. A false result reaches the caller as a plain false body with status 200, not as
        // an error code.
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpGet("id/{id}/barcodes")]
    public async Task<List<ArticleBarcodeDto>> GetBarcodesForArticle([FromRoute] string id)
    {
        // Barcodes, supplier customer numbers, alternates and deposit data repeat the
        // measurement-unit layout: a parent-scoped list, a filtered list, a single record by Id,
        // then post, patch and delete.
        var result = await _Mediator.Send(new ArticleBarcodeQuery { ArticleId = id });
        return result;
    }

    [HttpGet("barcodes")]
    public async Task<List<ArticleBarcodeDto>> GetBarcodes([FromQuery] ArticleBarcodeQuery request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpGet("barcodes/id/{id}")]
    public async Task<ArticleBarcodeDto?> GetBarcodes([FromRoute] string id)
    {
        // GetBarcodes is overloaded like the measurement-unit reads; here the route id is a
        // barcode record Id, not an article id.
        var result = await _Mediator.Send(new ArticleBarcodeQuery { Id = id });
        return result.FirstOrDefault();
    }

    [HttpPost("barcodes")]
    public async Task<string> PostBarcode(ArticleBarcodePostCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpPatch("barcodes")]
    public async Task<string> PatchBarcode(ArticleBarcodePatchCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpDelete("barcodes")]
    public async Task<bool> DeleteBarcode(ArticleBarcodeDeleteCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpGet("id/{id}/supplierCustomerNumber")]
    public async Task<List<ArticleSupplierCustomerNumberDto>> GetSupplierCustomerNumberForArticle([FromRoute] string id)
    {
        // The route segment is the singular "supplierCustomerNumber", while the filtered and
        // single routes below use the plural "supplierCustomerNumbers".
        var result = await _Mediator.Send(new ArticleSupplierCustomerNumberQuery { ArticleId = id });
        return result;
    }

    [HttpGet("supplierCustomerNumbers")]
    public async Task<List<ArticleSupplierCustomerNumberDto>> GetSupplierCustomerNumbers([FromQuery] ArticleSupplierCustomerNumberQuery request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpGet("supplierCustomerNumbers/id/{id}")]
    public async Task<ArticleSupplierCustomerNumberDto?> GetSupplierCustomerNumbers([FromRoute] string id)
    {
        var result = await _Mediator.Send(new ArticleSupplierCustomerNumberQuery { Id = id });
        return result.FirstOrDefault();
    }

    [HttpPost("supplierCustomerNumbers")]
    public async Task<string> PostSupplierCustomerNumber(ArticleSupplierCustomerNumberPostCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpPatch("supplierCustomerNumbers")]
    public async Task<string> PatchSupplierCustomerNumber(ArticleSupplierCustomerNumberPatchCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpDelete("supplierCustomerNumbers")]
    public async Task<bool> DeleteSupplierCustomerNumber(ArticleSupplierCustomerNumberDeleteCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    // ALTERNATE
    [HttpGet("id/{id}/alternates")]
    public async Task<List<ArticleAlternateDto>> GetAlternateForArticle([FromRoute] string id)
    {
        // The id goes into ArticleId, so this lists the alternates recorded for that article.
        var result = await _Mediator.Send(new ArticleAlternateQuery { ArticleId = id });
        return result;
    }

    [HttpGet("alternates")]
    public async Task<List<ArticleAlternateDto>> GetAlternates([FromQuery] ArticleAlternateQuery request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpGet("alternates/id/{id}")]
    public async Task<ArticleAlternateDto?> GetAlternates([FromRoute] string id)
    {
        var result = await _Mediator.Send(new ArticleAlternateQuery { Id = id });
        return result.FirstOrDefault();
    }

    [HttpPost("alternates")]
    public async Task<string> PostAlternate(ArticleAlternatePostCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpPatch("alternates")]
    public async Task<string> PatchAlternate(ArticleAlternatePatchCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpDelete("alternates")]
    public async Task<bool> DeleteAlternate(ArticleAlternateDeleteCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    // DepositData
    [HttpGet("id/{id}/depositData")]
    public async Task<List<ArticledepositDataDto>> GetDepositDataForArticle([FromRoute] string id)
    {
        // Type names are spelled ArticledepositData with a lowercase d, matching their namespace.
        var result = await _Mediator.Send(new ArticledepositDataQuery { ArticleId = id });
        return result;
    }
    
    [HttpGet("depositData")]
    public async Task<List<ArticledepositDataDto>> GetDepositDates([FromQuery] ArticledepositDataQuery request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpGet("depositData/id/{id}")]
    public async Task<ArticledepositDataDto?> GetDepositDates([FromRoute] string id)
    {
        // Fetches a single deposit-data record by its own Id, or null when the query returns
        // nothing.
        var result = await _Mediator.Send(new ArticledepositDataQuery { Id = id });
        return result.FirstOrDefault();
    }

    [HttpPost("depositData")]
    public async Task<string> PostDepositDate(ArticledepositDataPostCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpPatch("depositData")]
    public async Task<string> PatchDepositDate(ArticledepositDataPatchCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }

    [HttpDelete("depositData")]
    public async Task<bool> DeleteDepositDate(ArticledepositDataDeleteCommand request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }
    
    /// <summary>
    /// Quantities have only a filtered read bound from the query string, with no per-article route
    /// or write endpoint in this controller.
    /// </summary>
    [HttpGet("quantities")]
    public async Task<List<ArticleQuantityDto>> GetArticleQuantities([FromQuery] ArticleQuantityQuery request)
    {
        var result = await _Mediator.Send(request);
        return result;
    }
}
