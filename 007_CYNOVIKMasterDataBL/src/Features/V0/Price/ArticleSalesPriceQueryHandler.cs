/*
 * Answers two MediatR queries about an article's sales price: one price for a requested quantity,
 * and a list of price-scale steps. Both handlers load the article and its unit and read currency
 * and price key from the customer. If there is no price key, they fall back to the company
 * setting, which also decides whether prices include VAT. They then call the package's
 * Getvkpreisandtotals1Async and map its nested tuple onto DTOs. The single-price handler can also
 * draw currency and key from a correspondence address; the scale handler calls the package again
 * for each next scale quantity it reports, until that quantity reaches zero.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Price;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Resources;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    public class ArticleSalespriceQueryHandler : IRequestHandler<ArticleSalespriceQuery, ArticleSalespriceDto>,
        IRequestHandler<ArticleSalesPriceScaleQuery, List<ArticleSalesPriceScaleDto>>
    {
        /// <summary>
        /// Every lookup in this class goes through the read-only context; the writable _context
        /// below is only handed to the package and helper calls.
        /// </summary>
        private MasterDataContextReadOnly _contextReadOnly;
        private MasterDataContext _context;
        private IPackPreise2 _packPreis2;
        private IPackAcslib _packAcslib;
        /// <summary>
        /// _userContext, _viewContext and _packUty are used only by the scale handler, to read the
        /// user property that switches the sales-unit fallback on.
        /// </summary>
        private UserContext _userContext;
        private ViewContext _viewContext;
        private IPackUty _packUty;
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public ArticleSalespriceQueryHandler(MasterDataContextReadOnly contextReadOnly, MasterDataContext context, IPackPreise2 packPreis2, IPackAcslib packAcslib,
            UserContext userContext, ViewContext viewContext, IPackUty packUty, ICurrentUserResolverService currentUserResolverService)
        {
            _contextReadOnly = contextReadOnly;
            _context = context;
            _packPreis2 = packPreis2;
            _packAcslib = packAcslib;
            _userContext = userContext;
            _viewContext = viewContext;
            _packUty = packUty;
            _currentUserResolverService = currentUserResolverService;
        }


        /// <summary>
        /// Builds the inputs for the package price call step by step, with later sources overriding
        /// earlier ones. The price key can come from request.Pricekey, then the customer or
        /// correspondence address, then the company setting. Any exception from the price call or
        /// the mapping is rewrapped in the catch at the end.
        /// </summary>
        public async Task<ArticleSalespriceDto> Handle(ArticleSalespriceQuery request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();
            Guard.Against.Null(request, "Request");
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId), "No article passed");

            // Only ID and MassID are loaded; MassID is the default unit, used when the request
            // names none.
            var article = await _contextReadOnly.Artikel.Where(q => q.ID == request.ArticleId)
                .Select(q => new
                {
                    q.ID,
                    q.MassID,
                }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(article, "Article not found");

            var preisSchlID = "";
            if (!string.IsNullOrWhiteSpace(request.Pricekey))
            {
                // The match is case-insensitive and ignores padding on the stored code, within the
                // current company: a stored "VK1  " matches a request of "vk1". If nothing
                // matches, preisSchlID becomes null, which the whitespace checks below treat like
                // empty.
                preisSchlID = await _contextReadOnly.PreisSchluessel.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == request.Pricekey.ToUpper())
                    .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            // The request's unit overrides the article's own unit only when it is not blank.
            var massID = article.MassID;
            if (!string.IsNullOrWhiteSpace(request.MeasurementUnitId))
            {
                massID = request.MeasurementUnitId;
            }

            // A quantity of zero or less is priced as one piece.
            var quantity = decimal.One;
            if (request.Quantity > decimal.Zero)
            {
                quantity = request.Quantity;
            }

            var _inklusiveMwSt = false;

            var kunID = "";
            var kzusAdrID = "";
            var waehrID = "";
            var klaPreisListe = "";

            // The customer branch wins over the correspondence address; the address is read only
            // when no customer ID is given.
            if (!string.IsNullOrWhiteSpace(request.CustomerId))
            {
                var customer = await _contextReadOnly.Kunden.Where(q => q.ID == request.CustomerId)
                    .Select(q => new
                    {
                        q.ID,
                        q.KzusAdrID,
                        q.WaehrID,
                        q.PreisSchlID,
                    }).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(customer, "Customer not found");

                kunID = customer.ID;
                waehrID = customer.WaehrID;
                // The customer's price key replaces any key found from request.Pricekey, even when
                // the customer has none, in which case the company setting below applies.
                preisSchlID = customer.PreisSchlID;

                if (!string.IsNullOrWhiteSpace(request.DeliveryaddressId))
                {
                    // A delivery address is accepted only if it belongs to this customer and has
                    // Typ 2; otherwise kzusAdrID ends up null and no delivery address is passed
                    // on.
                    kzusAdrID = await _contextReadOnly.KundenZusatzAdressen
                        .Where(q => q.ID == request.DeliveryaddressId && q.KunID == kunID && q.Typ == 2)
                        .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                }

                // Takes the first classification of the customer whose definition is flagged as a
                // customer price list; null when there is none.
                klaPreisListe = await _contextReadOnly.KundenKlassifizierung.Where(q => q.KunID == kunID
                    && q.Klassifizierungen.KlassifizierungsDef.PreisListeKunde == true)
                    .Select(q => q.KlaID).FirstOrDefaultAsync(cancellationToken);
            }
            else
            if (!string.IsNullOrWhiteSpace(request.CorrespondenceAddressId))
            {
                var korrespondenceaddress = await _contextReadOnly.KorrespondenzAdressen.Where(q => q.ID == request.CorrespondenceAddressId)
                    .Select(q => new
                    {
                        q.ID,
                        q.WaehrID,
                        q.PreisSchlID,
                    }).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(korrespondenceaddress, "Correspondenceaddress not found");

                waehrID = korrespondenceaddress.WaehrID;
                preisSchlID = korrespondenceaddress.PreisSchlID;
            }

            // Company-wide fallback from the settings group PREISE, key VERKAUFPREISSCHLUESSEL,
            // trimmed before use.
            if (string.IsNullOrWhiteSpace(preisSchlID))
            {
                var _vkpreisSchluesselMenge = await _packAcslib.GeteinstellungendataAsync(_context, companyId, "PREISE", "VERKAUFPREISSCHLUESSEL", "");
                if (!string.IsNullOrWhiteSpace(_vkpreisSchluesselMenge))
                {
                    preisSchlID = _vkpreisSchluesselMenge.Trim();
                }
            }

            // The chosen price key decides whether prices are VAT-inclusive; a key ID with no
            // matching row leaves the flag false.
            if (!string.IsNullOrWhiteSpace(preisSchlID))
            {
                var pricekeyFromCustomer = await _contextReadOnly.PreisSchluessel.Where(q => q.ID == preisSchlID)
                    .Select(q => new
                    {
                        q.ID,
                        q.InklusiveMwSt,
                    })
                    .FirstOrDefaultAsync(cancellationToken);

                if (pricekeyFromCustomer != null)
                {
                    _inklusiveMwSt = pricekeyFromCustomer.InklusiveMwSt;
                }
            }

            try
            {
                // kunID and waehrID stay empty when neither a customer nor a correspondence
                // address was given. The date argument is today formatted as yyyyMMdd.
                var preisAndTotal = await _packPreis2.Getvkpreisandtotals1Async(_context, companyId, article.ID,
                    kunID,
                    kzusAdrID,
                    "",
                    "",
                    waehrID,
                    klaPreisListe,
                    1,
                    preisSchlID,
                    DateTime.Today.ToString("yyyyMMdd"),
                    quantity,
                    massID,
                    _inklusiveMwSt,
                    null,
                    0.00001,
                    0);

                var result = new ArticleSalespriceDto();

                // Tuple items 3 to 7 are the five discount percentages; a missing one counts as no
                // discount.
                result.Discount1 = preisAndTotal.Item3 ?? 0;
                result.Discount2 = preisAndTotal.Item4 ?? 0;
                result.Discount3 = preisAndTotal.Item5 ?? 0;
                result.Discount4 = preisAndTotal.Item6 ?? 0;
                result.Discount5 = preisAndTotal.Item7 ?? 0;
                result.DiscountOrigin = preisAndTotal.Rest.Item7 ?? 0;

                // Item1 is the price; a null price makes this cast throw, and the catch below
                // turns that into an InvalidOperationException.
                result.Price = (double)preisAndTotal.Item1!;
                // Item2 is the number of pieces the price refers to; null, zero or negative
                // becomes 1. With a price of 250 per unit 100, the per-piece price below is 2.5.
                result.PriceUnit = preisAndTotal.Item2 > 0 ? preisAndTotal.Item2 ?? 0 : 1;
                result.PriceOrigin = preisAndTotal.Rest.Item6 ?? 0;

                // Quantity echoes the request value, so a request of 0 reports 0 even though it
                // was priced as one piece.
                result.Quantity = (double)request.Quantity;
                // The line total sits deep in the nested tuple, in Rest.Rest.Rest.Item1; null maps
                // to 0.
                result.PriceTotal = (double)(preisAndTotal.Rest.Rest.Rest.Item1 ?? decimal.Zero);
                result.VATincluded = _inklusiveMwSt;

                result.PriceForSinglePiece = result.Price / result.PriceUnit;
                result.PriceForSinglePieceWithDiscount = result.PriceForSinglePiece;
                // Discounts apply one after another to the already reduced value, not summed: 100
                // with 10 % and 5 % gives 90 then 85.5, not 85. Note this starts from the per-piece
                // price.
                if (result.Discount1 != 0)
                    result.PriceForSinglePieceWithDiscount = result.PriceForSinglePieceWithDiscount - ((result.PriceForSinglePieceWithDiscount * result.Discount1) / 100.0);
                if (result.Discount2 != 0)
                    result.PriceForSinglePieceWithDiscount = result.PriceForSinglePieceWithDiscount - ((result.PriceForSinglePieceWithDiscount * result.Discount2) / 100.0);
                if (result.Discount3 != 0)
                    result.PriceForSinglePieceWithDiscount = result.PriceForSinglePieceWithDiscount - ((result.PriceForSinglePieceWithDiscount * result.Discount3) / 100.0);
                if (result.Discount4 != 0)
                    result.PriceForSinglePieceWithDiscount = result.PriceForSinglePieceWithDiscount - ((result.PriceForSinglePieceWithDiscount * result.Discount4) / 100.0);
                if (result.Discount5 != 0)
                    result.PriceForSinglePieceWithDiscount = result.PriceForSinglePieceWithDiscount - ((result.PriceForSinglePieceWithDiscount * result.Discount5) / 100.0);

                // The currency code is looked up after pricing from the currency ID gathered above
                // and trimmed; with no matching row Currency is null.
                result.Currency = await _contextReadOnly.Waehrungen.Where(q => q.ID == waehrID).Select(q => q.Kode.Trim()).FirstOrDefaultAsync(cancellationToken); ;

                return result;
            }
            catch (Exception e)
            {
                // The new exception carries the original message and the inner exception's text in
                // its message only, not as its InnerException.
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }

        /// <summary>
        /// Produces one row per price-scale step. It starts at quantity 1 and then prices each
        /// quantity the package reports as the next scale break. Unlike the single-price handler,
        /// it does not fail on an unknown customer and does not check the delivery address. It also
        /// uses the article's company for settings and currency.
        /// </summary>
        public async Task<List<ArticleSalesPriceScaleDto>> Handle(ArticleSalesPriceScaleQuery request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();
            var userId = _currentUserResolverService.GetUserID();
            var price = new List<ArticleSalesPriceScaleDto>();

            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId), "No article passed");

            var article = await _contextReadOnly.Artikel.Where(q => q.ID == request.ArticleId).
                Select(q => new { q.ID, q.FirmaID, q.MassID, }).FirstOrDefaultAsync(cancellationToken);
            // Fails with a localized message when the article ID matches no article.
            Guard.Against.Null(article, Localize.ID_ARTIKEL_NICHT_GEFUNDEN);

            var customerId = "";
            var priceKeyId = "";
            var currencyId = "";
            var _inklusiveMwSt = false;

            var massID = article.MassID;
            if (!string.IsNullOrWhiteSpace(request.MeasurementUnitId))
            {
                massID = request.MeasurementUnitId;
            }
            else
            {
                //Prüfen, ob der Mengenumrechner aktiv ist
                var enablePDAWareneingangVPK1 = await RadixHelper.GetUserProperty(_userContext, _viewContext, _packUty, companyId, userId, "PDA_WARENEINGANG_VPK1_AKTIV", "", null, cancellationToken);
                // The property value is compared case-insensitively with "TRUE"; any other or
                // empty value keeps the article's own unit.
                if (!string.IsNullOrEmpty(enablePDAWareneingangVPK1) && (enablePDAWareneingangVPK1.ToUpper() == "TRUE"))
                {
                    //Es gibt Umrechnungen im Wareneingang ( 0,05 (EA) ist der VPK1 zum Artikel)
                    //VPK1 zum Artikel (ID_ARTIKEL)
                    var vpk1 = await _contextReadOnly.ArtikelMasseinheiten.Where(q => q.ArtID == article.ID && q.Verkauf == true).Select(q => q.MassID).FirstOrDefaultAsync(cancellationToken);
                    if (!string.IsNullOrWhiteSpace(vpk1))
                    {
                        massID = vpk1;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(request.CustomerId))
            {
                var customer = await _contextReadOnly.Kunden.Where(q => q.ID == request.CustomerId).
                    Select(q => new { q.ID, q.PreisSchlID, q.WaehrID }).FirstOrDefaultAsync(cancellationToken);
                // An unknown customer ID is ignored, and pricing proceeds as if no customer had
                // been passed.
                if (customer != null)
                {
                    customerId = customer.ID;
                    priceKeyId = customer.PreisSchlID;
                    currencyId = customer.WaehrID;
                }
            }

            // Without a customer currency, the currency comes from CommonHelper for the article's
            // company.
            if (string.IsNullOrWhiteSpace(currencyId))
            {
                currencyId = await CommonHelper.GetWaehrungId(_context, article.FirmaID, "", cancellationToken);
            }

            if (string.IsNullOrWhiteSpace(priceKeyId))
            {
                // Same company-setting fallback as in the single-price handler, but read for the
                // article's company rather than the current user's.
                var vkpreisSchluesselMenge = await _packAcslib.GeteinstellungendataAsync(_context, article.FirmaID, "PREISE", "VERKAUFPREISSCHLUESSEL", "");
                if (!string.IsNullOrWhiteSpace(vkpreisSchluesselMenge))
                {
                    priceKeyId = vkpreisSchluesselMenge.Trim();
                }
            }

            if (!string.IsNullOrWhiteSpace(priceKeyId))
            {
                var pricekeyFromCustomer = await _contextReadOnly.PreisSchluessel.Where(q => q.ID == priceKeyId)
                    .Select(q => new
                    {
                        q.ID,
                        q.InklusiveMwSt,
                    })
                    .FirstOrDefaultAsync(cancellationToken);

                if (pricekeyFromCustomer != null)
                {
                    _inklusiveMwSt = pricekeyFromCustomer.InklusiveMwSt;
                }
            }

            var _klaPreisListe = "";

            if (!string.IsNullOrEmpty(customerId))
            {
                _klaPreisListe = await _contextReadOnly.KundenKlassifizierung.Where(q => q.KunID == customerId
                        && q.Klassifizierungen.KlassifizierungsDef.PreisListeKunde == true)
                        .Select(q => q.KlaID).FirstOrDefaultAsync(cancellationToken);
            }

            // quantityReset marks the first pass, whose row is reported with quantity 0 even
            // though it is priced at quantity 1.
            decimal quantity = decimal.One;
            bool quantityReset = true;
            do
            {
                var priceDto = new ArticleSalesPriceScaleDto();

                // request.DeliveryAddressId is passed as given, without the type and ownership
                // check the single-price handler applies.
                var preisAndTotal = await _packPreis2.Getvkpreisandtotals1Async(_context, article.FirmaID, article.ID,
                    customerId,
                    request.DeliveryAddressId,
                    "",
                    "",
                    currencyId,
                    _klaPreisListe,
                    1,
                    priceKeyId,
                    DateTime.Today.ToString("yyyyMMdd"),
                    quantity,
                    massID,
                    _inklusiveMwSt,
                    null,
                    0.01,
                    1);

                priceDto.Quantity = (double)quantity;
                priceDto.Price = preisAndTotal.Item1 ?? decimal.Zero;
                priceDto.Discount1 = preisAndTotal.Item3 ?? 0;
                priceDto.Discount2 = preisAndTotal.Item4 ?? 0;
                priceDto.Discount3 = preisAndTotal.Item5 ?? 0;
                priceDto.Discount4 = preisAndTotal.Item6 ?? 0;
                priceDto.Discount5 = preisAndTotal.Item7 ?? 0;

                // Same rule as the single-price handler: a missing or non-positive price unit
                // becomes 1.
                priceDto.PriceUnit = preisAndTotal.Item2 > 0 ? preisAndTotal.Item2 ?? 0 : 1;
                // PriceUnit is taken from the package result above; the
                // zero check keeps the division from throwing in that case and falls back to a
                // unit of one.
                priceDto.PriceForSinglePiece = priceDto.Price / (priceDto.PriceUnit != 0 ? (decimal)priceDto.PriceUnit : decimal.One);
                priceDto.PriceForSinglePieceWithDiscount = priceDto.PriceForSinglePiece;
                // Discounts compound in decimal arithmetic, as in the single-price handler. The
                // result is then rounded to two places, which the single-price handler does not
                // do.
                if (priceDto.Discount1 != 0)
                    priceDto.PriceForSinglePieceWithDiscount = priceDto.PriceForSinglePieceWithDiscount - ((priceDto.PriceForSinglePieceWithDiscount * (decimal)priceDto.Discount1) / 100);
                if (priceDto.Discount2 != 0)
                    priceDto.PriceForSinglePieceWithDiscount = priceDto.PriceForSinglePieceWithDiscount - ((priceDto.PriceForSinglePieceWithDiscount * (decimal)priceDto.Discount2) / 100);
                if (priceDto.Discount3 != 0)
                    priceDto.PriceForSinglePieceWithDiscount = priceDto.PriceForSinglePieceWithDiscount - ((priceDto.PriceForSinglePieceWithDiscount * (decimal)priceDto.Discount3) / 100);
                if (priceDto.Discount4 != 0)
                    priceDto.PriceForSinglePieceWithDiscount = priceDto.PriceForSinglePieceWithDiscount - ((priceDto.PriceForSinglePieceWithDiscount * (decimal)priceDto.Discount4) / 100);
                if (priceDto.Discount5 != 0)
                    priceDto.PriceForSinglePieceWithDiscount = priceDto.PriceForSinglePieceWithDiscount - ((priceDto.PriceForSinglePieceWithDiscount * (decimal)priceDto.Discount5) / 100);

                priceDto.PriceForSinglePieceWithDiscount = Math.Round(priceDto.PriceForSinglePieceWithDiscount, 2);

                if (quantityReset)
                {
                    priceDto.Quantity = 0.0;
                }

                // Rows are added in the order the package reports scale breaks.
                price.Add(priceDto);

                // Rest.Rest.Item1 holds the next scale quantity. The loop stops as soon as it is
                // zero, null or negative. If the package returns 10, then 50, then 0, the rows get
                // quantities 0, 10 and 50.
                quantity = (decimal)(preisAndTotal.Rest.Rest.Item1 ?? 0);
                quantityReset = false;
            }
            while (quantity > 0);

            return price;
        }
    }
}
