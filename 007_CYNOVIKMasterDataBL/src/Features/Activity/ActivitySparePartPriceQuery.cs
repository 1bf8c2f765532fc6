/*
 * Computes a unit price for a spare part used on an activity, via a MediatR query answered by its
 * handler. The handler prefers the serial number's stored price. Otherwise it looks up the
 * activity and article and asks the pack service for a list price, quantity basis and two
 * discounts. It then divides the price by the quantity basis and applies the discounts one after
 * the other. The same file also declares a spare-part row DTO and a query that requests a list of
 * those rows for one activity.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Ardalis.GuardClauses;
using System.Net.Http;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.BL.Base;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    /// <summary>
    /// Only ActivityId and ArticleId are required, and only when no usable serial-number price is
    /// found; SerialnumberId may be null or blank.
    /// </summary>
    public class ActivitySparePartPriceQuery : IRequest<decimal>
    {
        public string ActivityId { get; set; }

        public string ArticleId { get; set; }

        public string SerialnumberId { get; set; }
    }

    public class ActivitySparePartPriceQueryHandler : IRequestHandler<ActivitySparePartPriceQuery, decimal>
    {
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        private readonly ServicemanagementContext _Context;
        private readonly IPackService _PackService;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ActivitySparePartPriceQueryHandler(
                    ServicemanagementContext context,
                    ServicemanagementContextReadOnly contextReadOnly,
                    IPackService packService,
                    ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ContextReadOnly = contextReadOnly;
            _PackService = packService;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Returns zero when the pack service yields no price, and throws through the guards when a
        /// required id is blank or its row is missing.
        /// </summary>
        public async Task<decimal> Handle(ActivitySparePartPriceQuery request, CancellationToken cancellationToken)
        {
            decimal result = 0;
            // A serial price counts only if the row exists and its price is above zero; otherwise
            // control falls through to article pricing.
            if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                var serialnummer = await _ContextReadOnly.Seriennummern.Where(q => q.ID == request.SerialnumberId)
                                          .Select(q => new { q.ID, q.EingangsPreisHW })
                                          .FirstOrDefaultAsync(cancellationToken);

                if (serialnummer is not null && serialnummer.EingangsPreisHW > 0)
                {
                    result = serialnummer.EingangsPreisHW;
                    return result;
                }
            }



            // These guards run only after the serial-number shortcut, so a request that is priced
            // by serial number does not need ActivityId or ArticleId.
            Guard.Against.NullOrWhiteSpace(request.ActivityId, nameof(request.ActivityId));

            var activity = await _ContextReadOnly.Aktivitaeten.Where(q => q.ID == request.ActivityId)
                                          .Select(q => new { q.ID, q.TckID, q.FirmaID })
                                          .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(activity, nameof(activity));

            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));

            var article = await _ContextReadOnly.Artikel.Where(q => q.ID == request.ArticleId)
                              .Select(q => new { q.ID, q.MassID })
                              .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(article, nameof(article));


            // The activity's TckID and ID, and the article's ID and MassID, are passed in with the
            // fixed value 2 and two empty strings.
            var (itemPreis1,rabatt, rabatt2, preismenge) = await _PackService.Getpreis1Async(_Context, activity.TckID, activity.ID, article.ID, 2, article.MassID, "", "");

            // A missing price becomes 0, so the steps below then also leave the result at 0.
            result = itemPreis1 ?? 0;

            // A null or non-positive quantity basis skips the division, so the price is used as
            // given; this step does not round.
            if (preismenge > 0)
            {
                result /= preismenge ?? 0;
            }

            // The null-coalescing binds to (100 - rabatt), which is non-null here because of the
            // check above. Example: price 50 with basis 10 gives 5, and 10 percent off gives 4.50.
            if (rabatt > 0)
            {
                result = decimal.Round(result * (100 - rabatt ?? 0) / 100,2);
            }
            // The second discount applies to the already discounted, rounded value. Continuing the
            // example, 20 percent off 4.50 gives 3.60.
            if (rabatt2 > 0)
            {
                result = decimal.Round(result * (100 - rabatt2 ?? 0) / 100, 2);
            }

            return result;
        }
    }

    /// <summary>
    /// Flat row for one spare-part movement on an activity, with article, measurement unit, deposit
    /// and serial-number fields, including the parent serial number.
    /// </summary>
    public class ActivitySparePartDto
    {
        public string Id { get; set; }

        public string ActivityId { get; set; }

        public string DepositId { get; set; }

        public string DepositCode { get; set; }

        public string DepositDescription { get; set; }

        public SparePartDirectionType? Direction { get; set; }

        public DateTime? Date { get; set; }

        public string Description { get; set; }

        public string MeasurementUnitId { get; set; }

        public string MeasurementUnit { get; set; }

        public decimal? MeasurementDecimals { get; set; }

        public string InvoicingTypeId { get; set; }

        public string InvoicingType { get; set; }

        public double Quantity { get; set; }

        public double StockQuantity { get; set; }

        public decimal? Price { get; set; }

        public string ArticleId { get; set; }

        public string ArticleCode { get; set; }

        public string ArticleSearchtext { get; set; }

        public string ArticleDescription { get; set; }

        public string ArticleModel { get; set; }

        public bool IsSerialnumberActive { get; set; }

        public bool IsLottoSerialnumberActive { get; set; }

        public string SerialnumberId { get; set; }

        public string Serialnumber { get; set; }

        public string SerialnumberLocation { get; set; }

        public string SerialnumberNumberManufactor { get; set; }

        public DateTime? SerialnumberOutgoingDate { get; set; }

        public DateTime? SerialnumberWarrantyCustomerUntil { get; set; }

        public string SerialnumberIdParent { get; set; }

        public string SerialnumberParent { get; set; }

        public string SerialnumberNumberManufactorParent { get; set; }

        public string ArticleSearchtextParent { get; set; }
    }
    /// <summary>
    /// Requests the spare-part rows belonging to the given activity.
    /// </summary>
    public class ActivitySparePartQuery : IRequest<List<ActivitySparePartDto>>
    {
        public string ActivityId { get; set; }
    }
}
