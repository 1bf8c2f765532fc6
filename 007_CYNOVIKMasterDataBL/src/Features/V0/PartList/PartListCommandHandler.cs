/*
 * Creates or refreshes the part list of one article from a command and returns the ID of the list
 * it wrote to. The header article, its unit and every detail article and unit are resolved first,
 * outside any transaction, so an unknown code throws before anything is written. Inside one
 * transaction, an existing list goes through DuplicatestuAsync and an article without one goes
 * through CreatestuAsync. The handler then overwrites only the header fields the command sets and
 * adds each detail row with CreatestudetAsync. SaveChangesAsync and the commit run last, and any
 * failure rolls the transaction back.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.PartList;

public class PartListCommandHandler : IRequestHandler<PartListPostCommand, string>
{
    /// <summary>
    /// Holds one detail row after its codes have been resolved to IDs, so the transaction only
    /// consumes IDs and never looks up codes.
    /// </summary>
    private class PartListDetailTemp
    {
        public string ArticleId { get; set; }
        public int Position { get; set; }
        public decimal Quantity { get; set; }
        public string UnitId { get; set; }
        /// <summary>
        /// Nullable, because the factor is written to the stored detail row only when the command
        /// supplies one.
        /// </summary>
        public decimal? ConversionFactorQuantity { get; set; }
    }

    private readonly MasterDataContext _Context;
    private readonly ViewContext _ViewContext;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    private readonly IPackProduktion _PackProduktion;
    private readonly IPackProduktionen2 _PackProduktionen2;

    public PartListCommandHandler(
        MasterDataContext context,
        ViewContext viewContext,
        IPackProduktion packProduktion,
        IPackProduktionen2 packProduktionen2,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;
        _PackProduktion = packProduktion;
        _PackProduktionen2 = packProduktionen2;
    }

    public async Task<string> Handle(
        PartListPostCommand request,
        CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var userLanguage = _CurrentUserResolverService.GetUserLanguage();
        // The language ID narrows the article view to one language row per article, so the lookup
        // below does not match the same article once per language.
        var sprId = CommonHelper.GetRadixSprId(userLanguage);

        Guard.Against.Null(request);
        Guard.Against.NullOrWhiteSpace(request.ArticleCode, nameof(request.ArticleCode), "Article 'ArticleCode' must be set!");

        // Codes are compared trimmed and upper-cased, so " ab1 " matches a stored "AB1 ". If
        // several rows match, FirstOrDefaultAsync takes the first.
        var article = await _ViewContext.ViewArtikel
            .Where(q => q.Firmaid == companyId
                     && q.Sprid == sprId
                     && q.Artkode.Trim().ToUpper() == request.ArticleCode.Trim().ToUpper())
            .Select(q => new
            {
                ID = q.Artid,
                Kode = q.Artkode.Trim(),
                Massid = q.Massid,
                Bezeichnung = q.Artbezeichnungnohtml
            })
            .FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(article, "Article", $"Article {request.ArticleCode} not found");

        // The article's own unit is the default and is replaced only when the command names a
        // unit.
        var massId = article.Massid;

        if (!string.IsNullOrWhiteSpace(request.UnitOfMeasure))
        {
            // An unknown header unit leaves massId null, and the guard below throws. Detail units
            // are handled differently further down.
            massId = await _Context.Masseinheiten
                .Where(q => q.FirmaID == companyId
                         && q.Kode.Trim().ToUpper() == request.UnitOfMeasure.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(massId, "UnitOfMeasure", $"Unit {request.UnitOfMeasure} not found");
        }

        var partListDetails = new List<PartListDetailTemp>();

        foreach (var detail in request.Details)
        {
            Guard.Against.NullOrWhiteSpace(detail.ArticleCode, "ArticleCode", "Article 'ArticleCode' must be set!");

            // Detail articles are read from the Artikel table with no language filter. UnitId
            // starts as the article's own unit.
            var newDetail = await _Context.Artikel
                .Where(q => q.FirmaID == companyId
                         && q.Kode.Trim().ToUpper() == detail.ArticleCode.Trim().ToUpper())
                .Select(q => new PartListDetailTemp
                {
                    ArticleId = q.ID,
                    UnitId = q.MassID
                })
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(newDetail, "PartListArticle", $"Part list article {detail.ArticleCode} not found");

            newDetail.Quantity = detail.Quantity;
            newDetail.Position = detail.Position;
            newDetail.ConversionFactorQuantity = detail.ConversionFactorQuantity;

            // An unknown detail unit does not throw. The row silently keeps the article's own
            // unit.
            if (!string.IsNullOrWhiteSpace(detail.UnitOfMeasure))
            {
                var unitId = await _Context.Masseinheiten
                    .Where(q => q.FirmaID == companyId
                             && q.Kode.Trim().ToUpper() == detail.UnitOfMeasure.Trim().ToUpper())
                    .Select(q => new { q.ID, q.Kode })
                    .FirstOrDefaultAsync(cancellationToken);

                if (unitId is not null)
                {
                    newDetail.UnitId = unitId.ID;
                }
            }

            partListDetails.Add(newDetail);
        }

        // Looks up an existing part list for the header article, which decides between the
        // duplicate path and the create path.
        var mstDb = await _Context.Stuecklisten
            .Where(q => q.Artikel.ID == article.ID)
            .FirstOrDefaultAsync(cancellationToken);

        string? result;

        // This one transaction covers the package calls, the header and factor edits, and
        // SaveChangesAsync, so a failure part-way leaves nothing committed.
        using var trans = _Context.Database.BeginTransaction();

        try
        {
            if (mstDb is not null)
            {
                // Any non-empty error text from the package is turned into an exception. The
                // handler then continues with the record whose ID the call returned.
                var (stu1result, stu1err, _) = await _PackProduktionen2.DuplicatestuAsync(
                    context: _Context,
                    p_Stuid: mstDb.ID,
                    p_Sprid: sprId);

                result = stu1result;

                if (!string.IsNullOrWhiteSpace(stu1err))
                {
                    throw new InvalidOperationException(stu1err);
                }

                // If the returned ID matches no row, mstDb becomes null and the create branch
                // below runs as well.
                mstDb = await _Context.Stuecklisten
                    .Where(q => q.ID == result)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            // Reached when the article had no part list, or when reloading the duplicated list
            // found nothing.
            if (mstDb is null)
            {
                var (stuResult, stuErr, _) = await _PackProduktion.CreatestuAsync(
                    context: _Context,
                    p_Firmaid: companyId,
                    p_Artid: article.ID,
                    p_Massid: massId,
                    p_Beschr_De: request.DescriptionDe,
                    p_Beschr_It: request.DescriptionIt);

                result = stuResult;

                if (!string.IsNullOrWhiteSpace(stuErr))
                {
                    throw new InvalidOperationException(stuErr);
                }

                // Get partlist after creation
                mstDb = await _Context.Stuecklisten
                    .Where(q => q.ID == result)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            // Both branches can still end here with no tracked row, for example when the creation
            // call returns an ID that cannot be read back.
            if (mstDb is null)
            {
                throw new InvalidOperationException("Part list can`t be created");
            }

            // Each header field is overwritten only when the command sets it. Unset fields keep
            // whatever the duplicate or create call left, and enum values are stored as their int
            // values.
            if (request.Quantity.HasValue)
            {
                mstDb.Menge = request.Quantity.Value;
            }

            if (request.ExplosionType.HasValue)
            {
                mstDb.ExplosionsArt = (int)request.ExplosionType.Value;
            }

            if (request.ExplosionLevelType.HasValue)
            {
                mstDb.ExplosionsEbene = (int)request.ExplosionLevelType.Value;
            }

            if (request.ReservationType.HasValue)
            {
                mstDb.ReservierungArt = (int)request.ReservationType.Value;
            }

            if (request.UsageType.HasValue)
            {
                mstDb.PreiskalkulationFuer = (int)request.UsageType.Value;
            }

            if (request.ProductionOrdersType.HasValue)
            {
                mstDb.ProduktionErstellen = (int)request.ProductionOrdersType.Value;
            }

            if (request.CalculatePricePerPartList.HasValue)
            {
                mstDb.PreisBerechnen = request.CalculatePricePerPartList.Value;
            }

            if (request.ExecuteExplosingForMacroTemplate.HasValue)
            {
                mstDb.MakroExplosion = request.ExecuteExplosingForMacroTemplate.Value;
            }

            if (request.Blocked.HasValue)
            {
                mstDb.Gesperrt = request.Blocked.Value;
            }

            if (request.Inactive.HasValue)
            {
                mstDb.Inaktiv = request.Inactive.Value;
            }

            foreach (var detail in partListDetails)
            {
                // The quantity kind is always passed as 1, and the command's Position is passed as
                // the row order.
                var (studetResult, studetErr, _) = await _PackProduktion.CreatestudetAsync(
                    context: _Context,
                    p_Firmaid: companyId,
                    p_Stuid: mstDb.ID,
                    p_Artid: detail.ArticleId,
                    p_Massid: detail.UnitId,
                    p_Studetmenge: detail.Quantity,
                    p_Studetmengeart: 1,
                    p_Studetreihenfolge: detail.Position);

                if (!string.IsNullOrWhiteSpace(studetErr))
                {
                    throw new InvalidOperationException(studetErr);
                }

                // An empty ID with no error text means there is no row to adjust, so the factor
                // update is skipped.
                if (string.IsNullOrWhiteSpace(studetResult))
                {
                    continue;
                }

                // Update part list detail conversion factor
                var mstDetailDb = await _Context.StuecklistenDetail
                    .Where(q => q.ID == studetResult)
                    .FirstOrDefaultAsync(cancellationToken);

                // The factor is changed on the tracked entity, so it is persisted by
                // SaveChangesAsync below, not by the package call.
                if (detail.ConversionFactorQuantity.HasValue)
                {
                    mstDetailDb.MengeFaktor = detail.ConversionFactorQuantity.Value;
                }
            }

            // Saving must come before the commit so that the header and factor edits tracked by
            // the context belong to the same transaction as the package writes.
            await _Context.SaveChangesAsync(cancellationToken);
            trans.Commit();

            // When a list already existed, this is the ID of the record returned by
            // DuplicatestuAsync, not the original list's ID.
            return mstDb.ID;
        }
        catch (Exception ex)
        {
            // The rethrown message joins the original message and the inner exception's text. With
            // no inner exception it ends in " - ".
            trans.Rollback();
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
