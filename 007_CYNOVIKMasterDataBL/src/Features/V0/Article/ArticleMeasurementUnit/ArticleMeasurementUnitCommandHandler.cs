/*
 * Updates the net weight of one article's unit-of-measure row through two MediatR commands served
 * by one handler. Each Handle reads the caller's company ID, requires non-blank article and unit
 * IDs, loads the first matching row scoped to that company, applies the weight, saves and returns
 * the row's ID. The patch form leaves the stored weight alone when none is sent, while the put
 * form overwrites it. A missing row, or any failure while saving, ends in
 * InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Article.ArticleMeasurementUnit;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleMeasurementUnit
{
    public class ArticleMeasurementUnitPatchCommand : IRequest<string>
    {
        public string ArticleId { get; set; }
        public string UnitId { get; set; }
        public double? NetWeight { get; set; }
    }

    /// <summary>
    /// Same fields as the patch command; only the handler's treatment of a null NetWeight differs.
    /// </summary>
    public class ArticleMeasurementUnitPutCommand : IRequest<string>
    {
        public string ArticleId { get; set; }
        public string UnitId { get; set; }
        public double? NetWeight { get; set; }
    }

    public class ArticleMeasurementUnitCommandHandler : IRequestHandler<ArticleMeasurementUnitPatchCommand, string>, IRequestHandler<ArticleMeasurementUnitPutCommand, string>
    {
        private readonly MasterDataContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ArticleMeasurementUnitCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(ArticleMeasurementUnitPatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            // Ardalis guards throw on null, empty or whitespace IDs before any database query
            // runs.
            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
            Guard.Against.NullOrWhiteSpace(request.UnitId, nameof(request.UnitId));

            // The company filter means rows of other companies are never found; if several rows
            // match, FirstOrDefaultAsync takes whichever comes first.
            var ArticleMeasurementUnit = await _Context.ArtikelMasseinheiten
                .Where(q => q.ArtID == request.ArticleId && q.MassID == request.UnitId && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);

            if (ArticleMeasurementUnit == null)
            {
                throw new InvalidOperationException("Unit of measurement not found in article");
            }

            try
            {
                // Null means not sent: with a stored 2.5, a null NetWeight keeps 2.5 while 0
                // stores 0; SaveChangesAsync runs in both cases.
                if (request.NetWeight != null)
                {
                    ArticleMeasurementUnit.GewichtNetto = (double)request.NetWeight;
                }

                await _Context.SaveChangesAsync(cancellationToken);

                return ArticleMeasurementUnit.ID;
            }
            catch (Exception ex)
            {
                // Any exception from saving, cancellation included, becomes
                // InvalidOperationException whose message joins the original message and inner
                // exception text with " - "; the original is not set as its inner exception.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        public async Task<string> Handle(ArticleMeasurementUnitPutCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
            Guard.Against.NullOrWhiteSpace(request.UnitId, nameof(request.UnitId));

            var ArticleMeasurementUnit = await _Context.ArtikelMasseinheiten
                .Where(q => q.ArtID == request.ArticleId && q.MassID == request.UnitId && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);

            if (ArticleMeasurementUnit == null)
            {
                throw new InvalidOperationException("Unit of measurement not found in article");
            }

            try
            {
                // Unlike patch, a missing value resets the weight: null stores 0, while 3.2 stores
                // 3.2.
                ArticleMeasurementUnit.GewichtNetto = request.NetWeight ?? 0d;

                await _Context.SaveChangesAsync(cancellationToken);

                return ArticleMeasurementUnit.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
