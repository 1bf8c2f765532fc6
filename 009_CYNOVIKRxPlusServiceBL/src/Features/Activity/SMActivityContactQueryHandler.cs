/*
 * Builds the spare-part list for the current user's company, answering a MediatR spare-part query.
 * When the direction is AuswahlUmgebung, it reads the parts installed under a parent serial number
 * through LINQ. It groups them and sums their quantities, adds localized descriptions and pages
 * the result in memory. Any other direction needs at least one filter. It then resolves depot ids
 * and builds a parameterized raw SQL query over articles, depots and serial numbers, pages it in
 * SQL, and filters and deduplicates the rows into DTOs. Both paths then fill in depot code and
 * description, measurement unit, decimal places and, when requested, the pre-calculated ticket
 * quantity.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;
using CYNOVIK.RxPlusService.BL.Resources;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System.Data;
namespace CYNOVIK.RxPlusService.BL.Features.Activity;

/// <summary>
/// Uses _context for employees, depots, ticket calculations and the raw SQL, and _contextReadOnly
/// for serial-number detail rows and the final depot lookup.
/// </summary>
public class SMActivityContactQueryHandler(ServicemanagementContext context, ServicemanagementContextReadOnly contextReadOnly, ServicemanagementViewContext servicemanagementViewContext, IPackUty packUty, ViewContext viewContext, UserContext userContext, UserContextReadOnly userContextReadOnly, IPackStichwoerter packStichwoerter, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService) : IRequestHandler<SMSparePartQuery, List<SMSparePartDto>>
{
    private readonly ServicemanagementContext _context = context;
    private readonly ServicemanagementContextReadOnly _contextReadOnly = contextReadOnly; 
    private readonly ServicemanagementViewContext _servicemanagementViewContext = servicemanagementViewContext;

    /// <summary>
    /// _packUty, _viewContext and _userContext are passed to RadixHelper.GetUserProperty to read
    /// user properties; _packUty also supplies the article filter property.
    /// </summary>
    private readonly IPackUty _packUty = packUty;
    private readonly ViewContext _viewContext = viewContext;
    private readonly UserContext _userContext = userContext;
    /// <summary>
    /// _userContextReadOnly and _packStichwoerter are only handed to KeywordSearchHelper for the
    /// search-text condition.
    /// </summary>
    private readonly UserContextReadOnly _userContextReadOnly = userContextReadOnly;
    private readonly IPackStichwoerter _packStichwoerter = packStichwoerter;

    /// <summary>
    /// Read through the snapshot on each request; only
    /// DisplayArticlesWithoutActiveStockMovementInTheSpareParts is used here.
    /// </summary>
    private readonly IOptionsSnapshot<RxPlusServiceConfig> _config = config;

    private readonly ICurrentUserResolverService _currentUserResolverService = currentUserResolverService;

    /// <summary>
    /// Row shape for SqlQueryRaw; each property matches a column alias in the SELECT built in
    /// Handle, so renaming one side without the other leaves that value unset.
    /// </summary>
    private class SparePartTemp
    {
        public string? ArticleId { get; set; }
        public string? ArticleCode { get; set; }
        public string? ArticleBarcode { get; set; }
        public string? ArticleModel { get; set; }
        public string? ArticleSearchtext { get; set; }
        public string? ArticleDescription { get; set; } = null;
        public string? MeasurementUnitId { get; set; } = null;
        public bool IsWarehouseMovementActive { get; set; }
        public bool IsSerialnumberActive { get; set; }
        public bool IsLottoSerialnumberActive { get; set; }

        public string? SerialnumberId { get; set; }
        public string? Serialnumber { get; set; }
        public string? ArticleDepotid { get; set; }
        /// <summary>
        /// Both quantities are carried per row and Handle picks one: the serial quantity when the
        /// row has a serial id, otherwise the article quantity.
        /// </summary>
        public double ArticleQuantity { get; set; }
        public string? SerialNumberDepotid { get; set; }
        /// <summary>
        /// Nullable because the SUM subquery yields null when the row has no serial number or no
        /// summary rows for that depot.
        /// </summary>
        public double? SerialNumberQuantity { get; set; }
    }

    /// <summary>
    /// Holds one ticket calculation total per article: the sum of Menge over all ticket calculation
    /// rows of type 1 for that article.
    /// </summary>
    private class ArticleQuantityPreCalculation
    {
        public string? ArticleId { get; set; }
        public double Quantity { get; set; }
    }

    public async Task<List<SMSparePartDto>> Handle(SMSparePartQuery request, CancellationToken cancellationToken)
    {
        // The null-forgiving operator only silences warnings; the values are used unchanged in
        // every company and user filter below.
        string? userId = _currentUserResolverService.GetUserID()!;
        string? companyId = _currentUserResolverService.GetCompanyID()!;

        // Language id that selects the localized rows of the article view and the measurement
        // units.
        string sprId = CommonHelper.GetRadixSprId(_currentUserResolverService.GetUserLanguage());

        List<SMSparePartDto> parts = [];
        // Stays empty unless PreCalculations is set on the SQL path; the final loop reads it to
        // set PreCalcQuantity.
        List<ArticleQuantityPreCalculation> preCalculations = [];
        List<string> depotIds = [];

        if (request.Direction == SparePartDirectionType.AuswahlUmgebung)
        {
            // Only detail rows whose article type is 0 or 1 are listed.
            List<int> artikelTypen = [0, 1];
            // The grouping key holds installation date, removal date and serial id as well as the
            // article. The same article installed twice on different dates therefore gives two
            // parts, each with its own summed Menge as StockQuantity.
            parts = await _contextReadOnly.SeriennummernDetail.Where(q => q.Snid == request.SerialnumberIdParent && artikelTypen.Contains(q.ArtikelTyp))
                .GroupBy(q => new SMSparePartDto
                {
                    ArticleId = q.ArtID,
                    ArticleCode = q.Artikel != null ? q.Artikel.Kode : "",
                    ArticleSearchtext = q.Artikel != null ? q.Artikel.SuchText : "",
                    ArticleBarcode = q.Artikel != null ? q.Artikel.Barcode : "",
                    ArticleModel = q.Artikel != null ? q.Artikel.Modell : "",
                    IsWarehouseMovementActive = q.Artikel != null ? q.Artikel.LagerBewegung : false,
                    IsSerialnumberActive = q.Artikel != null ? q.Artikel.Seriennummer.Value : false,
                    IsLottoSerialnumberActive = q.Artikel != null ? q.Artikel.SNProduktionsNr : false,
                    MeasurementUnitId = q.Artikel != null ? q.Artikel.MassID : null,
                    SerialnumberId = q.SNDetSNID,
                    Serialnumber = q.Seriennummern_SNDetSNID != null ? q.Seriennummern_SNDetSNID.Seriennummer.Trim() : "",
                    InstallationDate = q.EinbauDatum,
                    RemovalDate = q.AusbauDatum
                })
                .OrderBy(q => q.Key.InstallationDate).ThenBy(q => q.Key.ArticleId).ThenBy(q => q.Key.SerialnumberId)
                .Select(q => new SMSparePartDto
                {
                    ArticleId = q.Key.ArticleId,
                    ArticleCode = q.Key.ArticleCode.Trim(),
                    ArticleSearchtext = q.Key.ArticleSearchtext.Trim(),
                    ArticleBarcode = q.Key.ArticleBarcode.Trim(),
                    ArticleModel = q.Key.ArticleModel.Trim(),
                    IsWarehouseMovementActive = q.Key.IsWarehouseMovementActive,
                    IsSerialnumberActive = q.Key.IsSerialnumberActive,
                    IsLottoSerialnumberActive = q.Key.IsLottoSerialnumberActive,
                    MeasurementUnitId = q.Key.MeasurementUnitId,
                    SerialnumberId = q.Key.SerialnumberId,
                    Serialnumber = q.Key.Serialnumber.Trim(),
                    StockQuantity = q.Sum(x => x.Menge),
                    InstallationDate = q.Key.InstallationDate,
                    RemovalDate = q.Key.RemovalDate
                }).ToListAsync(cancellationToken: cancellationToken);

            // Distinct article ids of the result, so all localized descriptions are fetched in one
            // query rather than one per part.
            List<string> artIdsToRemove = [.. parts.Select(q => q.ArticleId).Distinct()];
            var ids = await _servicemanagementViewContext.ViewArtikel.Where(q => q.Sprid == sprId && artIdsToRemove.Contains(q.Artid)).Select(q => new { ArtId = q.Artid, ArtikelBezeichnungNoHtml = q.Artbezeichnungnohtml }).Distinct().ToListAsync(cancellationToken: cancellationToken);
       
            foreach (var part in parts)
            {
                // Takes the first description found for the article, or null when the view has no
                // row for it in this language.
                part.ArticleDescription = ids.Where(q => q.ArtId == part.ArticleId).Select(q => q.ArtikelBezeichnungNoHtml).FirstOrDefault();
            }

            parts = [.. parts.OrderBy(q => q.InstallationDate).ThenBy(q => q.ArticleId).ThenBy(q => q.SerialnumberId) ];

            // Skip and Take count grouped parts after the query. For example, Skip 10 and Take 5
            // over 30 parts return parts 11 to 15.
            if (request.Skip > 0) parts = [.. parts.Skip(request.Skip)];
            if (request.Take > 0) parts = [.. parts.Take(request.Take)];
        }
        else
        { 

            // At least one of DepositId, InStock, TicketId or Searchtext must be set; article or
            // serial id lists alone do not count as a filter.
            if (string.IsNullOrWhiteSpace(request.DepositId) && request.InStock != true && string.IsNullOrWhiteSpace(request.TicketId) && string.IsNullOrWhiteSpace(request.Searchtext))
            {
                throw new InvalidOperationException(Localize.NoFilterSet);
            }

            // An explicit DepositId is the only depot; the employee depot and the user property
            // are then not read.
            if (!string.IsNullOrWhiteSpace(request.DepositId))
            {
                depotIds.Add(request.DepositId);
            }
            else
            {
                // Without a DepositId, the depot of the current user's employee record is used
                // when set. The depots matched by the user property APPSM_DEPOTS_ERSATZTEILE are
                // added to it, so both sources combine.
                var resultMitarbeiter = await _context.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userId).Select(q => new { q.ID, q.Kode, q.DepotID }).FirstOrDefaultAsync(cancellationToken: cancellationToken);
                if (resultMitarbeiter != null)
                {
                    if (!string.IsNullOrWhiteSpace(resultMitarbeiter.DepotID))
                    {
                        depotIds.Add(resultMitarbeiter.DepotID);
                    }
                }
                var bedingung = await RadixHelper.GetUserProperty(_userContext, _viewContext, _packUty, companyId, userId, "APPSM_DEPOTS_ERSATZTEILE", "depotid", null, cancellationToken);
                if (!string.IsNullOrWhiteSpace(bedingung))
                {
                    // The property value is an SQL condition that is inserted into the WHERE
                    // clause as text; only companyId is bound as a parameter.
                    depotIds.AddRange((await _servicemanagementViewContext.ViewDepots.FromSqlRaw("SELECT depotid from ViewDepots WHERE firmaid = {0} and (" + bedingung + ")", companyId).Select(q => q.Depotid).Distinct().ToListAsync(cancellationToken: cancellationToken)));
                }
            }

            List<object> sqlParameters = [];
            // AddSqlParameter stores a value and returns its placeholder by position: the first
            // call returns {0}, the third {2}. SqlQueryRaw binds the array in the same order, so
            // placeholders are valid only while every value passes through this function.
            string AddSqlParameter(object value)
            {
                sqlParameters.Add(value);
                return $"{{{sqlParameters.Count - 1}}}";
            }
            // Gives one placeholder per value, comma-separated; an empty sequence yields an empty
            // string.
            string SqlInList(IEnumerable<string> values) => string.Join(",", values.Select(AddSqlParameter));
            // Wraps the bound value in % by SQL concatenation, so "ABC" matches any text
            // containing ABC while the value itself stays a parameter.
            string LikeParameter(string value) => $"'%' || {AddSqlParameter(value)} || '%'";

            string depotWhere = "";

            // Only active depots of the company without SummeJeStellplatz qualify. When no depot
            // id was resolved, every such depot is included.
            IQueryable<DepotsDb> query = _context.Depots.Where(q => q.FirmaID == companyId && !q.Inaktiv && !q.SummeJeStellplatz);

            if (depotIds.Any())
            {
                query = query.Where(q => depotIds.Contains(q.ID));
            }

            List<string> depotAdresseIds = await query.Select(q => q.ID).ToListAsync(cancellationToken: cancellationToken);

            // When no depot qualifies, depotWhere stays empty, the whole SQL block below is
            // skipped and the SQL path returns no parts.
            if (depotAdresseIds.Any())
            {
                depotWhere = $"Depotid in ({SqlInList(depotAdresseIds)})";
            }

            string sql = "";
            // Base condition: localized article rows of the company that are active and either not
            // blocked or blocked only from a date after today, which is written into the SQL as a
            // yyyy-MM-dd literal.
            string whereTop = $" WHERE viewartikel.sprid = {AddSqlParameter(sprId)} AND viewartikel.firmaid = {AddSqlParameter(companyId)} AND viewartikel.artinaktiv = 0 AND " +
            $" ((viewartikel.artgesperrt IS NULL) OR (viewartikel.artgesperrt > TO_DATE ('{DateTime.Today:yyyy-MM-dd}', 'YYYY-MM-DD')))";

            // Unless the config allows otherwise, only articles with stock movement enabled are
            // listed.
            if (!_config.Value.DisplayArticlesWithoutActiveStockMovementInTheSpareParts)
            {
                whereTop += " and viewartikel.Artlagerbewegung = 1";
            }

            // In stock means the article's value from packartikel.getartlagsummen for that depot
            // is above zero. The serial number's summed receipts minus issues in that depot must
            // also be above zero, unless the row has no serial number.
            if (request.InStock == true)
            {
                whereTop += " and packartikel.getartlagsummen(viewartikel.artid, '', depots.depotid, viewartikel.firmaid, '', '', '', '', '', 2) > 0 and ((select SUM (snsumeingangmenge - snsumausgangmenge )  from seriennummernsummen where seriennummernsummen.snid = seriennummern.snid and seriennummernsummen.depotid = depots.depotid) > 0 or seriennummern.Snid is null)";
            }
            

            if (!string.IsNullOrWhiteSpace(depotWhere))
            {
                whereTop += " and depots." + depotWhere;
                // When article ids are also given, articles without serial-number tracking still
                // pass, so a mixed list of serial ids and plain articles works. Without article
                // ids, only the listed serials are returned.
                if (request.SerialnumberIds != null && request.SerialnumberIds.Count > 0)
                {
                    if (request.ArticleIds != null && request.ArticleIds.Count > 0)
                    {
                        whereTop += " and (seriennummern.snid in (" + SqlInList(request.SerialnumberIds) + ") or viewartikel.Artseriennummer = 0)";
                    }
                    else
                    {
                        whereTop += " and seriennummern.snid in (" + SqlInList(request.SerialnumberIds) + ")";
                    }
                }
                if (request.ArticleIds != null && request.ArticleIds.Count > 0)
                {
                    whereTop += " and VIEWARTIKEL.artid in (" + SqlInList(request.ArticleIds) + ")";
                }
                else
                {
                    // With no explicit article ids, the user property
                    // APPSM_ERSATZTEIL_ARTIKELFILTER can add its own condition text.
                    string? articleFilter = await _packUty.Getbenpropwhere1Async(_context, companyId, userId, "APPSM_ERSATZTEIL_ARTIKELFILTER", "");
                    if(!string.IsNullOrWhiteSpace(articleFilter))
                    {
                        whereTop += " and " + articleFilter;
                    }
                }

                // Pre-calculation mode restricts the articles to those in the ticket's
                // calculations and needs a ticket id.
                if (request.PreCalculations == true)
                {
                    if (string.IsNullOrWhiteSpace(request.TicketId))
                    {
                        throw new InvalidOperationException("TicketId empty");
                    }

                    preCalculations = await _context.TicketsKalkulationen.Where(q => q.TckID == request.TicketId && q.Art == 1).GroupBy(q => q.ArtID).Select(q => new ArticleQuantityPreCalculation
                    {
                        ArticleId = q.Key,
                        Quantity = q.Sum(s => s.Menge)
                    }).Distinct().ToListAsync(cancellationToken: cancellationToken);

                    if (preCalculations.Any())
                    {
                        whereTop += " and VIEWARTIKEL.artid in (" + SqlInList(preCalculations.Select(q => q.ArticleId).Distinct().ToList()) + ")";
                    }
                    else
                    {
                        // Keeps the IN list non-empty when the ticket has calculations but none
                        // for articles; an empty IN () would not be valid SQL.
                        whereTop += " and VIEWARTIKEL.artid in ('NoCalculation')"; // Kalkulation vorhanden jedoch nicht für Artikel
                    }
                }
                else if (!string.IsNullOrWhiteSpace(request.TicketId))
                {
                    // Without pre-calculation, a ticket restricts articles to those its view row
                    // assigns. The placeholder id keeps the IN list non-empty when none are
                    // assigned.
                    List<string> ids = await _servicemanagementViewContext.ViewTicketart_Ersatzteile_Ws.Where(q => q.Tckid == request.TicketId)
                        .Select(q => q.Artid).Distinct().ToListAsync(cancellationToken: cancellationToken);
                    if (ids.Count == 0)
                    {
                        ids = ["DummyID"];
                    }
                    whereTop += " and VIEWARTIKEL.artid in (" + SqlInList(ids) + ")"; // Gibt es bereits Aufträge und es gibt keine Zuordnung
                }

                if (!string.IsNullOrWhiteSpace(request.Searchtext))
                {
                    // When keyword search yields a column condition, that condition or a LIKE
                    // match of the whole text (asterisks turned into spaces) on code, search text,
                    // barcode, model or serial number is enough.
                    var columnName = await KeywordSearchHelper.KeywordSearchWhere(_context, _userContextReadOnly, _packStichwoerter, companyId, request.Searchtext.Replace("*", " "), KeywordOrigin.Sparepart, cancellationToken);
                    if (!string.IsNullOrWhiteSpace(columnName))
                    {
                        var searchtext = request.Searchtext.Replace("*", " ").Trim().ToUpper();
                        whereTop += $" and (VIEWARTIKEL.{columnName} " +
                                    $" OR (UPPER(Trim(viewartikel.Artkode)) LIKE {LikeParameter(searchtext)}) OR (UPPER(Trim(viewartikel.Artsuchtext)) LIKE {LikeParameter(searchtext)}) " +
                                    $" OR (UPPER(Trim(viewartikel.Artbarcode)) LIKE {LikeParameter(searchtext)}) OR (UPPER(Trim(viewartikel.Artmodell)) LIKE {LikeParameter(searchtext)}) " +
                                    $" OR (UPPER(Trim(Seriennummern.Snseriennummer)) LIKE {LikeParameter(searchtext)}))";
                    }
                    else
                    {
                        // Otherwise the text is split at asterisks and every term must match one
                        // of the columns. For example, "FIL*20" adds two conditions joined by AND.
                        string[] searchArray = request.Searchtext.Trim().ToUpper().Split('*');
                        foreach (var search in searchArray)
                        {
                            whereTop += $" and ((UPPER(Trim(viewartikel.Artkode)) LIKE {LikeParameter(search)}) OR (UPPER(Trim(viewartikel.Artsuchtext)) LIKE {LikeParameter(search)}) " +
                                        $" OR (UPPER(Trim(viewartikel.Artbarcode)) LIKE {LikeParameter(search)}) OR (UPPER(Trim(viewartikel.Artmodell)) LIKE {LikeParameter(search)}) " +
                                        $" OR (UPPER(Trim(viewartikel.Artbezeichnungnohtml)) LIKE {LikeParameter(search)}) " +
                                        $" OR (UPPER(Trim(Seriennummern.Snseriennummer)) LIKE {LikeParameter(search)}))";
                        }
                    }
                }

                // Each article is joined to every qualifying depot of the company and left-joined
                // to its serial numbers. An article without serials yields one row per depot with
                // null serial columns, and decode then gives it an empty serial depot.
                sql = $"SELECT viewartikel.artid as ArticleId, viewartikel.Artkode as ArticleCode, viewartikel.Artsuchtext as ArticleSearchtext,  viewartikel.Artbarcode as ArticleBarcode, viewartikel.Artmodell as ArticleModel,  " +
                      $"viewartikel.Artbezeichnungnohtml as articleDescription, viewartikel.Artlagerbewegung as IsWarehouseMovementActive,  viewartikel.Artseriennummer as IsSerialnumberActive, viewartikel.Artsnproduktionsnr as IsLottoSerialnumberActive,  " +
                      $"viewartikel.Massid as MeasurementUnitId, depots.depotid AS ArticleDepotid,  " +
                      $"packartikel.getartlagsummen(viewartikel.artid, '', depots.depotid, viewartikel.firmaid, '', '', '', '', '', 2) AS ArticleQuantity,  " +
                      $"seriennummern.snid AS SerialnumberId, Seriennummern.Snseriennummer as Serialnumber, decode (seriennummern.snid, null, '', depots.depotid) AS SerialNumberDepotid, " +
                      $"(select SUM (snsumeingangmenge - snsumausgangmenge )  from seriennummernsummen where seriennummernsummen.snid = seriennummern.snid and seriennummernsummen.depotid = depots.depotid ) AS SerialNumberQuantity  " +
                      $"FROM viewartikel INNER JOIN depots ON depots.firmaid = viewartikel.firmaid  LEFT OUTER JOIN seriennummern ON viewartikel.artid = seriennummern.artid " + whereTop;

                // A fixed sort order keeps OFFSET and FETCH pages stable between calls.
                sql += " order BY viewartikel.Artsuchtext, viewartikel.artid, Seriennummern.Snseriennummer, seriennummern.snid";

                // Paging happens in SQL before the in-memory filter and the deduplication below,
                // so a page can hold fewer parts than Take.
                if (request.Skip > 0) sql = $"{sql} OFFSET {request.Skip} ROWS";
                if (request.Take > 0) sql = $"{sql} FETCH NEXT {request.Take} ROWS ONLY";

                foreach (SparePartTemp item in await _context.Database.SqlQueryRaw<SparePartTemp>(sql, sqlParameters.ToArray()).ToListAsync(cancellationToken: cancellationToken))
                {
                    bool addPart = true;
                    // Repeats the article and serial restrictions on the fetched rows; the serial
                    // check applies only to rows that carry a serial id.
                    if (request.ArticleIds != null && request.ArticleIds.Count > 0)
                    {
                        addPart = request.ArticleIds.Contains(item.ArticleId);
                        if (addPart && !string.IsNullOrWhiteSpace(item.SerialnumberId) && request.SerialnumberIds != null && request.SerialnumberIds.Count > 0)
                        {
                            addPart = request.SerialnumberIds.Contains(item.SerialnumberId);
                        }
                    }

                    if (addPart)
                    {
                        // Articles without stock movement get an empty depot, serial rows get the
                        // serial depot, and other rows get the article depot.
                        string? depositId = !item.IsWarehouseMovementActive ? string.Empty : !string.IsNullOrWhiteSpace(item.SerialnumberId) ? item.SerialNumberDepotid : item.ArticleDepotid;

                        // A row is skipped when a part with the same article, serial and depot
                        // already exists. An article without stock movement joined to three depots
                        // gives three rows with the same empty depot, so it becomes one part.
                        addPart = parts.FirstOrDefault(q => q.ArticleId == item.ArticleId && q.SerialnumberId == item.SerialnumberId && q.DepositId == depositId) == null;

                        if (addPart)
                        {
                            parts.Add(new SMSparePartDto
                            {
                                ArticleId = item.ArticleId,
                                ArticleCode = item.ArticleCode,
                                ArticleBarcode = item.ArticleBarcode,
                                ArticleModel = item.ArticleModel,
                                ArticleSearchtext = item.ArticleSearchtext,
                                ArticleDescription = item.ArticleDescription,
                                IsSerialnumberActive = item.IsSerialnumberActive,
                                IsLottoSerialnumberActive = item.IsLottoSerialnumberActive,
                                IsWarehouseMovementActive = item.IsWarehouseMovementActive,
                                MeasurementUnitId = item.MeasurementUnitId,
                                SerialnumberId = item.SerialnumberId,
                                Serialnumber = item.Serialnumber,
                                DepositId = depositId,
                                StockQuantity = !item.IsWarehouseMovementActive ? 0 : (!string.IsNullOrWhiteSpace(item.SerialnumberId) ? item.SerialNumberQuantity : item.ArticleQuantity)
                            });
                        }
                    }
                }
            }
        }

        // All depots of the company are loaded once for the lookup below, whichever path filled
        // the parts.
        List<DepositDto> deposits = await _contextReadOnly.Depots.Where(q => q.FirmaID == companyId)
                    .Select(q => new DepositDto
                    {
                        Id = q.ID,
                        Code = q.Kode.Trim(),
                        Description = q.Adressen != null ? q.Adressen.Bezeichnung : ""
                    }).ToListAsync(cancellationToken: cancellationToken);

        // Measurement units of the company in the request language; only the abbreviation and the
        // decimal places are copied onto the parts.
        var msList = await _servicemanagementViewContext.ViewMasseinheiten.Where(q => q.Firmaid == companyId && q.Sprid == sprId)
                    .Select(q => new
                    {
                        Massid = q.Massid,
                        Masskode = (!string.IsNullOrEmpty(q.Masskuerzel)) ? q.Masskuerzel : q.Masskode,
                        Masskuerzel = q.Masskuerzel,
                        Bezeichnung = q.Massbezeichnung,
                        Massdezimalstellen = q.Massdezimalstellen
                    }).ToListAsync(cancellationToken: cancellationToken);

        foreach (var sparePart in parts)
        {
            // Parts whose DepositId matches no depot, such as the empty id of articles without
            // stock movement, keep their deposit code and description unset.
            var deposit = deposits.Find(q => q.Id == sparePart.DepositId);
            if (deposit != null)
            {
                sparePart.DepositCode = deposit.Code;
                sparePart.DepositDescription = deposit.Description;
            }

            var ms = msList.Find(q => q.Massid == sparePart.MeasurementUnitId);
            if (ms != null)
            {
                sparePart.MeasurementUnit = ms.Masskuerzel;
                sparePart.MeasurementDecimals = ms.Massdezimalstellen;
            }

            // Gets the summed calculation quantity of the part's article, or null when the ticket
            // has no calculation for it.
            if (request.PreCalculations == true && preCalculations != null && preCalculations.Any())
            {
                sparePart.PreCalcQuantity = preCalculations.FirstOrDefault(q => q.ArticleId == sparePart.ArticleId)?.Quantity;
            }
        }

        return parts;
    }
}
