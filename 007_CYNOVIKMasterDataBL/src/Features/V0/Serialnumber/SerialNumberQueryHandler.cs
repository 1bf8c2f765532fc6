/*
 * Answers a serial-number query by building one raw SQL statement over the Seriennummern table
 * joined to the Viewartikel view, running it, and shaping each row into a SerialnumberDto with a
 * nested ArticleDto. The company and language come from the current-user service, and every
 * optional request filter appends its own AND clause. Free-text search either uses a keyword WHERE
 * fragment from KeywordSearchHelper or falls back to LIKE matching per '*'-separated term. After
 * the query, company-wide code lists, per-article measurement units and per-article descriptions
 * are loaded once and merged into the results in memory.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber;

/// <summary>
/// MediatR handler for SerialnumberQuery; the constructor parameters are kept in fields, and only
/// the article, view, read-only article and user contexts plus the keyword and user services are
/// read by Handle.
/// </summary>
public class SerialnumberQueryHandler(
    ArticleContext context,
    ArticleContextReadOnly contextReadOnly,
    ServicemanagementContext servicemanagementContext,
    ViewContext viewContext,
    UserContextReadOnly userContext,
    IPackStichwoerter packStichwoerter,
    ICurrentUserResolverService currentUserResolverService)
    : IRequestHandler<SerialnumberQuery, List<SerialnumberDto>>
{
    private ArticleContext _context = context;

    private ArticleContextReadOnly _contextReadOnly = contextReadOnly;

    private ViewContext _viewContext = viewContext;

    private UserContextReadOnly _userContext = userContext;

    private IPackStichwoerter _packStichwoerter = packStichwoerter;

    private ICurrentUserResolverService _currentUserResolverService = currentUserResolverService;

    public async Task<List<SerialnumberDto>> Handle(SerialnumberQuery request, CancellationToken cancellationToken)
    {
        // Both values come from the current user; sprId is the language id passed through
        // CommonHelper.GetRadixSprId, and the SQL compares it as-is with ViewArtikel.Sprid.
        string companyId = _currentUserResolverService.GetCompanyID();
        string sprId = CommonHelper.GetRadixSprId(_currentUserResolverService.GetUserLanguage());
        // A missing or blank company throws here, before any SQL is built or sent.
        Guard.Against.NullOrWhiteSpace(companyId, "companyId");
        // The selected column names must match the SerialnumberTempDto property names, because
        // SqlQueryRaw maps result columns to properties by name.
        string text = "Select Seriennummern.Firmaid, Seriennummern.Snid, Seriennummern.Snseriennummer, Seriennummern.Snherstelldatum,  Seriennummern.Snherstellerseriennummer, Seriennummern.Snalteridfuermappingmonitor, Seriennummern.Snzeichnung,  Seriennummern.Snherstellergarantieende, Seriennummern.Snstandort, Seriennummern.Kunid, Seriennummern.Kzusadrid,  Seriennummern.Kontaktid, Seriennummern.Sngesperrt, Seriennummern.Sninaktiv, Seriennummern.Sneingangsdatum,  ViewArtikel.Artid, ViewArtikel.ArtKode,   ViewArtikel.ArtSuchText, ViewArtikel.ArtBarcode, ViewArtikel.ArtModell,  ViewArtikel.ArtPreisEinheit, ViewArtikel.MassID, ViewArtikel.ArtArtikeltyp,   ViewArtikel.ArtKontrolleVerfuegbarkeit, Viewartikel.Herstellid,   ViewArtikel.ArtGesperrt, ViewArtikel.ArtInaktiv, ViewArtikel.ArtSeriennummer,  ViewArtikel.ArtSNHistory, ViewArtikel.ArtSNProduktionsNr,   ViewArtikel.ArtSNAutomatisch, ViewArtikel.ArtSNVorspann,   ViewArtikel.ArtAuslaufartikel, ViewArtikel.ArtLagerBewegung,   ViewArtikel.ArtMindestBestellMengeVerkauf, Viewartikel.Kundegargrpid,  ViewArtikel.ArtIntraArtBewegung, ViewArtikel.ArtIntraUrsprungsLand,   Viewartikel.Intragrpid, ViewArtikel.ArtIntraUmrechnung,   ViewArtikel.ArtArtikelBezNr, ViewArtikel.ArtAuftragBezNr,   ViewArtikel.ArtAngebotBezNr, ViewArtikel.ArtKatalogBezNr,   ViewArtikel.ArtLieferscheinBezNr, ViewArtikel.ArtRechnungBezNr, ViewArtikel.ArtBestellungBezNr ";
        text += " from Seriennummern inner join Viewartikel on Seriennummern.Artid = Viewartikel.Artid ";
        bool? devicesOnly = request.DevicesOnly;
        // A null DevicesOnly counts as false. When true, the extra inner joins keep only serial
        // numbers whose article has a classification whose article type has Arttypartikeltyp = 1.
        if (devicesOnly.GetValueOrDefault())
        {
            text += " inner join Artikelklassifizierungen on Seriennummern.artid = Artikelklassifizierungen.Artid inner join Artikeltypen on Artikeltypen.Klaid = Artikelklassifizierungen.Klaid and Artikeltypen.Arttypartikeltyp = 1";
        }
        // Always-applied filters: the user's company, Sninaktiv = 0, the user's article language,
        // and a block date that is either null or later than today. A serial number whose
        // Sngesperrt is today or earlier is excluded.
        text = $"{text} where Seriennummern.firmaid = '{EscapeSql(companyId)}' AND Seriennummern.Sninaktiv = 0 and ViewArtikel.Sprid = '{EscapeSql(sprId)}' and ((Seriennummern.Sngesperrt IS NULL) OR (Seriennummern.Sngesperrt > TO_DATE ('{DateTime.Today.ToString("yyyy-MM-dd")}', 'YYYY-MM-DD')))";
        // Each optional filter below is skipped when its request value is null, empty or
        // whitespace; values are embedded in quotes after EscapeSql.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            text = text + " and Seriennummern.Snid = '" + EscapeSql(request.Id) + "'";
        }
        if (!string.IsNullOrWhiteSpace(request.ArticleId))
        {
            text = text + " and Seriennummern.Artid = '" + EscapeSql(request.ArticleId) + "'";
        }
        if (!string.IsNullOrWhiteSpace(request.Searchtext))
        {
            // The keyword helper receives the search text with '*' turned into spaces, so "ab*cd"
            // is searched as "ab cd".
            string sql = await KeywordSearchHelper.KeywordSearchWhere(_context, _userContext, _packStichwoerter, companyId, request.Searchtext.Replace("*", " "), KeywordOrigin.Article, cancellationToken);
            if (!string.IsNullOrWhiteSpace(sql))
            {
                // For the LIKE alternatives the '*' is removed instead, so "ab*cd" becomes "ABCD"
                // and matches that run of characters in code, search text, barcode, model or
                // either serial number.
                string text2 = EscapeSql(request.Searchtext.Replace("*", "").Trim().ToUpper());
                // The helper's fragment is appended directly after "VIEWARTIKEL.", and is OR-ed
                // with the LIKE alternatives inside one parenthesised group.
                text = $"{text} and (VIEWARTIKEL.{sql} " + " OR (UPPER(Trim(viewartikel.Artkode)) LIKE '%" + text2 + "%') OR (UPPER(Trim(viewartikel.Artsuchtext)) LIKE '%" + text2 + "%') " + " OR (UPPER(Trim(viewartikel.Artbarcode)) LIKE '%" + text2 + "%') OR (UPPER(Trim(viewartikel.Artmodell)) LIKE '%" + text2 + "%') " + " OR (UPPER(Trim(Seriennummern.Snseriennummer)) LIKE '%" + text2 + "%') OR (UPPER(Trim(Seriennummern.Snherstellerseriennummer)) LIKE '%" + text2 + "%'))";
            }
            else
            {
                // Without a keyword fragment each '*'-separated term adds its own AND group, so
                // "ab*cd" requires both "AB" and "CD" to occur, each in any of the listed columns.
                // The text is escaped before splitting, so quotes stay doubled inside every term.
                string[] array = EscapeSql(request.Searchtext).ToUpper().Trim().Split('*');
                foreach (string text3 in array)
                {
                    // This fallback also searches Artbezeichnungnohtml, which the keyword branch
                    // does not.
                    text = text + " and ((UPPER(Trim(viewartikel.Artkode)) LIKE '%" + text3 + "%') OR (UPPER(Trim(viewartikel.Artsuchtext)) LIKE '%" + text3 + "%') " + " OR (UPPER(Trim(viewartikel.Artbarcode)) LIKE '%" + text3 + "%') OR (UPPER(Trim(viewartikel.Artmodell)) LIKE '%" + text3 + "%') " + " OR (UPPER(Trim(viewartikel.Artbezeichnungnohtml)) LIKE '%" + text3 + "%') " + $" OR (UPPER(Trim(Seriennummern.Snseriennummer)) LIKE '%{text3}%') OR (UPPER(Trim(Seriennummern.Snherstellerseriennummer)) LIKE '%{text3}%'))";
                }
            }
        }
        if (!string.IsNullOrWhiteSpace(request.Number))
        {
            // Number is an exact match after trimming and upper-casing both sides, against either
            // the own or the manufacturer serial number.
            text = $"{text} and ((UPPER(Trim(Seriennummern.Snseriennummer)) = '{EscapeSql(request.Number.Trim().ToUpper())}') OR (UPPER(Trim(Seriennummern.Snherstellerseriennummer)) = '{EscapeSql(request.Number.Trim().ToUpper())}'))";
        }
        if (!string.IsNullOrWhiteSpace(request.CustomerId))
        {
            text = text + " and Seriennummern.Kunid = '" + EscapeSql(request.CustomerId) + "'";
        }
        if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
        {
            text = text + " and Seriennummern.KZusAdrID = '" + EscapeSql(request.ShippingAddressId) + "'";
        }
        if (!string.IsNullOrWhiteSpace(request.TicketIdToIgnore))
        {
            // Leaves out serial numbers already recorded in Ticketsartikel for the given ticket.
            text = text + " and Seriennummern.snid not in (Select Ticketsartikel.Snid from Ticketsartikel where Ticketsartikel.Tckid = '" + EscapeSql(request.TicketIdToIgnore) + "')";
        }
        // The ORDER BY has to come before OFFSET/FETCH, which is why paging is appended last.
        text += " Order BY Seriennummern.Snseriennummer, viewartikel.Artkode";
        // Skip and Take are independent: Skip=20, Take=10 yields "OFFSET 20 ROWS FETCH NEXT 10
        // ROWS ONLY"; Skip=0, Take=10 yields only the FETCH clause; zero or negative values add
        // nothing.
        if (request.Skip > 0)
        {
            text = $"{text} OFFSET {request.Skip} ROWS";
        }
        if (request.Take > 0)
        {
            text = $"{text} FETCH NEXT {request.Take} ROWS ONLY";
        }
        // The finished SQL runs through the writable ArticleContext and is materialised into the
        // private row type.
        List<SerialnumberQueryHandler.SerialnumberTempDto> list = await _context.Database.SqlQueryRaw<SerialnumberQueryHandler.SerialnumberTempDto>(text).ToListAsync(cancellationToken);
        // Rows are mapped one-to-one into DTOs. Because the SQL keeps only Sninaktiv = 0, Inactive
        // is false for every returned serial number. Barcode and Model become "" when blank; the
        // other strings are copied or trimmed as shown.
        List<SerialnumberDto> list2 = list.Select((SerialnumberQueryHandler.SerialnumberTempDto q) => new SerialnumberDto
        {
            Id = q.Snid,
            Number = q.Snseriennummer.Trim(),
            NumberManufactor = q.Snherstellerseriennummer,
            AlternativeIdMonitoringMapping = q.Snalteridfuermappingmonitor,
            WarrantySupplier = q.Snherstellergarantieende,
            ProductionDate = q.Snherstelldatum,
            Location = q.Snstandort,
            DrawingNumber = q.Snzeichnung,
            Inactive = q.Sninaktiv == 1,
            Blocked = q.Sngesperrt,
            IncomingDate = q.Sneingangsdatum,
            CustomerId = q.Kunid,
            ShippingAddressId = q.Kzusadrid,
            ContactId = q.Kontaktid,
            Article = new ArticleDto
            {
                Id = q.Artid,
                CompanyId = q.Firmaid,
                Code = q.ArtKode.Trim(),
                Searchtext = q.ArtSuchText.Trim(),
                Barcode = (string.IsNullOrWhiteSpace(q.ArtBarcode) ? "" : q.ArtBarcode.Trim()),
                Model = (string.IsNullOrWhiteSpace(q.ArtModell) ? "" : q.ArtModell.Trim()),
                PriceUnit = q.ArtPreisEinheit,
                MeasurementUnitId = q.MassID,
                Articletype = (Articletype)q.ArtArtikeltyp,
                AvailabilityControl = (AvailabilityControlType)q.ArtKontrolleVerfuegbarkeit,
                Producer = q.Herstellid,
                Blocked = q.ArtGesperrt,
                Inactive = (q.ArtInaktiv == 1),
                IsSerialnumberActive = q.ArtSeriennummer.GetValueOrDefault(),
                IsSerialnumberOnlyForHistory = q.ArtSNHistory,
                IsLottoSerialnumber = q.ArtSNProduktionsNr,
                CreateSerialnumber = (CreateSntype)q.ArtSNAutomatisch,
                SerialnumberPrefix = q.ArtSNVorspann,
                IsDiscontinued = q.ArtAuslaufartikel,
                IsStockmovement = q.ArtLagerBewegung,
                MinimumOrderQuantitySales = q.ArtMindestBestellMengeVerkauf,
                WarrantyCustomer = q.Kundegargrpid,
                IntrastatTypeOfMovement = (IntrastatMovingtype)q.ArtIntraArtBewegung,
                IntrastatOriginCountry = q.ArtIntraUrsprungsLand,
                IntrastatGroup = q.Intragrpid,
                IntrastatConversion = (decimal)q.ArtIntraUmrechnung,
                DescriptionNumberArticle = q.ArtArtikelBezNr,
                DescriptionNumberOrder = q.ArtAuftragBezNr,
                DescriptionNumberOffer = q.ArtAngebotBezNr,
                DescriptionNumberCatalog = q.ArtKatalogBezNr,
                DescriptionNumberDeliveryNote = q.ArtLieferscheinBezNr,
                DescriptionNumberInvoice = q.ArtRechnungBezNr,
                DescriptionNumberPurchaseOrder = q.ArtBestellungBezNr
            }
        }).ToList();
        // Enrichment runs only when rows were found, so an empty result skips all six lookup
        // queries.
        if (list2.Count > 0)
        {
            // Distinct article ids limit the measurement-unit and description queries to articles
            // present in the result.
            List<string> artIds = list2.Select((SerialnumberDto q) => q.Article.Id).Distinct().ToList();
            // Only descriptions whose Sprid equals one of these three fixed strings, trailing
            // space included, are loaded.
            List<string> sprIds = new List<string> { "DE ", "IT ", "EN " };
            // The next four lists hold id and trimmed code for all measurement units, producers,
            // warranty groups and Intrastat groups of the company, used to turn ids into codes.
            var measurementUnitCodes = await (from q in _contextReadOnly.Masseinheiten
                where q.FirmaID == companyId
                select new { q.ID, Code = q.Kode.Trim() }).ToListAsync(cancellationToken);
            var producers = await (from q in _contextReadOnly.Hersteller
                where q.FirmaID == companyId
                select new { q.ID, Code = q.Kode.Trim() }).ToListAsync(cancellationToken);
            var warrantyCustomers = await (from q in _contextReadOnly.GarantieGruppen
                where q.FirmaID == companyId
                select new { q.ID, Code = q.Kode.Trim() }).ToListAsync(cancellationToken);
            var instrateGroups = await (from q in _contextReadOnly.Intrastatgruppen
                where q.FirmaID == companyId
                select new { q.ID, Code = q.Kode.Trim() }).ToListAsync(cancellationToken);
            // Loads every measurement unit assigned to the result articles, with its conversion
            // and sales/purchasing flags.
            var measurementUnits = await (from q in _contextReadOnly.ArtikelMasseinheiten
                where artIds.Contains(q.ArtID)
                select new { Artid = q.ArtID, MeasurementUnits = new { Id = q.Masseinheiten.ID, Kode = q.Masseinheiten.Kode.Trim(), q.Umrechnung, q.Verkauf, q.Einkauf } }).ToListAsync(cancellationToken);
            // Loads article texts for the result articles in the three languages, as number, plain
            // text and HTML text.
            var descriptions = await (from q in _viewContext.ViewArtikeltexte_Ws
                where artIds.Contains(q.Artid) && sprIds.Contains(q.Sprid)
                select new
                {
                    q.Artid,
                    Descriptions = new DescriptionWithNumber
                    {
                        Language = q.Sprid,
                        Number = q.Arttxtnummer,
                        Text = q.Arttxttextnohtml,
                        TextHtml = q.Artbezeichnung
                    }
                }).ToListAsync(cancellationToken);
            // Each DTO is updated in place. Producer, WarrantyCustomer and IntrastatGroup hold ids
            // from the SQL and are overwritten with the matching code, or with null when no id
            // matches; blank ids are left unchanged.
            foreach (SerialnumberDto item in list2)
            {
                if (!string.IsNullOrWhiteSpace(item.Article.Producer))
                {
                    item.Article.Producer = producers.FirstOrDefault(q => q.ID == item.Article.Producer)?.Code;
                }
                if (!string.IsNullOrWhiteSpace(item.Article.WarrantyCustomer))
                {
                    item.Article.WarrantyCustomer = warrantyCustomers.FirstOrDefault(q => q.ID == item.Article.WarrantyCustomer)?.Code;
                }
                if (!string.IsNullOrWhiteSpace(item.Article.IntrastatGroup))
                {
                    item.Article.IntrastatGroup = instrateGroups.FirstOrDefault(q => q.ID == item.Article.IntrastatGroup)?.Code;
                }
                if (!string.IsNullOrWhiteSpace(item.Article.MeasurementUnitId))
                {
                    // Unlike the fields above, the id is kept and the code goes into the separate
                    // MeasurementUnitCode property.
                    item.Article.MeasurementUnitCode = measurementUnitCodes.FirstOrDefault(q => q.ID == item.Article.MeasurementUnitId)?.Code;
                }
                // An article with no entries gets an empty list rather than null.
                item.Article.MeasurementUnits = (from q in measurementUnits
                    where q.Artid == item.Article.Id
                    select new MeasurementUnitDto
                    {
                        Id = q.MeasurementUnits.Id,
                        Code = q.MeasurementUnits.Kode,
                        Conversation = q.MeasurementUnits.Umrechnung,
                        Type = ((q.MeasurementUnits.Verkauf && q.MeasurementUnits.Einkauf) ? Common.Enums.MeasurementUnittype.SalesPurchasing : (q.MeasurementUnits.Verkauf ? Common.Enums.MeasurementUnittype.Sales : (q.MeasurementUnits.Einkauf ? Common.Enums.MeasurementUnittype.Purchasing : Common.Enums.MeasurementUnittype.None)))
                    }).ToList();
                // Descriptions are every loaded text for this article, in the order the query
                // returned them.
                item.Article.Descriptions = (from q in descriptions
                    where q.Artid == item.Article.Id
                    select q.Descriptions).ToList();
            }
        }
        return list2;
    }

    /// <summary>
    /// Doubles each single quote so a value can sit inside a SQL string literal, e.g. O'Neil
    /// becomes O''Neil; null stays null.
    /// </summary>
    private static string EscapeSql(string value) => value?.Replace("'", "''");

    /// <summary>
    /// Row shape for the raw SQL result. Property names mirror the selected column names, and the
    /// types give the values as read before the DTO mapping converts them to bools, enums and
    /// decimals.
    /// </summary>
    private class SerialnumberTempDto
    {
        public string Firmaid { get; set; }

        public string Snid { get; set; }

        public string Snseriennummer { get; set; }

        public string Snherstellerseriennummer { get; set; }

        public string Snalteridfuermappingmonitor { get; set; }

        public string Snzeichnung { get; set; }

        public DateTime? Snherstellergarantieende { get; set; }

        public DateTime? Snherstelldatum { get; set; }

        public string Snstandort { get; set; }

        public DateTime? Sngesperrt { get; set; }

        public int Sninaktiv { get; set; }

        public DateTime? Sneingangsdatum { get; set; }

        public string Kunid { get; set; }

        public string Kzusadrid { get; set; }

        public string Kontaktid { get; set; }

        public string Artid { get; set; }

        public string ArtKode { get; set; }

        public string ArtSuchText { get; set; }

        public string ArtBarcode { get; set; }

        public string ArtModell { get; set; }

        public int ArtPreisEinheit { get; set; }

        public string MassID { get; set; }

        public int ArtArtikeltyp { get; set; }

        public int ArtKontrolleVerfuegbarkeit { get; set; }

        public string Herstellid { get; set; }

        public DateTime? ArtGesperrt { get; set; }

        public int ArtInaktiv { get; set; }

        public bool? ArtSeriennummer { get; set; }

        public bool ArtSNHistory { get; set; }

        public bool ArtSNProduktionsNr { get; set; }

        public int ArtSNAutomatisch { get; set; }

        public string ArtSNVorspann { get; set; }

        public bool ArtAuslaufartikel { get; set; }

        public bool ArtLagerBewegung { get; set; }

        public double ArtMindestBestellMengeVerkauf { get; set; }

        public string Kundegargrpid { get; set; }

        public int ArtIntraArtBewegung { get; set; }

        public string ArtIntraUrsprungsLand { get; set; }

        public string Intragrpid { get; set; }

        public double ArtIntraUmrechnung { get; set; }

        public int ArtArtikelBezNr { get; set; }

        public int ArtAuftragBezNr { get; set; }

        public int ArtAngebotBezNr { get; set; }

        public int ArtKatalogBezNr { get; set; }

        public int ArtLieferscheinBezNr { get; set; }

        public int ArtRechnungBezNr { get; set; }

        public int ArtBestellungBezNr { get; set; }
    }
}
