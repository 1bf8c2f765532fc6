/*
 * Loads a company's shopping-cart rows, optionally narrowed to one customer and one list name, and
 * returns them as DTOs with their article data. Rows come from the read-only article context. When
 * sales prices are requested, the handler then prices each row. It loads all involved customers in
 * one query and reads the company's default price-key setting once before the loop. The writable
 * article context is passed only to the settings and pricing calls.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Customer.Shoppingcart;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;
namespace CYNOVIK.MasterData.BL.Features.Customer.Shoppingcart;

/// <summary>
/// Answers a ShoppingcartQuery with a list that can be empty but is never null.
/// </summary>
public class ShoppingcartQueryHandler : IRequestHandler<ShoppingcartQuery, List<ShoppingcartDto>>
{
    /// <summary>
    /// Used only as an argument to the settings and pricing calls, never queried directly here.
    /// </summary>
    private readonly ArticleContext _Context;
    private readonly ArticleContextReadOnly _ContextReadOnly;
    private readonly CustomerContextReadOnly _CustomerContextReadOnly;
    private readonly IPackPreise2 _PackPreis2;
    private readonly IPackAcslib _PackAcslib;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ShoppingcartQueryHandler(
        ArticleContext context,
        ArticleContextReadOnly contextReadOnly,
        CustomerContextReadOnly customerContextReadOnly,
        IPackPreise2 packPreis2,
        IPackAcslib packAcslib,
        ICurrentUserResolverService currentUserResolverService
        )
    {
        _Context = context;
        _ContextReadOnly = contextReadOnly;
        _CustomerContextReadOnly = customerContextReadOnly;
        _PackPreis2 = packPreis2;
        _PackAcslib = packAcslib;
        _CurrentUserResolverService = currentUserResolverService;
    }


    public async Task<List<ShoppingcartDto>> Handle(ShoppingcartQuery request, CancellationToken cancellationToken)
    {
        // Every query below is scoped to this company, so a missing company ID makes the guard
        // throw before any database access.
        var companyId = _CurrentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        var query = _ContextReadOnly.KundenArtikelListen
            .Where(q => q.FirmaID == companyId && q.Typ == 1);

        // A blank CustomerId adds no customer filter, so carts of all the company's customers are
        // returned.
        if (!string.IsNullOrWhiteSpace(request.CustomerId))
        {
            query = query.Where(q => q.KunID == request.CustomerId);
        }

        // A blank Listname adds no filter, so every named list matches.
        if (!string.IsNullOrWhiteSpace(request.Listname))
        {
            // Both sides are trimmed and upper-cased, so " cart a" matches "Cart A ".
            query = query.Where(q => q.Bezeichnung.Trim().ToUpper() == request.Listname.Trim().ToUpper());
        }


        // Optional article navigations are mapped to empty strings when absent. MeasurementUnit
        // stays null when the row has no unit of its own, and pricing then falls back to the
        // article's unit.
        var items = await query
            .Select(q => new ShoppingcartDto
            {
                Id = q.ID,
                CustomerId = q.KunID,
                Article = new ArticleDto
                {
                    Id = q.Artikel.ID,
                    CompanyId = q.Artikel.FirmaID,
                    Code = q.Artikel.Kode.Trim(),
                    Searchtext = q.Artikel.SuchText.Trim(),
                    Barcode = (string.IsNullOrWhiteSpace(q.Artikel.Barcode) ? "" : q.Artikel.Barcode.Trim()),
                    Model = (string.IsNullOrWhiteSpace(q.Artikel.Modell) ? "" : q.Artikel.Modell.Trim()),
                    PriceUnit = q.Artikel.PreisEinheit,
                    MeasurementUnitId = q.Artikel.MassID,
                    MeasurementUnitCode = (q.Artikel.Masseinheiten != null ? q.Artikel.Masseinheiten.Kode.Trim() : ""),
                    Articletype = (Common.Enums.Articletype)q.Artikel.Artikeltyp,
                    Producer = (q.Artikel.Hersteller != null ? q.Artikel.Hersteller.Kode.Trim() : ""),
                    Blocked = q.Artikel.Gesperrt,
                    Inactive = q.Artikel.Inaktiv,
                    IsSerialnumberActive = q.Artikel.Seriennummer == true,
                    IsSerialnumberOnlyForHistory = q.Artikel.SNHistory,
                    IsLottoSerialnumber = q.Artikel.SNProduktionsNr,
                    CreateSerialnumber = (Common.Enums.CreateSntype?)q.Artikel.SNAutomatisch,
                    SerialnumberPrefix = q.Artikel.SNVorspann,
                    IsDiscontinued = q.Artikel.Auslaufartikel,
                    IsStockmovement = q.Artikel.LagerBewegung,
                    MinimumOrderQuantitySales = q.Artikel.MindestBestellMengeVerkauf,
                    WarrantyCustomer = (q.Artikel.GarantieGruppen_KundeGarGrpID != null ? q.Artikel.GarantieGruppen_KundeGarGrpID.Kode.Trim() : ""),
                    IntrastatTypeOfMovement = (Common.Enums.IntrastatMovingtype)q.Artikel.IntraArtBewegung,
                    IntrastatOriginCountry = q.Artikel.IntraUrsprungsLand,
                    IntrastatGroup = (q.Artikel.Intrastatgruppen != null ? q.Artikel.Intrastatgruppen.Kode.Trim() : ""),
                    IntrastatConversion = (decimal)q.Artikel.IntraUmrechnung,
                    DescriptionNumberArticle = q.Artikel.ArtikelBezNr,
                    DescriptionNumberOrder = q.Artikel.AuftragBezNr,
                    DescriptionNumberOffer = q.Artikel.AngebotBezNr,
                    DescriptionNumberCatalog = q.Artikel.KatalogBezNr,
                    DescriptionNumberDeliveryNote = q.Artikel.LieferscheinBezNr,
                    DescriptionNumberInvoice = q.Artikel.RechnungBezNr,
                    DescriptionNumberPurchaseOrder = q.Artikel.BestellungBezNr
                },
                Description = q.ZeilenTextNoHTML,
                Listname = q.Bezeichnung,
                Note = q.Notiz,
                Quantity = q.Menge,
                MeasurementUnit = q.Masseinheiten != null ?
                    new MeasurementUnitDto()
                    {
                        Id = q.Masseinheiten.ID,
                        Code = q.Masseinheiten.Kode
                    }
                    : null
            }
            ).ToListAsync(cancellationToken);

        // Preise der Artikel werden auf ShoppingcartDto ermittelt und gesetzt
        if (items.Any())
        {

            // Alle Customer-Properties (ID, WaehrID, PreisSchlID) einmalig laden
            var customerIds = items.Select(q => q.CustomerId).Distinct().ToList();
            // One round trip loads currency and price key for all distinct customers. A customer
            // ID with no matching row yields no entry, and that item stays unpriced.
            var customerProperties = await _CustomerContextReadOnly.Kunden
                .Where(q => customerIds.Contains(q.ID))
                .Select(q => new { CustomerId = q.ID, q.WaehrID, q.PreisSchlID })
                .ToListAsync(cancellationToken);

            // Stays empty when the company setting is blank, so an empty price key is passed
            // unless the customer supplies one.
            var pricepreisschluessel = "";
            {
                var pricepreisschluesselsetting = await _PackAcslib.GeteinstellungendataAsync(_Context, companyId, "PREISE", "VERKAUFPREISSCHLUESSEL", "");
                if (!string.IsNullOrWhiteSpace(pricepreisschluesselsetting))
                {
                    pricepreisschluessel = pricepreisschluesselsetting.Trim();
                }
            }

            // Items are priced one after another, with one awaited pricing call per row.
            foreach (var item in items)
            {
                // Kunden holen
                var cst = customerProperties.Find(q => q.CustomerId == item.CustomerId);

                // Preis ermitteln
                if (cst != null &&
                    request.ReadSalesPrice == true)
                {
                    // A customer's own price key overrides the company default. With a default "A"
                    // and a customer key "B", "B" is used. With a blank customer key, "A" is kept.
                    var preisschl = pricepreisschluessel;
                    if (!string.IsNullOrWhiteSpace(cst.PreisSchlID))
                    {
                        preisschl = cst.PreisSchlID;
                    }

                    // The call prices the row's quantity for today's date, formatted as an
                    // eight-digit year-month-day string. It uses the customer's currency and the
                    // row's unit, or the article's unit if the row has none.
                    var packarticle = await _PackPreis2.Getvkpreisandtotals1Async(
                        _Context,
                        companyId,
                        item.Article.Id,
                        item.CustomerId,
                        "", "", "",
                        cst.WaehrID,
                        "",
                        1,
                        preisschl,
                        DateTime.Today.ToString("yyyyMMdd"),
                        Convert.ToDecimal(item.Quantity),
                        item.MeasurementUnit?.Id ?? item.Article.MeasurementUnitId,
                        false,
                        null,
                        0.00001,
                        Convert.ToDecimal(0.00000));

                    // In a standard large tuple each Rest holds the elements after the seventh, so
                    // this reads element 22. A null value becomes zero rather than leaving Price
                    // unset.
                    item.Price = packarticle.Rest.Rest.Rest.Item1.GetValueOrDefault(decimal.Zero);
                }
            }
        }

        // Price is only assigned when ReadSalesPrice is true and the customer was found. Other
        // items keep the DTO's default price.
        return items;
    }
}
