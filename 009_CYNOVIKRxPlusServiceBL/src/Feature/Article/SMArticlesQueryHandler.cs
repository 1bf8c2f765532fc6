/*
 * Answers an article lookup for the current user's company and language, returning matching rows
 * from ViewArtikel as SMArticleDto objects. It builds a raw SQL string with positional parameters,
 * optionally joining type tables and adding keyword conditions, then layers LINQ filters, ordering
 * and paging on top before projecting to DTOs. It then loads the company's main currency, a sales
 * price key and a graphic definition once, and uses them to fill each DTO's optional price and
 * graphic id. It returns null rather than an empty list when nothing matches.
 */
using System.Linq.Expressions;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using ArticleContext = CYNOVIK.MasterData.BL.Infrastructure.Article.ArticleContext;
using CommonHelper = CYNOVIK.MasterData.BL.Common.Helpers.CommonHelper;
using KeywordSearchHelper = CYNOVIK.MasterData.BL.Common.Helpers.KeywordSearchHelper;

namespace CYNOVIK.RxPlusService.BL.Feature.Article;

public class SMArticlesQueryHandler : IRequestHandler<SMArticleQuery, List<SMArticleDto>?>
{
    private readonly ArticleContextReadOnly contextReadOnly;
    private readonly ArticleContext context;
    private readonly ViewContext viewContext;
    private readonly UserContextReadOnly userContextReadOnly;
    private readonly IPackStichwoerter packStichwoerter;
    private readonly IPackPreise packPreise;
    private readonly IOptionsSnapshot<RxPlusServiceConfig> config;
    private readonly ICurrentUserResolverService currentUserResolverService;

    public SMArticlesQueryHandler(ArticleContextReadOnly contextReadOnly, ArticleContext context,
        ViewContext viewContext, UserContextReadOnly userContextReadOnly, IPackStichwoerter packStichwoerter,
        IPackPreise packPreise, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
    {
        this.contextReadOnly = contextReadOnly;
        this.context = context;
        this.viewContext = viewContext;
        this.userContextReadOnly = userContextReadOnly;
        this.packStichwoerter = packStichwoerter;
        this.packPreise = packPreise;
        this.config = config;
        this.currentUserResolverService = currentUserResolverService;
    }

    public async Task<List<SMArticleDto>?> Handle(SMArticleQuery request, CancellationToken cancellationToken)
    {
        var companyId = this.currentUserResolverService.GetCompanyID();
        var sprId = CommonHelper.GetRadixSprId(this.currentUserResolverService.GetUserLanguage());

        var sqlParameters = new List<object>();

        // Appends the value and returns its positional placeholder, so the first call yields "{0}"
        // and the second "{1}"; FromSqlRaw binds these placeholders to the matching entries of
        // sqlParameters. The tripled braces in the interpolation emit literal braces around the
        // index.
        string AddSqlParameter(object value)
        {
            sqlParameters.Add(value);
            return $"{{{sqlParameters.Count - 1}}}";
        }

        var sqlString = "Select ViewArtikel.* from ViewArtikel";
        // Inner joins keep only articles whose classification maps to an article type with
        // Arttypartikeltyp = 1. Articles with several such classifications can appear more than
        // once.
        if (request.DevicesOnly == true)
        {
            sqlString += " inner join Artikelklassifizierungen on ViewArtikel.artid = Artikelklassifizierungen.Artid " +
                         " inner join Artikeltypen on Artikeltypen.Klaid = Artikelklassifizierungen.Klaid and Artikeltypen.Arttypartikeltyp = 1";
        }

        // These two are always added first, so company and language are parameters {0} and {1}.
        sqlString += $" where ViewArtikel.firmaid = {AddSqlParameter(companyId)} and ViewArtikel.Sprid = {AddSqlParameter(sprId)}";

        if (!string.IsNullOrWhiteSpace(request.Searchtext))
        {
            // Asterisks become spaces for the keyword lookup. Its result is appended right after
            // "VIEWARTIKEL." inside the condition, so a non-empty result must be a complete
            // predicate on a view column.
            var numericColumn = await KeywordSearchHelper.KeywordSearchWhere(this.context, this.userContextReadOnly,
                this.packStichwoerter, companyId, request.Searchtext.Replace("*", " "), KeywordOrigin.Artikel,
                cancellationToken);

            if (!string.IsNullOrWhiteSpace(numericColumn))
            {
                // Here asterisks are dropped entirely, so "ab*12" becomes "%AB12%"; one parameter
                // is reused across the four LIKE alternatives.
                var formattedString = request.Searchtext.Replace("*", "").Trim().ToUpper();
                var likeParameter = AddSqlParameter($"%{formattedString}%");

                sqlString += $" and (VIEWARTIKEL.{numericColumn} " +
                             $" OR (UPPER(Trim(viewartikel.Artkode)) LIKE {likeParameter}) OR (UPPER(Trim(viewartikel.Artsuchtext)) LIKE {likeParameter}) " +
                             $" OR (UPPER(Trim(viewartikel.Artbarcode)) LIKE {likeParameter}) OR (UPPER(Trim(viewartikel.Artmodell)) LIKE {likeParameter}))";
            }
            else
            {
                // Each asterisk-separated word adds its own AND clause, so every word must appear
                // in one of five columns. "ab*12" yields "%AB%" and "%12%". An empty segment, as
                // in "AB**12", yields "%%".
                var words = request.Searchtext.ToUpper().Trim().Split('*');

                foreach (var word in words)
                {
                    var likeParameter = AddSqlParameter($"%{word}%");

                    sqlString +=
                        $" and ((UPPER(Trim(viewartikel.Artkode)) LIKE {likeParameter}) OR (UPPER(Trim(viewartikel.Artsuchtext)) LIKE {likeParameter}) " +
                        $" OR (UPPER(Trim(viewartikel.Artbarcode)) LIKE {likeParameter}) OR (UPPER(Trim(viewartikel.Artmodell)) LIKE {likeParameter}) " +
                        $" OR (UPPER(Trim(viewartikel.Artbezeichnungnohtml)) LIKE {likeParameter}))";
                }
            }
        }

        // LINQ operators compose on top of the raw SQL, so the inactive filter, ordering and
        // paging below are applied to its result. Ordering by code gives Skip and Take a stable
        // sequence.
        IQueryable<ViewArtikelDb> artikelQuery = this.viewContext.ViewArtikel.FromSqlRaw(sqlString, sqlParameters.ToArray()).Where(q => !q.Artinaktiv).OrderBy(q => q.Artkode);

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            artikelQuery = artikelQuery.Where(q => q.Artid == request.Id);
        }

        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Exact code match, ignoring case and surrounding spaces.
            artikelQuery = artikelQuery.Where(q =>
                q.Artkode.ToUpper().Trim() == request.Code.ToUpper().Trim());
        }

