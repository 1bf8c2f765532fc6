/*
 * Builds the list of outstanding parts for one production order. The production is loaded through
 * the mediator first, because its Quantity drives both the filters and the computed amounts. The
 * rows of ProduktionenStuecklisten are then filtered and projected to DTOs whose related objects
 * hold only an Id. Next, the articles, measurement units, serial numbers, deposits and stock
 * positions behind those Ids are loaded in batches and swapped in. Null is returned when the
 * production is missing or no rows remain.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Production;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

namespace CYNOVIK.MasterData.BL.Features.V0.Production
{
  /// <summary>
  /// Answers ProductionpartQuery through MediatR. It only reads its contexts and keeps no state
  /// between requests beyond the injected services.
  /// </summary>
  public class ProductionPartQueryHandler : IRequestHandler<ProductionpartQuery, List<ProductionpartDto>>
  {
    private IMediator _mediator;
    private ProductionContextReadOnly _productionContextReadOnly;
    private ArticleContextReadOnly _articleContextReadOnly;
    private WarehouseContextReadOnly _warehouseContextReadOnly;
    private ViewContext _viewContext;
    private ICurrentUserResolverService _currentUserResolverService;


    public ProductionPartQueryHandler(IMediator mediator, ProductionContextReadOnly productionContextReadOnly, ArticleContextReadOnly articleContextReadOnly, WarehouseContextReadOnly warehouseContextReadOnly, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
    {
      _mediator = mediator;
      _productionContextReadOnly = productionContextReadOnly;
      _articleContextReadOnly = articleContextReadOnly;
      _warehouseContextReadOnly = warehouseContextReadOnly;
      _viewContext = viewContext;
      _currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// The query stays an IQueryable until ToListAsync, so each Where added below becomes part of
    /// one database query. The lookups after that run against the DTOs already loaded.
    /// </summary>
    public async Task<List<ProductionpartDto>> Handle(ProductionpartQuery request, CancellationToken cancellationToken)
    {
      var userLanguage = _currentUserResolverService.GetUserLanguage();
      // The language id is passed to ArticleHelper.Gets, so article data follows the current
      // user's language.
      var sprID = Common.Helpers.CommonHelper.GetRadixSprId(userLanguage);

      // A missing production returns null rather than an empty list. Without the production there
      // is no Quantity to work with.
      var production = await _mediator.Send(new ProductionQuery() { Id = request.ProductionId }, cancellationToken);

      if (production == null)
        return null;

      // Rows whose article has ProdBuchungUeberProdStpl set, or LagerBewegung cleared, are never
      // returned.
      var parts = _productionContextReadOnly.ProduktionenStuecklisten.Where(q => q.ProdID == request.ProductionId && 
        !q.Artikel.ProdBuchungUeberProdStpl && q.Artikel.LagerBewegung);

      // Optional filters: a null or blank value leaves the result unfiltered.
      if (!string.IsNullOrWhiteSpace(request.EmployeeTimeTypeId))
        parts = parts.Where(q => q.MitArbZeitVgID == request.EmployeeTimeTypeId);

      if (!string.IsNullOrWhiteSpace(request.ArticleId))
        parts = parts.Where(q => q.ArtID == request.ArticleId);


      // Null counts as not true here, so this filter applies by default. A row is dropped only
      // when both stock position links are set and StPlID equals StplIDProduktion.
      if(request.IgnoreStockPositionValue != true)
      {
        parts = parts.Where(q => (q.Stellplaetze_StPlID == null || q.Stellplaetze_StplIDProduktion == null || q.StPlID != q.StplIDProduktion));
      }

      if (request.LoadCompletedParts != true)
      {
        // Keeps rows with a positive open amount: production.Quantity × MengeFaktor − MengeAus.
        // For example, 10 × 2 − 5 = 15 is kept, while 10 × 2 − 20 = 0 is dropped. A null
        // LoadCompletedParts also applies this filter.
        parts = parts.Where(q => (production.Quantity * q.MengeFaktor) - (decimal)q.MengeAus > 0);
      }

      // Related objects are placeholders carrying only an Id. Stockposition and ArticleMaster are
      // created whenever ArtID is non-empty, so their Id (StPlID, ArtMatrixID) can be null. The
      // quantities follow the same formula: with 10, 2 and 5 they give Quantity 15, QuantityTotal
      // 20 and QuantityTransfered 5.
      var dtos = await parts.Select(q => new ProductionpartDto()
      {
        Id = q.ID,
        ProdId = q.ProdID,
        EmployeeTimeTypeId = q.MitArbZeitVgID,
        EmployeeTimeType = q.MitarbeiterZeitenVorgaenge != null ? q.MitarbeiterZeitenVorgaenge.Kode.Trim() : null,
        Serialnumber = !string.IsNullOrEmpty(q.Snid) ? new Serialnumber.SerialnumberDto() { Id = q.Snid } : null,
        Article = (!string.IsNullOrEmpty(q.ArtID) ? new Article.ArticleDto() { Id = q.ArtID } : null),
        Deposit = !string.IsNullOrEmpty(q.DepotID) ? new Deposit.DepositDto() { Id = q.DepotID } : null,
        Stockposition = !string.IsNullOrEmpty(q.ArtID) ? new Stockposition.StockpositionDto() { Id = q.StPlID } : null,
        ArticleMaster = !string.IsNullOrEmpty(q.ArtID) ? new Article.ArticleDto() { Id = q.ArtMatrixID } : null,
        UnitId_Article = q.Artikel != null ? q.Artikel.MassID : null,
        UnitId = q.MassID,
        Decimalplaces = q.Masseinheiten != null ? q.Masseinheiten.Dezimalstellen : 0,
        QuantityFactor = q.MengeFaktor,
        Quantity = ((production.Quantity * q.MengeFaktor) - (decimal)q.MengeAus),
        QuantityTotal = (production.Quantity * q.MengeFaktor),
        QuantityTransfered = (decimal)q.MengeAus

      }).ToListAsync(cancellationToken);

      // An empty result also yields null, matching the missing-production case.
      if (dtos.Count == 0)
        return null;

      // Article and master ids are collected into one list so that a single article query and a
      // single unit query cover both. The list may hold nulls and repeats across the two sources.
      var artIds = dtos.Select(q => q.Article?.Id).Distinct().ToList();
      artIds.AddRange(dtos.Select(q => q.ArticleMaster?.Id).Distinct().ToList());

      var arts = await ArticleHelper.Gets(_articleContextReadOnly.Artikel.Where(q => artIds.Contains(q.ID)), _viewContext, sprID, cancellationToken);

      // Loads every unit configured for those articles in one round trip, rather than one query
      // per part.
      var allMu = await _articleContextReadOnly.ArtikelMasseinheiten.Where(q => artIds.Contains(q.ArtID)).Select(q => new { ArtID = q.ArtID, MeasurementUnit = new { Id = q.MassID, Code = q.Masseinheiten.Kode.Trim(), Conversation = q.Umrechnung, Sales = q.Verkauf, Purchasing = q.Einkauf, NetWeight = q.GewichtNetto } }).ToListAsync(cancellationToken);

      // Grouping by ArtID gives each article its own unit list for the lookups below.
      var dictArtMu = allMu.GroupBy(q => q.ArtID).ToDictionary(dict => dict.Key, dict => dict.Select(item => item.MeasurementUnit).ToList());

      var snIds = dtos.Select(q => q.Serialnumber?.Id).Distinct().ToList();
      var sns = await SerialnumberHelper.Gets(_articleContextReadOnly.Seriennummern.Where(q => snIds.Contains(q.ID)), cancellationToken);

      var depositIds = dtos.Select(q => q.Deposit?.Id).Distinct().ToList();
      var deposits = await DepositHelper.Gets(_warehouseContextReadOnly.Depots.Where(q => depositIds.Contains(q.ID)), cancellationToken);

      var stockpositionIds = dtos.Select(q => q.Stockposition?.Id).Distinct().ToList();
      var stockpositions = await StockpositionHelper.Gets(_warehouseContextReadOnly.Stellplaetze.Where(q => stockpositionIds.Contains(q.ID)), cancellationToken);


      foreach (var part in dtos)
      {
        if (part.Article != null)
        {

          // Replaces the placeholder with the loaded article of the same Id.
          part.Article = arts.FirstOrDefault(q => q.Id == part.Article.Id);

          if (dictArtMu.TryGetValue(part.Article.Id, out var artMu))
          {
            // A fresh list is filled with the article's units.
            part.Article.MeasurementUnits = new();

            foreach (var cfg in artMu)
            {
              var mu = new MeasurementUnitDto()
              {
                Id = cfg.Id,
                Code = cfg.Code,
                Conversation = cfg.Conversation,
                NetWeight = (decimal?)cfg.NetWeight,
                Type = CYNOVIK.MasterData.BL.Common.Enums.MeasurementUnittype.None,
              };

              // Both flags true gives SalesPurchasing, only Purchasing gives Purchasing, and only
              // Sales gives Sales. Otherwise the type stays None. Comparing with true makes null
              // act as false.
              if (cfg.Purchasing == true && cfg.Sales == true)
              {
                mu.Type = CYNOVIK.MasterData.BL.Common.Enums.MeasurementUnittype.SalesPurchasing;
              }
              else if (cfg.Purchasing == true)
              {
                mu.Type = CYNOVIK.MasterData.BL.Common.Enums.MeasurementUnittype.Purchasing;
              }
              else if (cfg.Sales == true)
              {
                mu.Type = CYNOVIK.MasterData.BL.Common.Enums.MeasurementUnittype.Sales;
              }

              part.Article.MeasurementUnits.Add(mu);
            }
          }
        }

        if (part.ArticleMaster != null)
        {
          // ArtMatrixID may match no loaded article, so the result is null-checked before its
          // units are looked up.
          part.ArticleMaster = arts.FirstOrDefault(q => q.Id == part.ArticleMaster.Id);

          if (part.ArticleMaster != null && dictArtMu.TryGetValue(part.ArticleMaster.Id, out var artMaterMu))
          {            
            part.ArticleMaster.MeasurementUnits = new();

            // Same type mapping as for the article above.
            foreach (var cfg in artMaterMu)
            {
              var mu = new MeasurementUnitDto()
              {
                Id = cfg.Id,
                Code = cfg.Code,
                Conversation = cfg.Conversation,
                NetWeight = (decimal?)cfg.NetWeight,
                Type = CYNOVIK.MasterData.BL.Common.Enums.MeasurementUnittype.None,
              };

              if (cfg.Purchasing == true && cfg.Sales == true)
              {
                mu.Type = CYNOVIK.MasterData.BL.Common.Enums.MeasurementUnittype.SalesPurchasing;
              }
              else if (cfg.Purchasing == true)
              {
                mu.Type = CYNOVIK.MasterData.BL.Common.Enums.MeasurementUnittype.Purchasing;
              }
              else if (cfg.Sales == true)
              {
                mu.Type = CYNOVIK.MasterData.BL.Common.Enums.MeasurementUnittype.Sales;
              }

              part.ArticleMaster.MeasurementUnits.Add(mu);
            }
          }
        }

        if (part.Serialnumber != null)
        {
          // Serial number, deposit and stock position are each swapped for the loaded object with
          // the same Id, or become null if none was found.
          part.Serialnumber = sns.FirstOrDefault(q => q.Id == part.Serialnumber.Id);
        }

        if (part.Deposit != null)
        {
          part.Deposit = deposits.FirstOrDefault(q => q.Id == part.Deposit.Id);
        }

        if (part.Stockposition != null)
        {
          part.Stockposition = stockpositions.FirstOrDefault(q => q.Id == part.Stockposition.Id);
        }

      }

      // Every returned part has its related objects filled in from the batch lookups.
      return dtos;
    }
  }

}
