/*
 * Builds the picking lines for one packing list. Each delivery-note movement becomes a row,
 * followed by rows for its stock-booked part items. Collo numbers, resolved article, deposit,
 * stock position and serial number data, stock sums, a sort key and unit conversions are then
 * attached. Lookups for the enrichment run as batched queries over id lists gathered from the
 * finished rows. The part check, the purchase order fallback and the stock sum calls run per row
 * instead. When a difference check is requested, each row whose ordered and picked quantities
 * differ is logged through the mediator, and the list is reduced to such rows.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Radix;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

/// <summary>
/// Handles PackingListMovementsQuery through MediatR, returning one DTO per shown movement row and
/// one per part row.
/// </summary>
public class PackingListMovementQueryHandler : IRequestHandler<PackingListMovementsQuery, List<PackinglistmovementDto>>
{
    /// <summary>
    /// Used twice: to read the sales-unit picking setting through PackinglistHelper and to send the
    /// difference protocol commands.
    /// </summary>
    private readonly IMediator _mediator;
    /// <summary>
    /// The writable sales context is only handed to the stock sum calls; every query in this
    /// handler goes through the read-only contexts.
    /// </summary>
    private readonly SalesContext _context;
    private readonly SalesContextReadOnly _contextReadOnly;
    private readonly WarehouseContextReadOnly _warehouseContextReadOnly;
    private readonly ArticleContextReadOnly _articleContextReadOnly;
    private readonly PurchaseContextReadOnly _purchaseContextReadOnly;
    /// <summary>
    /// Only passed to ArticleHelper.Gets when articles are loaded.
    /// </summary>
    private readonly ViewContext _viewContext;
    /// <summary>
    /// Supplies the stock sums of a row's article on its stock position and in its deposit.
    /// </summary>
    private readonly IPackArtikel _packArtikel;
    /// <summary>
    /// Supplies the user's language for article descriptions and the company id passed to the stock
    /// sum calls.
    /// </summary>
    private readonly ICurrentUserResolverService _currentUserResolverService;


    public PackingListMovementQueryHandler(IMediator mediator, SalesContext context, SalesContextReadOnly contextReadOnly, WarehouseContextReadOnly warehouseContextReadOnly, ArticleContextReadOnly articleContextReadOnly, PurchaseContextReadOnly purchaseContextReadOnly, ViewContext viewContext, IPackArtikel packArtikel, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _contextReadOnly = contextReadOnly;
        _warehouseContextReadOnly = warehouseContextReadOnly;
        _articleContextReadOnly = articleContextReadOnly;
        _purchaseContextReadOnly = purchaseContextReadOnly;
        _viewContext = viewContext;
        _packArtikel = packArtikel;
        _currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Returns an empty list when no row survives the filters. Otherwise movement rows come out in
    /// Position, then ID order, each directly followed by its part rows. The list is not re-sorted
    /// by Sortkey here.
    /// </summary>
    public async Task<List<PackinglistmovementDto>> Handle(PackingListMovementsQuery request, CancellationToken cancellationToken)
    {
        var userLanguage = _currentUserResolverService.GetUserLanguage();
        var companyId = _currentUserResolverService.GetCompanyID();
        // Read once per request; decides later whether rows with a differing sales unit are
        // reported in that unit.
        var vpk1PickingActive = await PackinglistHelper.IsVpk1PickingActive(_mediator, cancellationToken);
        // Language key matched against article description languages and passed to
        // ArticleHelper.Gets.
        var sprId = CommonHelper.GetRadixSprId(userLanguage);

        // Part items of this packing list's movements, kept only with an article that moves stock
        // and is not auto-rebooked. The article must differ from the parent movement's article,
        // and the part must carry a LagerSchabID.
        var vklsMovementsQuery = _contextReadOnly.VKLieferscheineStuecklisten.Where(q => q.VKLieferscheineBewegungen.VKLfsID == request.PackingListId && q.Artikel != null && !q.Artikel.AutoUmbuchung && q.Artikel.LagerBewegung && q.ArtID != q.VKLieferscheineBewegungen.ArtID && !string.IsNullOrEmpty(q.LagerSchabID));
        if (request.OnlyMovementsWithQuantity == true)
        {
            // Rounding to 6 decimals keeps leftovers such as 0.0000001 from counting as a
            // quantity; a row passes if either its base or its sales quantity is positive.
            vklsMovementsQuery = vklsMovementsQuery.Where(q => Math.Round(q.Menge, 6) > 0 || Math.Round(q.MengeVPK1, 6) > 0);
        }

        // Materialised once and matched to movements in memory by MovementId below.
        var vklsMovements = await vklsMovementsQuery.Select(q => new
            {
                ArticleId = q.ArtID,
                ArticleIsStockmovement = q.Artikel.LagerBewegung,
                Id = q.ID,
                MovementId = q.VKLfsBewID,
                PackingListId = q.VKLieferscheineBewegungen.VKLfsID,
                Position = q.Position,
                PositionOrderId = q.AufStuID,
                DepotId = q.DepotID,
                StockpositionId = q.StplID,
                UnitId = q.MassID,
                UnitCode = q.Masseinheiten != null ? q.Masseinheiten.Kode.Trim() : "",
                UnitIdSales = q.MassIDVPK1,
                UnitCodeSales = q.Masseinheiten_MassIDVPK1 != null ? q.Masseinheiten_MassIDVPK1.Kode.Trim() : "",
                Quantity = q.Menge,
                QuantitySales = q.MengeVPK1,
                QuantityFactor = q.MengeFaktor,
                QuantityFactorSales = q.UmrechnungVPK1,
                LagerBuchung = q.LagerBuchung
            }).ToListAsync(cancellationToken);

        // Movement rows of the packing list; unlike the parts they are not restricted to
        // stock-moving articles here, that filter is applied per movement further down when
        // requested.
        var vklsMovementsZusatzQuery = _contextReadOnly.VKLieferscheineBewegungen.Where(q => q.VKLfsID == request.PackingListId && q.Artikel != null && !q.Artikel.AutoUmbuchung);
        if (request.OnlyMovementsWithQuantity == true)
        {
            vklsMovementsZusatzQuery = vklsMovementsZusatzQuery.Where(q => Math.Round(q.Menge, 6) > 0 || Math.Round(q.MengeVPK1, 6) > 0);
        }

        // Ordered by Position then ID; this order becomes the output order of the movement rows.
        var vklsMovementsZusatz = await vklsMovementsZusatzQuery.OrderBy(q => q.Position).ThenBy(q => q.ID).Select(q => new
        {
            ArticleId = q.ArtID,
            ArticleIsStockmovement = q.Artikel.LagerBewegung,
            PackingListId = q.VKLfsID,
            Id = q.ID,
            Position = q.Position,
            DepotId = q.DepotID,
            StockpositionId = q.StplID,
            UnitId = q.MassID,
            UnitCode = q.Masseinheiten != null ? q.Masseinheiten.Kode.Trim() : "",
            UnitIdSales = q.MassIDVPK1,
            UnitCodeSales = q.Masseinheiten_MassIDVPK1 != null ? q.Masseinheiten_MassIDVPK1.Kode.Trim() : "",
            Quantity = q.Menge,
            QuantitySales = q.MengeVPK1,
            QuantityFactorSales = q.UmrechnungVPK1,
            Description = q.ZeilenTextNoHTML,
            OrderId = q.AufID,
            OrdermovementId = q.AufBewID,
            State = q.KommStatus,
            BemerkungMov = q.Bemerkung,
            BestellungId = q.BestBewID,
            AuslagerBeridgung = q.LagerAusgangManuell.GetValueOrDefault(false)
        }).ToListAsync(cancellationToken);

        var movements = new List<PackinglistmovementDto>();
        foreach (var movement in vklsMovementsZusatz)
        {
            var addMovement = true;
            // Part items of this movement, taken from the list loaded above.
            var moveitems = vklsMovements.Where(q => q.MovementId == movement.Id).ToList();
            if (moveitems.Count > 0)
            {
                // A movement that has parts is dropped unless a part at position 1 with the
                // movement's own article exists that is not stock-booked. Such a part never
                // appears in moveitems, because the parts query excludes parts sharing the
                // movement's article. This costs one query per movement with parts.
                addMovement = false;
                var vklsMovementZusatz = await _contextReadOnly.VKLieferscheineStuecklisten.Where(q => q.VKLfsBewID == movement.Id && q.Position == 1 && q.LagerBuchung == false && q.ArtID == movement.ArticleId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                // The query yields null when no such part exists, so any non-blank ID keeps the
                // row.
                if (!string.IsNullOrWhiteSpace(vklsMovementZusatz))
                {
                    addMovement = true;
                }
            }

            // Applies to the movement row only; part rows are added below regardless, as the parts
            // query already required a stock-moving article. Rows whose stock exit was booked
            // manually are dropped too.
            if (addMovement && request.OnlyMovementsWithStockManagedArticle == true)
            {
                addMovement = movement.ArticleIsStockmovement && !movement.AuslagerBeridgung;
            }

            var purchaseMovementOrderId = "";
            var purchaseMovementOrderMovementId = "";
            // With no order movement but a purchase order movement, the order references come from
            // that purchase order movement. This runs even when the movement row is not added,
            // because the part rows below use the same values.
            if (string.IsNullOrWhiteSpace(movement.OrdermovementId) && !string.IsNullOrWhiteSpace(movement.BestellungId))
            {
                var result = await _purchaseContextReadOnly.BestellungenBewegungen.Where(q => q.ID == movement.BestellungId).Select(q => new { q.AufID, q.AufBewID }).FirstOrDefaultAsync(cancellationToken);
                if (result != null)
                {
                    purchaseMovementOrderId = result.AufID;
                    purchaseMovementOrderMovementId = result.AufBewID;
                }
            }

            if (addMovement)
            {
                // Movement rows carry an empty part id, which later steps use to tell them from
                // part rows. Picked and stock quantities start at 0 and conversions at 1 until the
                // enrichment loop sets them. A description 'Screw' with remark 'urgent' becomes
                // 'Screw - urgent'.
                var movementDto = new PackinglistmovementDto
                {
                    Id = movement.Id,
                    PackinglistId = movement.PackingListId,
                    PackinglistmovementpartId = "",
                    Position = movement.Position,
                    Article = new ArticleDto { Id = movement.ArticleId },
                    Deposit = new DepositDto { Id = movement.DepotId },
                    Stockposition = string.IsNullOrWhiteSpace(movement.StockpositionId) ? null : new StockpositionDto { Id = movement.StockpositionId },
                    Description = string.IsNullOrWhiteSpace(movement.BemerkungMov) ? movement.Description : movement.Description + " - " + movement.BemerkungMov,
                    Quantity = movement.Quantity,
                    QuantitySales = movement.QuantitySales,
                    OrderId = string.IsNullOrWhiteSpace(movement.OrderId) ? purchaseMovementOrderId : movement.OrderId,
                    OrdermovementId = string.IsNullOrWhiteSpace(movement.OrdermovementId) ? purchaseMovementOrderMovementId : movement.OrdermovementId,
                    State = movement.State,
                    Sortkey = "",
                    QuantityPicked = 0,
                    QuantityStoringposition = 0,
                    QuantityDeposit = 0,
                    UnitIdMovement = movement.UnitId,
                    UnitId = movement.UnitId,
                    UnitCode = movement.UnitCode,
                    UnitIdSales = movement.UnitIdSales,
                    UnitCodeSales = movement.UnitCodeSales,
                    ConversionColloUnit = 1,
                    ConversionMasterUnit = 1,
                    ConversionSalesUnit = (double)movement.QuantityFactorSales,
                    OrderSerialnumberquantities = new(),
                    Collonumbers = new()
                };

                movements.Add(movementDto);
            }

            // Part rows follow their movement even when the movement row itself was dropped.
            if (moveitems.Count > 0)
            {
                // Each part row reuses the parent movement's id, so rows are told apart by
                // PackinglistmovementpartId. Order references, state and UnitIdMovement come from
                // the parent; quantities and units come from the part. The description starts as
                // the parent's remark, and the article text is put in front of it later.
                var moveItemsDto = moveitems.ConvertAll(part => new PackinglistmovementDto
                {
                    Id = part.MovementId,
                    PackinglistId = part.PackingListId,
                    PackinglistmovementpartId = part.Id,
                    Position = part.Position,
                    Article = new ArticleDto { Id = part.ArticleId },
                    Deposit = new DepositDto { Id = part.DepotId },
                    Stockposition = string.IsNullOrWhiteSpace(part.StockpositionId) ? null : new StockpositionDto { Id = part.StockpositionId },
                    Description = movement.BemerkungMov,
                    Quantity = part.Quantity,
                    QuantitySales = part.QuantitySales,
                    OrderId = string.IsNullOrWhiteSpace(movement.OrderId) ? purchaseMovementOrderId : movement.OrderId,
                    OrdermovementId = string.IsNullOrWhiteSpace(movement.OrdermovementId) ? purchaseMovementOrderMovementId : movement.OrdermovementId,
                    State = movement.State,
                    Sortkey = "",
                    QuantityPicked = 0,
                    QuantityStoringposition = 0,
                    QuantityDeposit = 0,
                    UnitIdMovement = movement.UnitId,
                    UnitId = part.UnitId,
                    UnitCode = part.UnitCode,
                    UnitIdSales = part.UnitIdSales,
                    UnitCodeSales = part.UnitCodeSales,
                    ConversionColloUnit = 1,
                    ConversionMasterUnit = 1,
                    ConversionSalesUnit = (double)part.QuantityFactorSales,
                    OrderSerialnumberquantities = new(),
                    Collonumbers = new()
                }).ToList();
                movements.AddRange(moveItemsDto);
            }
        }

        // Returning here skips all lookup queries when there is nothing to show.
        if (movements.Count == 0)
        {
            return new();
        }

        // All collo numbers of the packing list are loaded once; their article, deposit, stock
        // position and serial number are id stubs here and get replaced by loaded objects in the
        // loop below.
        var colloNumbers = await _contextReadOnly.KolloNummern.Where(q => q.VKLfsID == request.PackingListId).Select(q => new CollonumberDto()
        {
            PackinglistId = q.VKLfsID,
            PackinglistmovementId = q.VKLfsBewID,
            PackinglistmovementpartId = q.VKLfsStuID,
            Id = q.ID,
            Number = q.KolloNr,
            Quantity = q.Menge,
            Article = q.Artikel != null ? new ArticleDto()
            {
                Id = q.Artikel.ID,
                Code = q.Artikel.Kode.Trim(),
                IsSerialnumberActive = q.Artikel.Seriennummer.GetValueOrDefault(false),
                IsSerialnumberOnlyForHistory = q.Artikel.SNHistory,
                IsLottoSerialnumber = q.Artikel.SNProduktionsNr,
                IsStockmovement = q.Artikel.LagerBewegung
            } : null,
            Deposit = !string.IsNullOrEmpty(q.DepotID) ? new DepositDto()
            {
                Id = q.DepotID
            } : null,
            Stockposition = !string.IsNullOrEmpty(q.StplID) ? new StockpositionDto()
            {
                Id = q.StplID
            } : null,
            Serialnumber = !string.IsNullOrEmpty(q.Snid) ? new SerialnumberDto()
            {
                Id = q.Snid
            } : null,
            Weight = q.Gewicht,
            Length = q.Laenge,
            Width = q.Breite,
            Height = q.Hoehe,
            PackagingtypeId = q.VpkID,
            CollaboratorId = q.MitArbID,
            State = (Packinglistcollostate)q.Status
        }).ToListAsync(cancellationToken);
        // Includes ids taken from the purchase fallback, and may hold duplicates since part rows
        // share their parent's order movement.
        var orderMovementIds = movements.Where(q => !string.IsNullOrWhiteSpace(q.OrdermovementId)).Select(q => q.OrdermovementId).ToList();

        // Serial number quantities booked on the rows' order movements; only entries with an
        // existing serial number record are kept.
        var orderSerialNumbersQuantities = await _warehouseContextReadOnly.SeriennummernAuftraege.Where(q => orderMovementIds.Contains(q.AufBewID) && q.Seriennummern != null).Select(q => new
        {
            AufBewID = q.AufBewID,
            Serialnumberquantity = new SerialnumberquantityDto
            {
                Article = new ArticleDto()
                {
                    Id = q.Seriennummern.ArtID
                },
                Serialnumber = new SerialnumberDto()
                {
                    Id = q.Snid
                },
                Quantity = q.Menge
            }
        }).ToListAsync(cancellationToken);

        // Ids from rows and collos are merged and de-duplicated so all depots load in one query.
        var depotIds = movements.Where(q => q.Deposit != null).Select(q => q.Deposit.Id).ToList();
        depotIds = depotIds.Union(colloNumbers.Where(q => q.Deposit != null).Select(q => q.Deposit.Id).ToList()).Distinct().ToList();
        var depots = await DepositHelper.Gets(_warehouseContextReadOnly.Depots.Where(q => depotIds.Contains(q.ID)), cancellationToken);

        // Same batching for stock positions; the loaded stock positions also supply the deposit
        // and the sort key code.
        var stockPositionIds = movements.Where(q => q.Stockposition != null).Select(q => q.Stockposition.Id).ToList();
        stockPositionIds = stockPositionIds.Union(colloNumbers.Where(q => q.Stockposition != null).Select(q => q.Stockposition.Id).ToList()).Distinct().ToList();
        var stockpositions = await StockpositionHelper.Gets(_warehouseContextReadOnly.Stellplaetze.Where(q => stockPositionIds.Contains(q.ID)), cancellationToken);

        var articleIds = movements.Where(q => q.Article != null).Select(q => q.Article.Id).ToList();
        articleIds = articleIds.Union(colloNumbers.Where(q => q.Article != null).Select(q => q.Article.Id).ToList()).Distinct().ToList();
        // Articles referenced by order serial quantities are added so their stubs can be resolved
        // too.
        articleIds = articleIds.Union(orderSerialNumbersQuantities.Where(q => q.Serialnumberquantity.Article != null).Select(q => q.Serialnumberquantity.Article.Id).ToList()).Distinct().ToList();
        // Loaded with descriptions via the view context and sprId; these objects replace the
        // article stubs on rows, collos and serial quantities.
        var articles = await ArticleHelper.Gets(_articleContextReadOnly.Artikel.Where(q => articleIds.Contains(q.ID)), _viewContext, sprId, cancellationToken);
        // Unit conversion factors per article and unit, used at the end of the loop to set
        // ConversionMasterUnit.
        var articleConversations = await _articleContextReadOnly.ArtikelMasseinheiten.Where(q => articleIds.Contains(q.ArtID)).Select(q => new { ArticleId = q.ArtID, UnitId = q.MassID, Conversation = q.Umrechnung }).ToListAsync(cancellationToken);

        // Serial numbers come only from collos and order serial quantities; rows themselves carry
        // none.
        var serialnumberIds = colloNumbers.Where(q => q.Serialnumber != null).Select(q => q.Serialnumber.Id).ToList();
        serialnumberIds = serialnumberIds.Union(orderSerialNumbersQuantities.Where(q => q.Serialnumberquantity.Serialnumber != null).Select(q => q.Serialnumberquantity.Serialnumber.Id).ToList()).Distinct().ToList();
        var serialnumbers = await SerialnumberHelper.Gets(_articleContextReadOnly.Seriennummern.Where(q => serialnumberIds.Contains(q.ID)), cancellationToken);

        // Enrichment loop. Steps read fields set by earlier steps, so their order matters, above
        // all the sales-unit switch before the master unit conversion.
        foreach (var movementDto in movements)
        {
            // A part row gets the collos booked on that exact part; a movement row gets only its
            // movement's collos without a part id, so no collo is counted for two rows.
            if (!string.IsNullOrWhiteSpace(movementDto.PackinglistmovementpartId))
            {
                movementDto.Collonumbers = colloNumbers.Where(q => q.PackinglistmovementId == movementDto.Id && q.PackinglistmovementpartId == movementDto.PackinglistmovementpartId).ToList();
            }
            else
            {
                movementDto.Collonumbers = colloNumbers.Where(q => q.PackinglistmovementId == movementDto.Id && string.IsNullOrEmpty(q.PackinglistmovementpartId)).ToList();
            }

            if (movementDto.Collonumbers != null && movementDto.Collonumbers.Any())
            {
                // The collo sum is in the row's base unit and the sales value divides it by the
                // sales conversion: 12 picked with a factor of 6 gives 2. A factor of 1 or 0
                // copies the value, which also avoids a division by zero.
                movementDto.QuantityPicked = movementDto.Collonumbers.Sum(q => q.Quantity);
                if (!movementDto.ConversionSalesUnit.Equals(1) && !movementDto.ConversionSalesUnit.Equals(0))
                {
                    movementDto.QuantityPickedSales = Math.Round(movementDto.QuantityPicked / movementDto.ConversionSalesUnit, 3);
                }
                else
                {
                    movementDto.QuantityPickedSales = movementDto.QuantityPicked;
                }

                foreach (var colloNumber in movementDto.Collonumbers)
                {
                    if (colloNumber.Article != null)
                    {
                        colloNumber.Article = articles.FirstOrDefault(q => q.Id == colloNumber.Article.Id);
                    }

                    if (colloNumber.Serialnumber != null)
                    {
                        colloNumber.Serialnumber = serialnumbers.FirstOrDefault(q => q.Id == colloNumber.Serialnumber.Id);
                    }

                    if (colloNumber.Stockposition != null)
                    {
                        colloNumber.Stockposition = stockpositions.FirstOrDefault(q => q.Id == colloNumber.Stockposition.Id);
                        // With a stock position the deposit is taken from it; if the stock
                        // position was not loaded, the deposit becomes null.
                        colloNumber.Deposit = colloNumber.Stockposition?.Deposit;
                    }
                    else if (colloNumber.Deposit != null)
                    {
                        colloNumber.Deposit = depots?.FirstOrDefault(q => q.Id == colloNumber.Deposit.Id);
                    }
                }
            }

            if (movementDto.Article != null)
            {
                // The stub is replaced by the loaded article, or null if it was not loaded.
                movementDto.Article = articles.FirstOrDefault(q => q.Id == movementDto.Article.Id);

                // Part rows show the article text in the user's language first, then the parent's
                // remark, e.g. 'Bolt M8 - urgent'. Without a description in that language the
                // remark alone stays.
                if (!string.IsNullOrWhiteSpace(movementDto.PackinglistmovementpartId))
                {
                    var articleDescription = movementDto.Article.Descriptions?.FirstOrDefault(q => q.Language.Trim() == sprId.Trim());
                    if (articleDescription != null)
                    {
                        var movementDescriptionTemp = movementDto.Description;
                        movementDto.Description = articleDescription.Text;
                        if (!string.IsNullOrWhiteSpace(movementDescriptionTemp))
                        {
                            movementDto.Description = movementDto.Description + " - " + movementDescriptionTemp;
                        }
                    }
                }
            }

            // Default sort key when no stock position code is available.
            movementDto.Sortkey = "ZZZZZZ";

            if (movementDto.Stockposition != null)
            {
                // As for collos, the deposit follows the stock position, and its code becomes the
                // sort key.
                movementDto.Stockposition = stockpositions.FirstOrDefault(q => q.Id == movementDto.Stockposition.Id);
                movementDto.Deposit = movementDto.Stockposition?.Deposit;
                movementDto.Sortkey = movementDto.Stockposition?.Code ?? "ZZZZZZ";
            }
            else if (movementDto.Deposit != null)
            {
                movementDto.Deposit = depots.FirstOrDefault(q => q.Id == movementDto.Deposit.Id);
            }

            if (movementDto.Stockposition != null && movementDto.Article != null)
            {
                // Stock sum of the article on this stock position; the call reads
                // Stockposition.Deposit, so the loaded stock position must have a deposit.
                movementDto.QuantityStoringposition = await _packArtikel.Getartlagsummen1Async(_context, movementDto.Article.Id, "", movementDto.Stockposition.Deposit.Id, companyId, "", "", movementDto.Stockposition.Id, 0, 0, 0, 2);
            }

            if (movementDto.Deposit != null && movementDto.Article != null)
            {
                // Stock sum of the article in the whole deposit: the same call with an empty stock
                // position id.
                movementDto.QuantityDeposit = await _packArtikel.Getartlagsummen1Async(_context, movementDto.Article.Id, "", movementDto.Deposit.Id, companyId, "", "", "", 0, 0, 0, 2);
            }

            // Order serial quantities are attached to movement rows only, not to part rows that
            // share the same order movement.
            if (!string.IsNullOrWhiteSpace(movementDto.OrdermovementId) && string.IsNullOrWhiteSpace(movementDto.PackinglistmovementpartId))
            {
                // The DTOs are taken from the list loaded above, so movement rows with the same
                // order movement receive the same instances.
                movementDto.OrderSerialnumberquantities = orderSerialNumbersQuantities.Where(q => q.AufBewID == movementDto.OrdermovementId).Select(q => q.Serialnumberquantity).ToList();
                if (movementDto.OrderSerialnumberquantities.Any())
                {
                    foreach (var orderSerialNumberQuantity in movementDto.OrderSerialnumberquantities)
                    {
                        if (orderSerialNumberQuantity.Article != null)
                        {
                            orderSerialNumberQuantity.Article = articles.FirstOrDefault(q => q.Id == orderSerialNumberQuantity.Article.Id);
                        }

                        if (orderSerialNumberQuantity.Serialnumber != null)
                        {
                            orderSerialNumberQuantity.Serialnumber = serialnumbers.FirstOrDefault(q => q.Id == orderSerialNumberQuantity.Serialnumber.Id);
                        }
                    }
                }
            }

            // The position is appended as four digits: code 'A-01' and position 7 give
            // 'A-01-0007', or 'ZZZZZZ-0007' without a stock position.
            if (movementDto.Position > 0)
            {
                movementDto.Sortkey = $"{movementDto.Sortkey}-{movementDto.Position:0000}";
            }

            // With sales-unit picking active and a different sales unit, the row is reported in
            // the sales unit. Ordered and picked quantities, unit and collo conversion switch to
            // the sales values, while UnitIdMovement keeps the original unit.
            if (vpk1PickingActive && !string.IsNullOrWhiteSpace(movementDto.UnitIdSales) && movementDto.UnitIdSales != movementDto.UnitId)
            {
                movementDto.Quantity = movementDto.QuantitySales;
                movementDto.QuantityPicked = movementDto.QuantityPickedSales;
                movementDto.UnitId = movementDto.UnitIdSales;
                movementDto.UnitCode = movementDto.UnitCodeSales;
                movementDto.ConversionColloUnit = movementDto.ConversionSalesUnit;
            }

            // Runs after the switch, so the factor is looked up for the unit the row is shown in;
            // when that is the article's own unit or no factor row exists, ConversionMasterUnit
            // stays 1.
            if (movementDto.Article != null && articleConversations != null && movementDto.UnitId != movementDto.Article.MeasurementUnitId)
            {
                var articleConversation = articleConversations.FirstOrDefault(q => q.ArticleId == movementDto.Article.Id && q.UnitId == movementDto.UnitId);
                if (articleConversation != null)
                {
                    movementDto.ConversionMasterUnit = (double)articleConversation.Conversation;
                }
            }
        }

        // Difference check: every row whose ordered and picked quantities are not exactly equal is
        // written to the system protocol, using the values after the sales-unit switch.
        if (request.IsCheckDifferences == true)
        {
            foreach (var movement in movements)
            {
                if (movement.Quantity.Equals(movement.QuantityPicked))
                {
                    continue;
                }

                var text = $"Vklfsbewid: {movement.Id}";
                if (!string.IsNullOrWhiteSpace(movement.PackinglistmovementpartId))
                {
                    text += ", Vklfsstuid: " + movement.PackinglistmovementpartId;
                }

                // A picked quantity that rounds to 0 at five decimals is reported as having no
                // collo numbers.
                if (Math.Round(movement.QuantityPicked, 5).Equals(0))
                {
                    text += ", no collo numbers";
                }
                else if (movement.Quantity > movement.QuantityPicked)
                {
                    // Quantity 10 with 7 picked appends 'quantity:10 picked:7 difference:3'.
                    text = $"{text}, quantity:{movement.Quantity} picked:{movement.QuantityPicked} difference:{movement.Quantity - movement.QuantityPicked}";
                }
                else if (movement.Quantity < movement.QuantityPicked)
                {
                    text = $"{text}, over commissioning - quantity:{movement.Quantity} picked:{movement.QuantityPicked}";
                }

                // One protocol command per differing row, sent one after another.
                await _mediator.Send(new RadixSystemProtocolCommand { Command = "PackingList", Target = "difference", Text = text }, cancellationToken);
            }

            // When over-picking is accepted, only under-picked rows remain; otherwise every row
            // with any difference remains. Rows without a difference are removed in both cases.
            if (request.CheckDifferencesIsOverCommissioningValid == true)
            {
                movements = movements.Where(q => q.Quantity > q.QuantityPicked).ToList();
            }
            else
            {
                movements = movements.Where(q => !q.Quantity.Equals(q.QuantityPicked)).ToList();
            }
        }

        return movements;
    }
}