        // Only true narrows the result; false and null both leave it unfiltered.
        if (request.OnlySerialnumberArticle.HasValue)
        {
            if (request.OnlySerialnumberArticle.GetValueOrDefault())
            {
                artikelQuery = artikelQuery.Where(q => q.Artseriennummer == true);
            }
        }

        if (request.OnlyUnblocked.HasValue)
        {
            if (request.OnlyUnblocked.GetValueOrDefault())
            {
                // An article counts as unblocked when it has no block date or the date is still
                // after today.
                artikelQuery = artikelQuery.Where(q => q.Artgesperrt == null || q.Artgesperrt > DateTime.Today);
            }
        }

        // Skip and Take are applied only for positive values; zero or negative means no paging.
        if (request.Skip > 0)
        {
            artikelQuery = artikelQuery.Skip(request.Skip);
        }

        if (request.Take > 0)
        {
            artikelQuery = artikelQuery.Take(request.Take);
        }

        var artikel = await artikelQuery.Select(q => new SMArticleDto
        {
            Id = q.Artid,
            Code = q.Artkode.Trim(),
            Model = string.IsNullOrWhiteSpace(q.Artmodell) ? null : q.Artmodell.Trim(),
            Searchtext = q.Artsuchtext,
            Description = q.Artbezeichnungnohtml,
            Inactive = q.Artinaktiv,
            Blocked = q.Artgesperrt,
        }).ToListAsync(cancellationToken);

        if (artikel?.Count > 0)
        {
            // Lists over 1000 are cut to 999 items, while exactly 1000 are kept, so 1001 rows
            // become 999.
            if (artikel.Count > 1000)
            {
                artikel = artikel.Take(999).ToList();
            }

            var artIds = artikel.Select(q => q.Id).ToList();

            // Id of the company's main currency, or null if none is flagged.
            var hauptwaehrung = await this.context.Waehrungen
                .Where(q => q.FirmaID == companyId && q.HauptWaehrung)
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

            // Prefers the type-4 price key flagged as main; failing that, the first type-4 key by
            // Folge, then ID.
            var pskAktVkId = await this.context.PreisSchluessel
                .Where(q => q.FirmaID == companyId && q.Typ == 4 && q.HauptPreisSchluessel)
                .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

            if (string.IsNullOrWhiteSpace(pskAktVkId))
            {
                pskAktVkId = await this.context.PreisSchluessel
                    .Where(q => q.FirmaID == companyId && q.Typ == 4)
                    .OrderBy(q => q.Folge).ThenBy(q => q.ID)
                    .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            var grafikDefQuery = this.context.GrafikDefinitionen
                .Where(q => q.FirmaID == companyId);

            // A configured definition id narrows the choice to that id; otherwise the first
            // definition by Folge, then ID, is used.
            if (!string.IsNullOrWhiteSpace(this.config.Value.ArticleGraphicDefinitionId))
            {
                grafikDefQuery = grafikDefQuery.Where(q => q.ID == this.config.Value.ArticleGraphicDefinitionId);
            }

            var grafikDefId = await grafikDefQuery
                .OrderBy(q => q.Folge)
                .ThenBy(q => q.ID).Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            // Graphics for all returned articles are fetched in one query and matched in memory
            // below.
            var artGrafiken = await this.contextReadOnly.ArtikelGrafiken
                .Where(q => artIds.Contains(q.ArtID) && q.GrafDefID == grafikDefId)
                .Select(q => new { q.ArtID, q.GrafikID }).ToListAsync(cancellationToken);

            foreach (var artikelCurrent in artikel)
            {
                // Prices are looked up one article at a time, each awaited in turn, using today's
                // date as yyyyMMdd. They are skipped when no price key or main currency was found,
                // leaving Price unset.
                if (request.ReadPrice == true &&
                    !string.IsNullOrWhiteSpace(pskAktVkId) &&
                    !string.IsNullOrWhiteSpace(hauptwaehrung))
                {
                    artikelCurrent.Price = await this.packPreise
                        .GetdefaultvkpreisAsync(this.context, companyId, artikelCurrent.Id,
                            hauptwaehrung, pskAktVkId, DateTime.Today.ToString("yyyyMMdd"), null);
                }

                // The first graphic found for the article is taken, or null if it has none.
                artikelCurrent.GraficId =
                    artGrafiken.FirstOrDefault(q => q.ArtID == artikelCurrent.Id)?.GrafikID;
            }

            return artikel;
        }

        // Reached only when the query matched no rows.
        return null;
    }
}
