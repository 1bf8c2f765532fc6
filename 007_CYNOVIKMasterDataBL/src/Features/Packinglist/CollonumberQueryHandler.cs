/*
 * Answers a query for the current company's parcel (collo) records and returns them as DTOs with
 * their article, serial number, deposit and stock position filled in. One query is built on the
 * read-only sales context. A direct-lookup branch or a browse branch picks its filters, and the
 * rows are projected to DTOs in a single database call. Related records are then fetched in four
 * batched queries keyed by the distinct ids found. Each id-only placeholder on a DTO is replaced
 * by the matching loaded record.
 */
using System.Collections.Generic;
using System.Linq;
using MediatR;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Deposit;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.Helpers;
using System;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Features.Stockposition;

namespace CYNOVIK.MasterData.BL.Features.Packinglist
{
    public class CollonumberQueryHandler : IRequestHandler<CollonumberQuery, List<CollonumberDto>>
    {
        /// <summary>
        /// Read-only sales context that the parcel query runs on.
        /// </summary>
        private readonly SalesContextReadOnly _ContextReadOnly;
        /// <summary>
        /// Writable sales context, used here only as an argument to the helper that reads the
        /// user's saved delivery-note selection.
        /// </summary>
        private readonly SalesContext _Context;
        /// <summary>
        /// Holds the article read-only context and supplies both articles and serial numbers.
        /// </summary>
        private readonly ArticleContextReadOnly _MasterDataContextReadOnly;
        private readonly WarehouseContextReadOnly _WarehouseContextReadOnly;
        private readonly ViewContext _ViewContext;
        private readonly IPackUty _PackUty;



        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public CollonumberQueryHandler(SalesContextReadOnly contextReadOnly, SalesContext context, ArticleContextReadOnly articleContextReadOnly, WarehouseContextReadOnly warehouseContextReadOnly, ViewContext viewContext, IPackUty packUty, ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _Context = context;
            _MasterDataContextReadOnly = articleContextReadOnly;
            _WarehouseContextReadOnly = warehouseContextReadOnly;
            _ViewContext = viewContext;
            _PackUty = packUty;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds the filter, runs one projection query, then resolves four kinds of related
        /// records in batches before returning the list.
        /// </summary>
        public async Task<List<CollonumberDto>> Handle(CollonumberQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();
            // Throws when the company id is null or whitespace, so no query runs without a company
            // restriction. The user id and language are not checked here.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // Every later filter is added on top of this one, so results never leave the current
            // company.
            var query = _ContextReadOnly.KolloNummern.Where(q => q.FirmaID == companyId);

            // When any of these five identifying criteria is set, only they are applied. Customer,
            // delivery address, user selection and state filters are then ignored. For example, a
            // request with both Id and CustomerId filters by Id alone.
            if (request.PackinglistIds?.Count > 0 || !string.IsNullOrWhiteSpace(request.Id) || !string.IsNullOrWhiteSpace(request.Number) || !string.IsNullOrWhiteSpace(request.PackinglistmovementId) || !string.IsNullOrWhiteSpace(request.PackinglistmovementpartId))
            {
                if (request.PackinglistIds?.Count > 0)
                {
                    // Keeps parcels belonging to any of the given delivery notes.
                    query = query.Where(q => request.PackinglistIds.Contains(q.VKLfsID));
                }
                if (!string.IsNullOrWhiteSpace(request.Id))
                {
                    query = query.Where(q => q.ID == request.Id);
                }
                if (!string.IsNullOrWhiteSpace(request.Number))
                {
                    // Both sides are upper-cased and trimmed, so " k12 " matches a stored "K12".
                    query = query.Where(q => q.KolloNr.ToUpper().Trim() == request.Number.ToUpper().Trim());
                }
                if (!string.IsNullOrWhiteSpace(request.PackinglistmovementId))
                {
                    query = query.Where(q => q.VKLfsBewID == request.PackinglistmovementId);
                }
                if (!string.IsNullOrWhiteSpace(request.PackinglistmovementpartId))
                {
                    query = query.Where(q => q.VKLfsStuID == request.PackinglistmovementpartId);
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(request.CustomerId))
                {
                    query = query.Where(q => q.VKLieferscheine.Dokumente.KunID == request.CustomerId);
                }
                if (!string.IsNullOrWhiteSpace(request.DeliveryaddressId))
                {
                    query = query.Where(q => q.VKLieferscheine.Dokumente.KzusAdrID == request.DeliveryaddressId);
                }
                // Only true restricts the result, to documents without a delivery address. False
                // and null both leave the query unchanged.
                if (request.OnlyEmptyDeliveryaddress.HasValue)
                {
                    if (request.OnlyEmptyDeliveryaddress.GetValueOrDefault())
                    {
                        query = query.Where(q => string.IsNullOrEmpty(q.VKLieferscheine.Dokumente.KzusAdrID));
                    }
                }

                // The user's saved delivery-note selection is applied unless this flag is true.
                // A null or empty selection adds no restriction, so every matching parcel is
                // returned.
                if (request.IgnoreUserSettingFilter != true)
                {
                    // Returns the delivery-note ids selected for this user, which are then matched
                    // against the parcel's delivery-note id.
                    var packinglistIds = await PackinglistHelper.GetPackingslistIdsFromBenutzer(_Context, _ViewContext, _PackUty, companyId, userId, cancellationToken);

                    if (packinglistIds?.Count > 0)
                    {
                        query = query.Where(q => packinglistIds.Contains(q.VKLfsID));
                    }
                }

                if (request.States?.Count > 0)
                {
                    // Converts the enum states to ints because Status is stored as an integer and
                    // the filter compares against that column directly. The projection below casts
                    // it back to the enum.
                    var kollonummerstatusFilter = Array.ConvertAll(request.States.ToArray(), value => (int)value).ToList();
                    query = query.Where(q => kollonummerstatusFilter.Contains(q.Status));
                }
            }

            // Runs the single parcel query. Nested DTOs carry only an id at this point, and a
            // null, empty or whitespace foreign key produces null instead.
            List<CollonumberDto> collonumbers = await query
                 .Select(q => new CollonumberDto
                 {
                     Id = q.ID,
                     Number = q.KolloNr,

                     PackinglistId = q.VKLfsID,
                     PackinglistmovementId = q.VKLfsBewID,
                     PackinglistmovementpartId = q.VKLfsStuID,

                     Quantity = q.Menge,

                     Article = !string.IsNullOrWhiteSpace(q.ArtID) ? new ArticleDto() { Id = q.ArtID } : null,

                     Serialnumber = !string.IsNullOrWhiteSpace(q.Snid) ? new SerialnumberDto() { Id = q.Snid } : null,

                     Deposit = !string.IsNullOrWhiteSpace(q.DepotID) ? new DepositDto() { Id = q.DepotID } : null,
                     Stockposition = !string.IsNullOrWhiteSpace(q.StplID) ? new StockpositionDto() { Id = q.StplID } : null,

                     Weight = q.Gewicht,
                     Length = q.Laenge,
                     Width = q.Breite,
                     Height = q.Hoehe,

                     PackagingtypeId = q.VpkID,

                     CollaboratorId = q.MitArbID,

                     State = (Packinglistcollostate)q.Status,
                 })
                 .ToListAsync(cancellationToken);

            // Distinct ids mean each related record is fetched once. For example, three parcels of
            // the same article give one entry in articleIds and one row from the article query.
            var articleIds = collonumbers.Where(q => q.Article != null).Select(c => c.Article.Id).Distinct().ToList();
            var articles = await _MasterDataContextReadOnly.Artikel.Where(q => articleIds.Contains(q.ID)).Gets(cancellationToken);
            var serialnumberIds = collonumbers.Where(q => q.Serialnumber != null).Select(c => c.Serialnumber.Id).Distinct().ToList();
            // Serial numbers come from the same article context as articles, not from the
            // warehouse context.
            var serialnumbers = await _MasterDataContextReadOnly.Seriennummern.Where(q => serialnumberIds.Contains(q.ID)).Gets(cancellationToken);
            var depositIds = collonumbers.Where(q => q.Deposit != null).Select(c => c.Deposit.Id).Distinct().ToList();
            // Deposits and stock positions are read from the warehouse context.
            var deposits = await _WarehouseContextReadOnly.Depots.Where(q => depositIds.Contains(q.ID)).Gets(cancellationToken);
            var stockpositionIds = collonumbers.Where(q => q.Stockposition != null).Select(c => c.Stockposition.Id).Distinct().ToList();
            var stockpositions = await _WarehouseContextReadOnly.Stellplaetze.Where(q => stockpositionIds.Contains(q.ID)).Gets(cancellationToken);


            // Swaps each placeholder for the loaded record with the same id. A reference whose
            // record was not loaded becomes null, so afterwards it looks the same as a parcel that
            // had no reference.
            foreach (var collonumber in collonumbers)
            {
                if (collonumber.Article != null)
                {
                    // FirstOrDefault scans the loaded list once per parcel, so the cost grows with
                    // parcels times related records.
                    collonumber.Article = articles.FirstOrDefault(q => q.Id == collonumber.Article.Id);
                }
                if (collonumber.Serialnumber != null)
                {
                    collonumber.Serialnumber = serialnumbers.FirstOrDefault(q => q.Id == collonumber.Serialnumber.Id);
                }
                if (collonumber.Deposit != null)
                {
                    collonumber.Deposit = deposits.FirstOrDefault(q => q.Id == collonumber.Deposit.Id);
                }
                if (collonumber.Stockposition != null)
                {
                    collonumber.Stockposition = stockpositions.FirstOrDefault(q => q.Id == collonumber.Stockposition.Id);
                }
            }

            // No ordering is applied, so the list comes back in whatever order the database
            // returned the rows.
            return collonumbers;
        }
    }
}
