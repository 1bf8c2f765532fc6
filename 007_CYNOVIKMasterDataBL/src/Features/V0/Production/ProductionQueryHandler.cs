/*
 * Answers three MediatR queries about productions, each limited to the company ID that
 * ICurrentUserResolverService returns for the current user. The single-production query reads one
 * row from ViewProduktionen and maps it to a ProductionDto whose related objects are placeholders
 * holding only an ID. It then swaps each placeholder for a full DTO loaded through helpers, the
 * mediator or further context lookups. The list query runs raw SQL joining the view with
 * Stuecklisten and Viewartikel in the user's language, reading rows through the private
 * ProductionTemp shape. The child-production query expands one production ID into a
 * semicolon-separated ID list from IPackProduktion and replaces each row's Description with
 * article search text.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Production;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Production
{
    /// <summary>
    /// One handler instance serves all three request types, sharing the injected contexts and the
    /// current-user resolver.
    /// </summary>
    public class ProductionQueryHandler :
        IRequestHandler<ProductionQuery, ProductionDto>,
        IRequestHandler<ProductionsQuery, List<ProductionDetailListDto>>,
        IRequestHandler<ProductionWithChildProductionQuery, List<ProductionListDto>>
    {
        private IMediator _mediator;
        private IPackProduktion _packProduktion;
        private ViewContext _viewContext;
        private ProductionContext _productionContext;
        private SalesContextReadOnly _salesContextReadOnly;
        private WarehouseContextReadOnly _warehouseContextReadOnly;
        private readonly ArticleContextReadOnly _articleContextReadOnly;
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public ProductionQueryHandler(IMediator mediator, IPackProduktion packProduktion, ViewContext viewContext,
            ProductionContext productionContext, SalesContextReadOnly salesContextReadOnly, 
            WarehouseContextReadOnly warehouseContextReadOnly, ArticleContextReadOnly articleContextReadOnly,
            ICurrentUserResolverService currentUserResolverService)
        {
            this._mediator = mediator;
            this._packProduktion = packProduktion;
            this._viewContext = viewContext;
            this._productionContext = productionContext;
            this._salesContextReadOnly = salesContextReadOnly;
            this._warehouseContextReadOnly = warehouseContextReadOnly;
            this._articleContextReadOnly = articleContextReadOnly;
            this._currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Returns null when no row matches. If request.Id is blank the ID filter is skipped, and
        /// the company's first production by Prodkjahr then Prodnummer is returned.
        /// </summary>
        public async Task<ProductionDto> Handle(ProductionQuery request, CancellationToken cancellationToken)
        {
            // Get data from Current User
            var firmaId = this._currentUserResolverService.GetCompanyID();
            var userLanguage = this._currentUserResolverService.GetUserLanguage();
            // The language ID is used only for the article lookup through ArticleHelper.Gets
            // further down.
            var sprId = CommonHelper.GetRadixSprId(userLanguage);

            var queryProduction = this._viewContext.ViewProduktionen
                .Where(q => q.Firmaid == firmaId);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                queryProduction = queryProduction.Where(q => q.Prodid == request.Id);
            }

            // Rows are materialized before the Select, so the mapping runs in memory. An empty ID
            // string yields a null placeholder rather than an object with an empty ID.
            // QuantityBooked is always 0 here. QuantityOpen subtracts Prodmengeein from Prodmenge,
            // e.g. 10 and 4 give 6.
            var productions = (await queryProduction
                .OrderBy(q => q.Prodkjahr)
                .ThenBy(q => q.Prodnummer)
                .ToListAsync(cancellationToken))
                .Select(q => new ProductionDto
                {
                    Id = q.Prodid,
                    Code = q.Prodkey,
                    DocId = q.Dokid,
                    Deposit = string.IsNullOrEmpty(q.Proddepotid) ? null : new() { Id = q.Proddepotid },
                    StuId = q.Stuid!,
                    Stockposition = string.IsNullOrEmpty(q.Stplidproduktion) ? null : new() { Id = q.Stplidproduktion },
                    Quantity = (decimal)q.Prodmenge,
                    QuantityBooked = 0m,
                    QuantityOpen = (decimal)(q.Prodmenge - q.Prodmengeein),
                    UnitId = q.Massid!,
                    ProdstuId = q.Prodstuid!,
                    State = (ProductionState)q.Proderledigt,
                    Customer = string.IsNullOrEmpty(q.Kunid) ? null : new() { Id = q.Kunid },
                    DepositOutgoing = string.IsNullOrEmpty(q.Prodausgangdepotid) ? null : new() { Id = q.Prodausgangdepotid },
                    StockpositionOutgoing = string.IsNullOrEmpty(q.Prodausgangstplid) ? null : new() { Id = q.Prodausgangstplid },
                    OrdermovementId = q.Aufbewid,
                    StocktemplateIdDefective = q.Lagerschabidausschuss,
                    StocktemplateIdTransfer = q.Lagerschabidumbuchungprod,
                    StocktemplateIdIncoming = q.Prodeinganglagerschabid,
                    StocktemplateIdOutgoing = q.Prodausganglagerschabid
                }).ToList();

            // Callers receive null here despite the non-nullable return type, so they must check
            // the result.
            if (productions.Count == 0)
                return null;

            var production = productions[0];

            // Get data from database
            if (!string.IsNullOrWhiteSpace(production.UnitId))
            {
                // UnitCode becomes the trimmed unit code, or null when no Masseinheiten row has
                // that ID.
                production.UnitCode = await this._articleContextReadOnly.Masseinheiten
                    .Where(q => q.ID == production.UnitId)
                    .Select(q => q.Kode.Trim())
                    .FirstOrDefaultAsync(cancellationToken);
            }

            // Customer
            if (production.Customer != null)
            {
                var queryCustomer = new Customer.CustomerQuery
                {
                    Id = production.Customer.Id
                };
                // The customer is resolved through the mediator, so CustomerQuery's own handler
                // decides the shape. If it returns null or an empty list, Customer becomes null
                // and the placeholder ID is lost.
                var customers = await this._mediator.Send(queryCustomer, cancellationToken);
                production.Customer = customers is not null ? customers.FirstOrDefault() : null;
            }

            // Deposit
            if (production.Deposit != null)
            {
                // The same replace-or-null pattern applies to deposits: an ID with no Depots row
                // leaves Deposit null.
                var deposits = await DepositHelper.Gets(this._warehouseContextReadOnly.Depots
                    .Where(q => q.ID == production.Deposit.Id), cancellationToken);
                production.Deposit = deposits is not null ? deposits.FirstOrDefault() : null;
            }

            // Stockposition
            if (production.Stockposition != null)
            {
                // A stock position ID with no Stellplaetze row leaves Stockposition null.
                var stockpositions = await StockpositionHelper.Gets(this._warehouseContextReadOnly.Stellplaetze
                    .Where(q => q.ID == production.Stockposition.Id), cancellationToken);
                production.Stockposition = stockpositions is not null ? stockpositions.FirstOrDefault() : null;
            }

            // DepositOutgoing
            if (production.DepositOutgoing != null)
            {
                // The outgoing deposit resolves against the same Depots set as the incoming one,
                // only with a different ID.
                var deposits = await DepositHelper.Gets(this._warehouseContextReadOnly.Depots
                    .Where(q => q.ID == production.DepositOutgoing.Id), cancellationToken);
                production.DepositOutgoing = deposits is not null ? deposits.FirstOrDefault() : null;
            }

            // StockpositionOutgoing
            if (production.StockpositionOutgoing != null)
            {
                // The outgoing stock position follows the same Stellplaetze lookup.
                var stockpositions = await StockpositionHelper.Gets(this._warehouseContextReadOnly.Stellplaetze
                    .Where(q => q.ID == production.StockpositionOutgoing.Id), cancellationToken);
                production.StockpositionOutgoing = stockpositions is not null ? stockpositions.FirstOrDefault() : null;
            }

            // Article
            if (!string.IsNullOrWhiteSpace(production.StuId))
            {
                // The article is reached in two steps: the Stuecklisten row with this StuId gives
                // an ArtID, and that ID then loads the full article in the user's language. When
                // no Stuecklisten row exists, Article stays null.
                production.Article = await this._articleContextReadOnly.Stuecklisten
                        .Where(q => q.ID == production.StuId)
                        .Select(q => new Article.ArticleDto
                        {
                            Id = q.ArtID
                        }).FirstOrDefaultAsync(cancellationToken);

                if (production.Article != null)
                {
                    var articles = await ArticleHelper.Gets(this._articleContextReadOnly.Artikel
                        .Where(q => q.ID == production.Article.Id), this._viewContext, 
                        sprId, cancellationToken);
                    // The null-forgiving operator only silences the compiler; Article can still be
                    // null at runtime.
                    production.Article = (articles is not null ? articles.FirstOrDefault() : null)!;
                }
                    
            }

            // Order
            if (!string.IsNullOrWhiteSpace(production.OrdermovementId))
            {
                // Order movement ID maps to an order ID, and the order ID maps to the order key
                // shown as Order. If the movement row is missing, orderId is null and Order stays
                // unset.
                var orderId = await this._salesContextReadOnly.AuftraegeBewegungen
                        .Where(q => q.ID == production.OrdermovementId)
                        .Select(q => q.AufID).FirstOrDefaultAsync(cancellationToken);

                if (!string.IsNullOrWhiteSpace(orderId))
                {
                    production.Order = await this._viewContext.ViewAuftraege_Dokumente
                        .Where(q => q.Aufid == orderId)
                        .Select(q => q.Aufkey).FirstOrDefaultAsync(cancellationToken);
                }

                // Serial number quantities are loaded whenever an order movement ID exists, even
                // if no order key was found. Rows with an empty Snid are excluded, and each
                // placeholder SerialnumberDto carries only the ID.
                production.OrderSerialnumberquantities = await this._viewContext.ViewSeriennummernauftraege
                    .Where(q => q.Aufbewid == production.OrdermovementId && !string.IsNullOrEmpty(q.Snid))
                    .Select(q => new Serialnumber.SerialnumberquantityDto
                    {
                        Quantity = q.Snaufmenge,
                        Serialnumber = new Serialnumber.SerialnumberDto { Id = q.Snid }
                    })
                    .ToListAsync(cancellationToken);

                if (production.OrderSerialnumberquantities.Count > 0)
                {
                    // Distinct IDs let one query load each serial number once, even when several
                    // quantities share it.
                    var serialNumberIds = production.OrderSerialnumberquantities.Select(q => q.Serialnumber.Id).Distinct().ToList();
                    var snDtos = await SerialnumberHelper.Gets(this._articleContextReadOnly.Seriennummern
                        .Where(q => serialNumberIds.Contains(q.ID)), cancellationToken);

                    foreach (var orderSerialNumberQuantity in production.OrderSerialnumberquantities)
                    {
                        // Each placeholder is swapped for the loaded DTO. When no loaded serial
                        // number matches, Serialnumber becomes null and Article is left unset.
                        orderSerialNumberQuantity.Serialnumber = snDtos
                            .FirstOrDefault(q => q.Id == orderSerialNumberQuantity.Serialnumber.Id)!;

                        if (orderSerialNumberQuantity.Serialnumber != null)
                        {
                            orderSerialNumberQuantity.Article = orderSerialNumberQuantity.Serialnumber.Article;
                        }
                    }
                }
            }

            return production;
        }

        /// <summary>
        /// Returns a flat list of the company's productions with article code and description,
        /// optionally filtered by state.
        /// </summary>
        public async Task<List<ProductionDetailListDto>> Handle(ProductionsQuery request, CancellationToken cancellationToken)
        {
            var firmaId = this._currentUserResolverService.GetCompanyID();
            var sprId = CommonHelper.GetRadixSprId(this._currentUserResolverService.GetUserLanguage());

            List<ProductionDetailListDto> productions = new();

            // SqlQueryRaw fills {0} and {1} by position, so the argument order sprId, firmaId
            // below must match these placeholders.
            var sql = "select Viewproduktionen.Prodid, Viewproduktionen.Prodkey, Viewproduktionen.Proderledigt, Viewartikel.Artkode, Viewartikel.Artbezeichnungnohtml from Viewproduktionen " +
                " inner join Stuecklisten on Viewproduktionen.Stuid = Stuecklisten.Stuid " +
                " inner join Viewartikel on Stuecklisten.Artid = Viewartikel.Artid and Viewartikel.Sprid = {0} " +
                " where Viewproduktionen.Firmaid = {1}";

            if (request.State.HasValue)
            {
                // The state is appended as the integer value of the enum, e.g. a member with value
                // 1 appends "and Viewproduktionen.Proderledigt = 1".
                sql += $" and Viewproduktionen.Proderledigt = {(int)request.State.Value}";
            }

            // The leading space keeps this clause apart from the previous text. Unlike the other
            // queries, this order also sorts by Prodnummerzusatz.
            sql += " order by Viewproduktionen.Prodkjahr, Viewproduktionen.Prodnummer,Viewproduktionen.Prodnummerzusatz ";

            // ProductionTemp's property names must match the selected column names for the mapping
            // to fill them.
            var results = await this._productionContext.Database
                .SqlQueryRaw<ProductionTemp>(sql, sprId, firmaId).ToListAsync(cancellationToken);

            // With no results the empty list created above is returned, never null.
            if (results.Count > 0)
            {
                productions = results
                    .ConvertAll(q => new ProductionDetailListDto
                    {
                        Id = q.Prodid,
                        Code = q.Prodkey,
                        State = (ProductionState)q.Proderledigt,
                        ArticleCode = q.Artkode?.Trim(),
                        ArticleDescription = q.Artbezeichnungnohtml?.Trim()
                    }).ToList();
            }

            return productions;
        }

        /// <summary>
        /// Returns the requested production plus its child productions, each with a description
        /// taken from the parts list's article search text.
        /// </summary>
        public async Task<List<ProductionListDto>> Handle(ProductionWithChildProductionQuery request, CancellationToken cancellationToken)
        {
            var firmaId = this._currentUserResolverService.GetCompanyID();
            var prodIdsToRead = request.Id;

            // The result is handled as a semicolon-separated ID string that may be null or end
            // with a semicolon.
            var childProdIds = await this._packProduktion.GetchildprodidsAsync(this._productionContext, request.Id);

            if (!string.IsNullOrWhiteSpace(childProdIds))
            {
                childProdIds = childProdIds.Trim();
                if (childProdIds.EndsWith(";"))
                {
                    // Dropping the trailing separator stops Split from yielding an empty ID. For
                    // example, request "A" with children "B;C;" becomes "A;B;C", which splits into
                    // A, B and C.
                    childProdIds = childProdIds.Remove(childProdIds.Length - 1);
                }

                prodIdsToRead += ";" + childProdIds;
            }

            var prodIdList = prodIdsToRead.Split(';').ToList();

            // Description temporarily holds the Stuid so the parts-list lookup below can use it as
            // a key.
            var productions = await this._viewContext.ViewProduktionen
                .Where(e => e.Firmaid == firmaId && prodIdList.Contains(e.Prodid))
                .OrderBy(q => q.Prodkjahr)
                .ThenBy(q => q.Prodnummer)
                .Select(q => new ProductionListDto
                {
                    Id = q.Prodid,
                    DocId = q.Dokid,
                    Code = q.Prodkey,
                    Description = q.Stuid
                })
                .ToListAsync(cancellationToken);

            if (productions.Any())
            {
                // Read STU-Description
                var stuIds = productions.Select(q => q.Description).Distinct().ToList();
                // Loads the article search text for each distinct parts-list ID in one query.
                var items = await this._articleContextReadOnly.Stuecklisten
                    .Where(q => stuIds.Contains(q.ID))
                    .Select(q => new fd<string, string>(q.ID, q.Artikel.SuchText)).ToListAsync(cancellationToken);

                foreach (var production in productions)
                {
                    // Each Description becomes the trimmed search text of its parts list, or null
                    // when no loaded item matches.
                    production.Description = items.FirstOrDefault(q => q.Id == production.Description)?.SuchText.Trim();
                }
            }
            return productions;
        }

        /// <summary>
        /// Row shape for the raw SQL in the list query; its properties line up one to one with the
        /// five selected columns.
        /// </summary>
        class ProductionTemp
        {
            public string Prodid { get; set; }
            public string Prodkey { get; set; }
            public int Proderledigt { get; set; }
            public string Artkode { get; set; }
            public string Artbezeichnungnohtml { get; set; }
        }
    }
}
