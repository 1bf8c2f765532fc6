/*
 * Reads article master data for the current user's company and serves three MediatR requests: full
 * article details, a short id/code/description list, and a count. All three go through
 * GetArticleQueryWithFilters, which starts from a raw SQL query on ViewArtikel bound to the user's
 * company and language, then adds optional filters, ordering by code, and paging (paging is
 * skipped for counts). The detail handler first projects flat rows into ArticleDto, where related
 * entities hold only their ids. It then loads producers, warranty groups, intrastat groups,
 * descriptions, additional fields and classifications in batches, and merges them into each DTO in
 * memory.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.ValueObjects;


namespace CYNOVIK.MasterData.BL.Features.V1.Article;

/// <summary>
/// One handler class answers ArticleQuery, ArticleListQuery and ArticleCountQuery, so all three
/// share the same filter logic and return consistent results for the same filter input.
/// </summary>
public class ArticlesQueryHandler : IRequestHandler<ArticleQuery, List<ArticleDto>>,
    IRequestHandler<ArticleListQuery, List<IdCodeDescription>>,
    IRequestHandler<ArticleCountQuery, long>
{
    #region ctor

    private readonly IMediator _mediator;
    private readonly ArticleContextReadOnly _contextReadOnly;
    /// <summary>
    /// Writable article context, used here only to read the producer, warranty group and intrastat
    /// group lookup tables.
    /// </summary>
    private readonly ArticleContext _context;
    /// <summary>
    /// Holds the ViewArtikel view that every query starts from, and the article text view that
    /// supplies descriptions.
    /// </summary>
    private readonly ViewContext _viewContext;
    /// <summary>
    /// Passed only to KeywordSearchHelper when the request carries search text.
    /// </summary>
    private readonly UserContextReadOnly _userContext;
    /// <summary>
    /// Supplies the company id and user language that scope every query.
    /// </summary>
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public ArticlesQueryHandler(IMediator mediator,
        ArticleContextReadOnly contextReadOnly,
        ArticleContext context,
        ViewContext viewContext,
        UserContextReadOnly userContext,
        ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _contextReadOnly = contextReadOnly;
        _context = context;
        _viewContext = viewContext;
        _userContext = userContext;
        _currentUserResolverService = currentUserResolverService;
    }

    #endregion

    /// <summary>
    /// Query that returns the ArticleData according to the input parameters
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<List<ArticleDto>> Handle(ArticleQuery request, CancellationToken cancellationToken)
    {
        // The filtered, ordered and paged query is built first; the projection below runs it as a
        // single database round trip.
        var query = await GetArticleQueryWithFilters(request, cancellationToken);

        // Strings are trimmed, and blank barcode or model becomes "". Producer and warranty or
        // intrastat groups become null when blank, or otherwise an IdCode with only Id set; their
        // Code is filled in by the lookups further down.
        var articlesData = await query.Select(q => new ArticleDto
        {
            Id = q.Artid,
            CompanyId = q.Firmaid,
            Code = q.Artkode.Trim(),
            SearchText = q.Artsuchtext.Trim(),
            Barcode = !String.IsNullOrWhiteSpace(q.Artbarcode) ? q.Artbarcode.Trim() : "",
            Model = !String.IsNullOrWhiteSpace(q.Artmodell) ? q.Artmodell.Trim() : "",
            MeasurementUnit = new IdCode { Id = q.Massid },
            ArticleType = (Common.Enums.Articletype?)q.Artartikeltyp,
            Producer = String.IsNullOrWhiteSpace(q.Herstellid) ? null : new IdCode { Id = q.Herstellid },
            Blocked = q.Artgesperrt,
            Inactive = q.Artinaktiv,
            AvailabilityControl = (Common.Enums.AvailabilityControlType?)q.Artkontrolleverfuegbarkeit,
            IsSerialNumberActive = q.Artseriennummer == true,
            IsSerialNumberOnlyForHistory = q.Artsnhistory,
            IsLottoSerialNumber = q.Artsnproduktionsnr,
            CreateSerialNumberType = (Common.Enums.CreateSntype?)q.Artsnautomatisch,
            SerialNumberPrefix = q.Artsnvorspann,
            IsDiscontinued = q.Artauslaufartikel,
            IsStockMovementActive = q.Artlagerbewegung,
            MinimumOrderQuantitySales = q.Artmindestbestellmengeverkauf,
            WarrantyCustomer = String.IsNullOrWhiteSpace(q.Kundegargrpid) ? null : new IdCode { Id = q.Kundegargrpid },
            WarrantyProducer = String.IsNullOrWhiteSpace(q.Herstellergargrpid) ? null : new IdCode { Id = q.Herstellergargrpid },
            IntrastatTypeOfMovement = (Common.Enums.IntrastatMovingtype)q.Artintraartbewegung,
            IntrastatOriginCountry = q.Artintraursprungsland,
            IntrastatGroup = String.IsNullOrWhiteSpace(q.Intragrpid) ? null : new IdCode { Id = q.Intragrpid},
            IntrastatConversion = (decimal)q.Artintraumrechnung,
            DescriptionNumberArticle = (int?)q.Artartikelbeznr,
            DescriptionNumberOrder = (int?)q.Artauftragbeznr,
            DescriptionNumberOffer = (int?)q.Artangebotbeznr,
            DescriptionNumberCatalog = (int?)q.Artkatalogbeznr,
            DescriptionNumberDeliveryNote = (int?)q.Artlieferscheinbeznr,
            DescriptionNumberInvoice = (int?)q.Artrechnungbeznr,
            DescriptionNumberPurchaseOrder = (int?)q.Artbestellungbeznr,
            Descriptions = new(),
        }).ToListAsync(cancellationToken);
        #region relational data

        // When no rows matched, every lookup is skipped and the empty list is returned unchanged.
        if (articlesData?.Count > 0)
        {
            #region Ids
            var articleIds = articlesData.Select(q => q.Id).ToList();
            // Distinct id lists keep the following Contains filters, which are translated to SQL
            // IN lists, free of repeated values.
            var producerIds = articlesData.Where(q => q.Producer != null).Select(q => q.Producer!.Id).ToList().Distinct().ToList();
            var warrantyCustomerIds = articlesData.Where(q => q.WarrantyCustomer != null).Select(q => q.WarrantyCustomer!.Id).ToList().Distinct().ToList(); ;
            var warrantyProducerIds = articlesData.Where(q => q.WarrantyProducer != null).Select(q => q.WarrantyProducer!.Id).ToList().Distinct().ToList(); ;
            // Descriptions are loaded only for these three language ids, whatever the current
            // user's language is.
            var sprIds = new List<string> { "DE ","IT ","EN " };
            var intrastatGroupIds = articlesData.Where(q => q.IntrastatGroup != null).Select(q => q.IntrastatGroup!.Id).ToList().Distinct().ToList(); ;
            #endregion

            // Additional fields for all loaded articles come back in one request and are split per
            // article in the loop.
            var addionalFields = await _mediator.Send(new AdditionalFieldQuery
            {
                FkIds = articleIds,
                Type = Common.Enums.AdditionalfieldType.Article
            }, cancellationToken);

            // A null classification result is turned into an empty list, so the per-article Where
            // below always has a list to scan.
            var classifications = await _mediator.Send(new ClassificationQuery()
            {
                FkIds = articleIds,
                Type = Common.Enums.ClassificationFkType.Article
            }, cancellationToken) ?? new();

            // Each lookup is keyed by Id. A second row with the same ID would make
            // ToDictionaryAsync throw.
            var producer = await _context.Hersteller
                .Where(q => producerIds.Contains(q.ID))
                .Select(q => new IdCode()
                                {
                                    Id = q.ID,
                                    Code = q.Kode
                                }
                )
                .ToDictionaryAsync(q => q.Id, cancellationToken);

            var warrantyCustomer = await _context.GarantieGruppen
                .Where(q => warrantyCustomerIds.Contains(q.ID))
                .Select(q => new IdCode()
                            {
                            Id = q.ID,
                            Code = q.Kode
                            })
                .ToDictionaryAsync(q => q.Id, cancellationToken);

            // Reads the same GarantieGruppen table as the customer lookup, but with the producer
            // warranty ids.
            var warrantyProducer = await _context.GarantieGruppen
                .Where(q => warrantyProducerIds.Contains(q.ID))
                .Select(q => new IdCode()
                                {
                                Id = q.ID,
                                Code = q.Kode
                                })
                .ToDictionaryAsync(q => q.Id, cancellationToken);

            var intrastatGroup = await _context.Intrastatgruppen
                .Where(q => intrastatGroupIds.Contains(q.ID))
                .Select(q => new IdCode()
                                {
                                Id = q.ID,
                                Code = q.Kode
                                })
                .ToDictionaryAsync(q => q.Id, cancellationToken);

            var descriptions = await _viewContext.ViewArtikeltexte_Ws
                .Where(q => articleIds.Contains(q.Artid) && sprIds.Contains(q.Sprid))
                .Select(q => new
                {
                    Artid = q.Artid,
                    Description = new DescriptionWithNumber
                    {
                        Language = q.Sprid,
                        Number = q.Arttxtnummer,
                        Text = q.Arttxttextnohtml,
                        TextHtml = q.Artbezeichnung,
                    }
                })
                .ToListAsync(cancellationToken);
            // Groups description rows per article. Articles with no matching text keep the empty
            // list set in the projection.
            var descriptionsDictionary = descriptions.GroupBy(q => q.Artid)
                                                    .ToDictionary(dict => dict.Key, dict => dict.Select(item => item.Description).ToList());


            foreach (ArticleDto article in articlesData)
            {
                #region Relational

                // When a lookup finds no row for the id, the DTO keeps the id-only IdCode from the
                // projection, with Code unset.
                if (article.WarrantyCustomer != null &&
                    warrantyCustomer.TryGetValue(article.WarrantyCustomer.Id, out IdCode? warrantyCustomerValue))
                {
                    article.WarrantyCustomer = warrantyCustomerValue;
                }

                if (article.WarrantyProducer != null &&
                    warrantyProducer.TryGetValue(article.WarrantyProducer.Id, out IdCode? warrantyProducerValue))
                {
                    article.WarrantyProducer = warrantyProducerValue;
                }

                if (article.IntrastatGroup != null &&
                    intrastatGroup.TryGetValue(article.IntrastatGroup.Id, out IdCode? intrastatGroupValue))
                {
                    article.IntrastatGroup = intrastatGroupValue;
                }

                if (article.Producer != null &&
                    producer.TryGetValue(article.Producer.Id, out IdCode? producerValue))
                {
                    article.Producer = producerValue;
                }

                if (descriptionsDictionary.TryGetValue(article.Id, out List<DescriptionWithNumber>? articleDescriptions))
                {
                    article.Descriptions = articleDescriptions;
                }

                // Both lists are filtered with a linear scan per article, so the cost grows with
                // articles times fields.
                article.Additionalfields = addionalFields.Where(q=>q.FkId == article.Id).ToList();
                article.Classifications = classifications.Where(q=>q.FkId == article.Id).ToList();
                #endregion
            }
        }

        #endregion
        return articlesData;
    }

    /// <summary>
    /// Query that returns the list of IdCodeDescription according to the input
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<List<IdCodeDescription>> Handle(ArticleListQuery request, CancellationToken cancellationToken)
    {
        // The list handler uses the same filters and paging as the detail handler, so a page here
        // contains the same articles as the same page of ArticleQuery.
        var query = await GetArticleQueryWithFilters(request, cancellationToken);

        // The page is chosen by the base ordering on Artkode and then sorted by code again. Code
        // is returned as stored, without the trimming used in ArticleDto.
        var list = await query.Select(q => new IdCodeDescription
        {
            Id = q.Artid,
            Code = q.Artkode,
            Description =  q.Artsuchtext.Trim(),
        }).OrderBy(q=>q.Code).ToListAsync(cancellationToken);

        return list;
    }

    /// <summary>
    /// Builds, but does not run, the shared query. The order is: keyword search, raw SQL base, flag
    /// and field filters, ordering, then paging. The request may be changed, because SearchText is
    /// cleared when the keyword search finds ids.
    /// </summary>
    private async Task<IQueryable<ViewArtikelDb>> GetArticleQueryWithFilters(ArticleBaseQuery request, CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();
        var lang = _currentUserResolverService.GetUserLanguage();
        // The language id derived from the user's language selects which language row of
        // ViewArtikel is returned. Without it the view could yield one row per language.
        var sprid = CommonHelper.GetRadixSprId(lang);

        List<string>? ids = null;
        if (!string.IsNullOrWhiteSpace(request.SearchText))
        {
            #region SearchText handling

            // The search text is split on single spaces, so "a  b" also passes an empty keyword to
            // the helper.
            var keywords = request.SearchText.Trim().Split(" ").ToList();
            ids = await KeywordSearchHelper.KeywordSearch(_contextReadOnly, _userContext, companyId,
                                                                keywords, Common.Enums.KeywordOrigin.Article, false, cancellationToken);
            if (ids?.Count > 0)
            {
                // Clearing SearchText stops the substring filter below from also applying, so the
                // keyword hits alone decide the match. If the same request object is handled
                // again, the keyword search is not repeated.
                request.SearchText = string.Empty;
            }

            #endregion
        }

        // The company id and language are passed as {0} and {1} placeholders, which FromSqlRaw
        // turns into parameters.
        string query = "Select * from ViewArtikel where ViewArtikel.firmaid = {0} and ViewArtikel.Sprid = {1}";
        if (!string.IsNullOrWhiteSpace(request.AdditionalWhere))
        {
            // Braces are doubled so that FromSqlRaw does not read literal braces inside the added
            // clause as parameter placeholders.
            query += " and (" + request.AdditionalWhere.Replace("{", "{{").Replace("}", "}}") + ")";
        }

        IQueryable<ViewArtikelDb> finalQuery = _viewContext.ViewArtikel.FromSqlRaw(query, companyId, sprid);
        
        // A null Active applies no filter. True keeps only rows with Artinaktiv false, and false
        // keeps only rows with Artinaktiv true.
        if (request.Active.HasValue)
        {
            if (request.Active.Value)
            {
                finalQuery = finalQuery.Where(q => q.Artinaktiv == false);
            }
            else
            {
                finalQuery = finalQuery.Where(q => q.Artinaktiv == true);
            }
        }

        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            finalQuery = finalQuery.Where(q => q.Artid == request.Id);
        }

        if (!string.IsNullOrWhiteSpace(request.Code))
        {
            // Code and model match exactly, but ignore case and surrounding whitespace, so " ab1"
            // matches "AB1".
            finalQuery = finalQuery.Where(q => q.Artkode.ToUpper().Trim() == request.Code.ToUpper().Trim());
        }

        if (!string.IsNullOrWhiteSpace(request.Model))
        {
            finalQuery = finalQuery.Where(q => q.Artmodell.ToUpper().Trim() == request.Model.ToUpper().Trim());
        }

        if (!string.IsNullOrWhiteSpace(request.SearchText))
        {
            var searchText = request.SearchText.Trim().ToUpper();
            // Fallback substring search, used only when the keyword search found nothing: the text
            // may appear anywhere in code, barcode or search text, ignoring case.
            finalQuery = finalQuery.Where(q=>q.Artkode.Trim().ToUpper().Contains(searchText)
                                        || q.Artbarcode.Trim().ToUpper().Contains(searchText)
                                        || q.Artsuchtext.Trim().ToUpper().Contains(searchText));
        }

        if (ids?.Count > 0)
        {
            // hack for distinct
            ids = ids.Distinct().ToList();

            // The captured id list is translated into an IN filter on Artid.
            finalQuery = finalQuery.Where(q => ids.Contains(q.Artid));
        }

        
        // A fixed order by code keeps Skip and Take pages stable from one call to the next.
        finalQuery = finalQuery.OrderBy(q => q.Artkode);

        // Counts ignore Skip and Take, so ArticleCountQuery reports the total number of matching
        // rows, for example for a pager, rather than the size of one page.
        if (request.Skip > 0 && request is not ArticleCountQuery)
        {
            finalQuery = finalQuery.Skip(request.Skip);
        }

        if (request.Take > 0 && request is not ArticleCountQuery)
        {
            finalQuery = finalQuery.Take(request.Take);
        }
        return finalQuery;
    }

    /// <summary>
    /// Count of articles in input filter
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<long> Handle(ArticleCountQuery request, CancellationToken cancellationToken)
    {
        var query = await GetArticleQueryWithFilters(request, cancellationToken);
        // The count runs in the database on the filtered, unpaged query; no rows are loaded.
        return await query.CountAsync(cancellationToken);
    }
}
