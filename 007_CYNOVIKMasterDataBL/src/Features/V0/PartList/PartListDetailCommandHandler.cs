/*
 * Adds, changes and removes rows of a part list's detail table through MediatR commands, with
 * lookups limited to the current user's company. Adding loads the part list and picks a position.
 * It finds the article by code and optionally swaps in another unit. It then has the production
 * package create the row and sets the conversion factor on that new row. Patching overwrites only
 * the quantity and conversion factor values that are given, and deleting removes the row. Each
 * write runs in its own transaction; on any exception it is rolled back and rethrown as
 * InvalidOperationException with the message and inner exception text.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.PartList
{
    public class PartListDetailCommandHandler(MasterDataContext context, IPackProduktion packProduktion, ICurrentUserResolverService currentUserResolverService) :
        IRequestHandler<PartListDetailPostCommand, string>,
        IRequestHandler<PartListDetailPatchCommand, string>,
        IRequestHandler<PartListDetailDeleteCommand, bool>
    {
        private readonly MasterDataContext _Context = context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;
        private readonly IPackProduktion _PackProduktion = packProduktion;
        /// <summary>
        /// Returns the ID of the new detail row as reported by the package call, after both the
        /// part list and the article have been found.
        /// </summary>
        public async Task<string> Handle(PartListDetailPostCommand request, CancellationToken cancellationToken)
        {
            // The company ID limits both the article lookup and the unit lookup below.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var locale = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.PartListId, nameof(request.PartListId));
            Guard.Against.NullOrWhiteSpace(request.ArticleCode, nameof(request.ArticleCode));

            // A missing part list gives null here, and the guard on the next lines then throws
            // before anything is written.
            var facc = _Context.Stuecklisten.Where(q => q.ID == request.PartListId).FirstOrDefaultAsync(cancellationToken);
            StuecklistenDb partList = await facc!;
            Guard.Against.Null(partList, nameof(partList));

            // Casting to int? makes the maximum null rather than throwing when the part list has
            // no details yet, so positionMax becomes 0.
            var max = _Context.StuecklistenDetail.Where(q => q.StuID == partList.ID).MaxAsync(q => (int?)q.Position, cancellationToken);
            var positionMax = await max ?? 0;

            // The stored code is trimmed and lowercased but the request code is only lowercased:
            // stored " AB1 " matches "ab1", yet a request of " ab1" matches nothing.
            var artikelsSearchQuery = _Context.Artikel.Where(q => q.FirmaID == companyId && 
                                                                  q.Kode.Trim().ToLower() == request!.ArticleCode!.ToLower());

            var artikelQuery = artikelsSearchQuery.Select(q => new PartListDetailTemp
                {
                    ArticleId = q.ID,
                    UnitId = q.MassID,
                }).FirstOrDefaultAsync(cancellationToken);
            


            var artikel = await artikelQuery;
            // Throws with a German message naming the code when no article with that code exists
            // in the company.
            Guard.Against.Null(artikel, "Artikel", $"Artikel {request.ArticleCode} nicht vorhanden");
            artikel.Quantity = request.Quantity;
            // A position of 0 means append: with existing positions up to 4 the new row gets 5,
            // and in an empty list it gets 1. Any other value is used as given, even if already
            // taken.
            artikel.Position = request.Position == 0 ? ++positionMax : request.Position;
            artikel.ConversionFactorQuantity = request.ConversionFactorQuantity;

            // handle unit
            if (!string.IsNullOrWhiteSpace(request.UnitOfMeasure))
            {
                // A matching unit replaces the article's default unit. A code with no match is
                // ignored, so the default unit stays.
                var unitQuery = _Context.Masseinheiten.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToLower() == request.UnitOfMeasure.ToLower())
                                                      .Select(q => new
                                                      {
                                                          ID = q.ID,
                                                          Kode = q.Kode
                                                      }).FirstOrDefaultAsync(cancellationToken);
                var unit = await unitQuery;
                if(unit != null)
                {
                    artikel.UnitId = unit.ID;
                }

            } 
            var transaction = _Context.Database.BeginTransaction();
            try
            {
                // The package gets the same context, company, part list, article, unit, quantity
                // and position, plus a fixed quantity type argument of 1.
                var pacResult = await _PackProduktion.CreatestudetAsync(
                    _Context,
                    companyId,
                    partList.ID,
                    artikel.ArticleId!,
                    artikel.UnitId!,
                    artikel.Quantity,
                    p_Studetmengeart: 1,
                    p_Studetreihenfolge: artikel.Position
                );

                // error handling
                    if (!string.IsNullOrWhiteSpace(pacResult.error))
                    throw new InvalidOperationException(pacResult.error);
                // update conversion
                if (!string.IsNullOrWhiteSpace(pacResult.packageResultId))
                {
                    // Reloads the created row by the returned ID so the conversion factor, which
                    // the package call does not receive, can be stored on it.
                    var partlistDetailQuery = _Context.StuecklistenDetail.Where(q => q.ID == pacResult.packageResultId).FirstOrDefaultAsync(cancellationToken);

                    var partlistDetail = await partlistDetailQuery;
                    // Without a conversion factor in the request, no further save happens and the
                    // row keeps whatever the package wrote.
                    if (artikel.ConversionFactorQuantity != null)
                    {
                        partlistDetail.MengeFaktor = artikel.ConversionFactorQuantity.Value;
                        await _Context.SaveChangesAsync(cancellationToken);
                    }

                }
                transaction.Commit();

                return pacResult.packageResultId;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                // Wrapping replaces the original exception type, so callers only see
                // InvalidOperationException with the combined text.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
            finally { transaction?.Dispose(); }
        }

        /// <summary>
        /// Returns the detail row's ID. A null quantity or conversion factor leaves that column
        /// unchanged, so a request with neither still saves and commits without changes.
        /// </summary>
        public async Task<string> Handle(PartListDetailPatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var locale = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var query = _Context.StuecklistenDetail.Where(q => q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);
            var partlistDetail = await query;
            // An unknown ID throws here, before any transaction is opened.
            Guard.Against.Null(partlistDetail, nameof(partlistDetail));

            var transaction = _Context.Database.BeginTransaction();
            try
            {
                if(request.Quantity != null)
                {
                    partlistDetail.Menge = request.Quantity.Value;
                }
                if(request.ConversionFactorQuantity != null)
                {
                    partlistDetail.MengeFaktor = request.ConversionFactorQuantity.Value;
                }

                await _Context.SaveChangesAsync(cancellationToken);
                transaction.Commit();

                return partlistDetail.ID;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
            finally { transaction?.Dispose(); }
        }

        /// <summary>
        /// Returns true once the row is removed and committed. A missing row throws through the
        /// guard rather than returning false.
        /// </summary>
        public async Task<bool> Handle(PartListDetailDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var locale = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var partListDetail = await _Context.StuecklistenDetail.Where(q => q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(partListDetail, nameof(partListDetail));


            var transaction = _Context.Database.BeginTransaction();
            try
            {
                _Context.StuecklistenDetail.Remove(partListDetail);
                await _Context.SaveChangesAsync(cancellationToken);
                transaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
            finally { transaction?.Dispose(); }
        }

        /// <summary>
        /// Holds the article ID and default unit projected from the article query, then the
        /// request's quantity, position and conversion factor before the package call.
        /// </summary>
        private class PartListDetailTemp
        {
            public string? ArticleId { get; set; }
            public int Position { get; set; }
            public decimal Quantity { get; set; }
            public string? UnitId { get; set; }
            public decimal? ConversionFactorQuantity { get; set; }

        }
    }
}
