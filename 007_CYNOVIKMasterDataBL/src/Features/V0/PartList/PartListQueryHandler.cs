/*
 * Serves three part-list requests from one shared filter: the full list with details, a short
 * search list, and a count. Each handler turns the user's language into a text-language id, builds
 * the company-scoped query through GetQuery, and projects the rows while keeping each part list's
 * text id. Descriptions are then fetched in one batch by GetDescriptions and joined in memory by
 * that id. The full list also loads all detail lines in a single query and hands them out per part
 * list.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Requests;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.PartList;

/// <summary>
/// Reads the part lists of the current user's company. The description is the part list's text in
/// the user's language, as the create command stores it; the search text matches the article code
/// or that text.
/// </summary>
public class PartListQueryHandler :
    IRequestHandler<PartListsQuery, List<PartListDto>>,
    IRequestHandler<SearchTextsListQuery, List<PartListListDto>>,
    IRequestHandler<PartListsCountQuery, long>
{
    private readonly MasterDataContextReadOnly _ContextReadOnly;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PartListQueryHandler(MasterDataContextReadOnly contextReadOnly, ICurrentUserResolverService currentUserResolverService)
    {
        _ContextReadOnly = contextReadOnly;
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Shared filter of all three queries. Without a skip/take request (the count) the rows stay
    /// unpaged.
    /// </summary>
    private IQueryable<StuecklistenDb> GetQuery(string? id, string? articleCode, int variant, ISearchTextRequest searchTextRequest, string sprId, ISkipTakeRequest? skipTakeRequest = null)
    {
        // Every query is limited to the caller's company before any other filter applies.
        var companyId = _CurrentUserResolverService.GetCompanyID();

        var query = _ContextReadOnly.Stuecklisten.Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(id))
            query = query.Where(q => q.ID == id);

        // Article codes are matched trimmed and ignoring case, as the create command reads them.
        if (!string.IsNullOrWhiteSpace(articleCode))
            query = query.Where(q => q.Artikel.Kode.Trim().ToUpper() == articleCode.Trim().ToUpper());

        // Variant 0 means no variant filter.
        if (variant > 0)
            query = query.Where(q => q.Variante == variant);

        if (!string.IsNullOrWhiteSpace(searchTextRequest.SearchText))
        {
            // The search text is upper-cased once here, and the code and text are upper-cased in
            // the query, so the match ignores case. For example "scr" finds code "SCREW-10".
            // Unlike the article code filter, the stored code is not trimmed here.
            var searchText = searchTextRequest.SearchText.Trim().ToUpper();
            query = query.Where(q => q.Artikel.Kode.ToUpper().Contains(searchText) ||
                                     _ContextReadOnly.Texte.Any(t => t.ID == q.TxtID && t.SprID == sprId && t.Text.ToUpper().Contains(searchText)));
        }

        // The article code is the key SkipTake sorts and pages by.
        return query.SkipTake(q => q.Artikel.Kode, skipTakeRequest);
    }

    public async Task<List<PartListDto>> Handle(PartListsQuery request, CancellationToken cancellationToken)
    {
        // One language id serves both the search filter and the descriptions, so a part list
        // matches on the same text it shows.
        var sprId = CommonHelper.GetRadixSprId(_CurrentUserResolverService.GetUserLanguage());

        // The request is passed twice, once as the search text source and once as the paging
        // request. TxtID is kept next to the DTO because Description is filled in only later.
        var partLists = await GetQuery(request.Id, request.ArticleCode, request.Variant, request, sprId, request)
            .Select(q => new
            {
                q.TxtID,
                Dto = new PartListDto
                {
                    Id = q.ID,
                    ArticleCode = q.Artikel != null ? q.Artikel.Kode.Trim() : "",
                    MainVariant = q.HauptVariante,
                    CalculatePricePerPartList = q.PreisBerechnen,
                    ExplosionType = (PartListExplosionType)q.ExplosionsArt,
                    UsageType = (PartListUsageType)q.PreiskalkulationFuer,
                    ExplosionLevelType = (PartListExplosionLevelType)q.ExplosionsEbene,
                    ProductionOrdersType = (PartListProductionOrdersType)q.ProduktionErstellen,
                    ReservationType = (PartListReservationType)q.ReservierungArt,
                    ExecuteExplosingForMacroTemplate = q.MakroExplosion,
                    Quantity = q.Menge,
                    UnitOfMeasure = q.Masseinheiten != null ? q.Masseinheiten.Kode.Trim() : null,
                    Blocked = q.Gesperrt,
                    Inactive = q.Inaktiv
                }
            })
            .ToListAsync(cancellationToken);

        // An early return skips the description and detail queries when nothing matched.
        if (partLists.Count == 0)
            return new List<PartListDto>();

        var descriptions = await GetDescriptions(partLists.Select(q => q.TxtID).ToList(), sprId, cancellationToken);

        // Details of all part lists in one query, in position order.
        var partListIds = partLists.Select(q => q.Dto.Id).ToList();
        // The id list becomes one IN filter. Ordering by Position here keeps each part list's
        // details in position order after the in-memory Where below.
        var details = await _ContextReadOnly.StuecklistenDetail
            .Where(q => partListIds.Contains(q.StuID))
            .OrderBy(q => q.Position)
            .Select(q => new
            {
                q.StuID,
                Dto = new PartListDetailDto
                {
                    Id = q.ID,
                    ArticleCode = q.Artikel != null ? q.Artikel.Kode.Trim() : "",
                    Position = q.Position,
                    Quantity = q.Menge,
                    UnitOfMeasure = q.Masseinheiten != null ? q.Masseinheiten.Kode.Trim() : "",
                    ConversionFactorQuantity = q.MengeFaktor
                }
            })
            .ToListAsync(cancellationToken);

        foreach (var partList in partLists)
        {
            // A part list whose text is missing in the user's language keeps a null Description.
            if (!string.IsNullOrWhiteSpace(partList.TxtID) && descriptions.TryGetValue(partList.TxtID, out var description))
                partList.Dto.Description = description;

            // Details are matched in memory, so a part list without details gets an empty list,
            // not null.
            partList.Dto.Details = details.Where(q => q.StuID == partList.Dto.Id).Select(q => q.Dto).ToList();
        }

        return partLists.Select(q => q.Dto).ToList();
    }

    public async Task<List<PartListListDto>> Handle(SearchTextsListQuery request, CancellationToken cancellationToken)
    {
        var sprId = CommonHelper.GetRadixSprId(_CurrentUserResolverService.GetUserLanguage());

        // No id, article code or variant filter is passed; only the company, the search text and
        // paging apply.
        var partLists = await GetQuery(null, null, 0, request, sprId, request)
            .Select(q => new
            {
                q.TxtID,
                Dto = new PartListListDto
                {
                    Id = q.ID,
                    ArticleCode = q.Artikel != null ? q.Artikel.Kode.Trim() : ""
                }
            })
            .ToListAsync(cancellationToken);

        // GetDescriptions returns an empty dictionary when there are no ids, so this handler needs
        // no early return.
        var descriptions = await GetDescriptions(partLists.Select(q => q.TxtID).ToList(), sprId, cancellationToken);

        foreach (var partList in partLists)
        {
            if (!string.IsNullOrWhiteSpace(partList.TxtID) && descriptions.TryGetValue(partList.TxtID, out var description))
                partList.Dto.Description = description;
        }

        return partLists.Select(q => q.Dto).ToList();
    }

    public async Task<long> Handle(PartListsCountQuery request, CancellationToken cancellationToken)
    {
        // The language id is still needed because the search filter can match texts in that
        // language, which keeps the count in step with the search list.
        var sprId = CommonHelper.GetRadixSprId(_CurrentUserResolverService.GetUserLanguage());

        return await GetQuery(null, null, 0, request, sprId).CountAsync(cancellationToken);
    }

    /// <summary>
    /// Texts of the given ids in the given language, as plain text, one per id.
    /// </summary>
    private async Task<Dictionary<string, string>> GetDescriptions(List<string> textIds, string sprId, CancellationToken cancellationToken)
    {
        // Blank ids are dropped and duplicates removed, since several part lists can share one
        // text id.
        textIds = textIds.Where(q => !string.IsNullOrWhiteSpace(q)).Distinct().ToList();
        if (textIds.Count == 0)
            return new Dictionary<string, string>();

        var texte = await _ContextReadOnly.Texte
            .Where(q => textIds.Contains(q.ID) && q.SprID == sprId)
            .Select(q => new { q.ID, q.Text })
            .ToListAsync(cancellationToken);

        // If several rows share an id, the first row's text is used; its HTML is stripped to plain
        // text.
        return texte
            .GroupBy(q => q.ID)
            .ToDictionary(g => g.Key, g => HtmlHelper.GetPlainTextFromHTML(g.First().Text));
    }
}
