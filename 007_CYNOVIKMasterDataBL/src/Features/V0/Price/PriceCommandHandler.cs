/*
 * Creates, partly updates and deletes price rows of the current company. Create and update resolve
 * the price key (and, on create, the currency) through CommonHelper, then write the row and its
 * dependency via SetDependancy. They save, and only then ask IPackPreise to recalculate the
 * dependent prices for the saved id. Delete removes the row without a recalculation. Failures
 * inside the write steps are rethrown as InvalidOperationException with only the message, while
 * guard failures before them surface as the guard clauses throw them.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    /// <summary>
    /// Creates, changes and deletes prices of the current user's company, the way the article price
    /// commands do, with the supplier, promotion, discount and quantity values the price query
    /// reads back. After a save the dependent prices are recalculated.
    /// </summary>
    public class PriceCommandHandler :
        IRequestHandler<PricePostCommand, string>,
        IRequestHandler<PricePatchCommand, string>,
        IRequestHandler<PriceDeleteCommand, bool>
    {
        private readonly MasterDataContext _Context;
        private readonly IPackPreise _PackPreis;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PriceCommandHandler(MasterDataContext context, IPackPreise packPreise, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _PackPreis = packPreise;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(PricePostCommand request, CancellationToken cancellationToken)
        {
            // The company id is read before the guard checks it, so an empty id stops the command
            // before any lookup.
            string companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
            // The price key is required on create, but optional on patch.
            Guard.Against.Null(request.PriceKey, nameof(request.PriceKey));

            // GetId is handed the price-key lookup, which resolves the IdCode within the company;
            // an unknown key fails the next guard.
            var priceKeyId = await CommonHelper.GetId(request.PriceKey, _Context, companyId, CommonHelper.GetPreischluesselId, cancellationToken);
            Guard.Against.NullOrWhiteSpace(priceKeyId, "Pricekey");

            // The master currency is always required, even when a currency code is given, because
            // the row stores it as HauptWaehrID next to WaehrID.
            var mastercurrency = await CommonHelper.GetWaehrungId(_Context, companyId, "", cancellationToken, true);
            Guard.Against.NullOrWhiteSpace(mastercurrency, "Mastercurrency");

            // Without a currency code the price is in the company's master currency.
            var currency = mastercurrency;
            if (!string.IsNullOrWhiteSpace(request.Currency))
            {
                currency = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken);
                // An unknown currency code fails with a message naming that code.
                Guard.Against.NullOrWhiteSpace(currency, "Currency", $"Currency not found with code: {request.Currency}");
            }

            try
            {
                // A missing ValidFrom, or one in year 1900 or earlier, falls back to the fixed
                // 1900 lower bound; ValidUntil falls back the same way to the fixed 2222 upper
                // bound. For example, ValidFrom in year 1 becomes the lower bound. Missing amount,
                // discounts, quantity, rounding and surcharge become 0, and a missing price unit
                // becomes 1.
                PreiseDb price = new PreiseDb
                {
                    FirmaID = companyId,
                    ArtID = request.ArticleId,
                    KunID = request.CustomerId,
                    LiefID = request.SupplierId,
                    AktID = request.PromotionId,
                    PreisSchlID = priceKeyId,
                    DatumVon = (request.ValidFrom != null && request.ValidFrom.GetValueOrDefault().Year > 1900) ? request.ValidFrom.GetValueOrDefault() : new DateTime(1900, 1, 1),
                    DatumBis = (request.ValidUntil != null && request.ValidUntil.GetValueOrDefault().Year > 1900) ? request.ValidUntil.GetValueOrDefault() : new DateTime(2222, 2, 22),
                    WaehrID = currency,
                    HauptWaehrID = mastercurrency,
                    Ebene = 1,
                    HerkunftTyp = 13,
                    KursMulti = 1,
                    SummenFeld = 1,
                    VonQuelle = 1,
                    Betrag = request.Amount ?? 0,
                    Rabatt1 = request.Discount1 ?? 0,
                    Rabatt2 = request.Discount2 ?? 0,
                    Rabatt3 = request.Discount3 ?? 0,
                    Rabatt4 = request.Discount4 ?? 0,
                    Rabatt5 = request.Discount5 ?? 0,
                    AbMenge = request.FromQuantity ?? 0,
                    Rundung = request.Rounding ?? 0,
                    Prozent1 = request.SurchargeDebit ?? 0,
                    PreisEinheit = request.Unit ?? 1,
                    Option1 = request.Option1Logic ?? false,
                    StrOption1 = request.Option1,
                    DatumOption1 = request.Option1Date
                };

                // The row is added first and SetDependancy changes the tracked entity, so both go
                // into one save.
                _Context.Preise.Add(price);

                await SetDependancy(price, request.DependancyType, request.DependancyPriceKey, companyId, cancellationToken);

                await _Context.SaveChangesAsync(cancellationToken);

                // Recalculated after the save, so the routine reads the stored price.
                await _PackPreis.BerechneabhaengigkeitenAsync(_Context, price.ID, 1, 1);

                return price.ID;
            }
            catch (Exception ex)
            {
                // Only the message is kept; the inner exception and stack trace are not passed on.
                throw new InvalidOperationException(ex.Message);
            }
        }

        /// <summary>
        /// Partial update: only values the request carries change.
        /// </summary>
        public async Task<string> Handle(PricePatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var price = await _Context.Preise
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);
            // A price of another company is treated as not found.
            Guard.Against.Null(price, "Price");

            if (CommonHelper.IsIdCodeNotNull(request.PriceKey))
            {
                var priceKeyId = await CommonHelper.GetId(request.PriceKey, _Context, companyId, CommonHelper.GetPreischluesselId, cancellationToken);
                Guard.Against.NullOrWhiteSpace(priceKeyId, "Pricekey");
                price.PreisSchlID = priceKeyId;
            }

            try
            {
                // Unlike create, the dates are taken as given, with no 1900 fallback, and a null
                // value leaves its field unchanged. Any non-null Option1 replaces the stored one,
                // including an empty string.
                if (request.ValidFrom.HasValue) price.DatumVon = request.ValidFrom.Value;
                if (request.ValidUntil.HasValue) price.DatumBis = request.ValidUntil.Value;
                if (request.Amount.HasValue) price.Betrag = request.Amount.Value;
                if (request.Discount1.HasValue) price.Rabatt1 = request.Discount1.Value;
                if (request.Discount2.HasValue) price.Rabatt2 = request.Discount2.Value;
                if (request.Discount3.HasValue) price.Rabatt3 = request.Discount3.Value;
                if (request.Discount4.HasValue) price.Rabatt4 = request.Discount4.Value;
                if (request.Discount5.HasValue) price.Rabatt5 = request.Discount5.Value;
                if (request.FromQuantity.HasValue) price.AbMenge = request.FromQuantity.Value;
                if (request.Rounding.HasValue) price.Rundung = request.Rounding.Value;
                if (request.SurchargeDebit.HasValue) price.Prozent1 = request.SurchargeDebit.Value;
                if (request.Unit.HasValue) price.PreisEinheit = request.Unit.Value;
                if (request.Option1 != null) price.StrOption1 = request.Option1;
                if (request.Option1Logic.HasValue) price.Option1 = request.Option1Logic.Value;
                if (request.Option1Date.HasValue) price.DatumOption1 = request.Option1Date;

                // The dependency is rewritten only when a type or a dependency key is sent, and a
                // missing type falls back to the stored VonArt. Because SetDependancy resets
                // first, sending a type without a resolvable key clears the dependency.
                if (request.DependancyType.HasValue || CommonHelper.IsIdCodeNotNull(request.DependancyPriceKey))
                {
                    await SetDependancy(price, request.DependancyType ?? (PriceDependancytype)price.VonArt, request.DependancyPriceKey, companyId, cancellationToken);
                }

                await _Context.SaveChangesAsync(cancellationToken);

                // The recalculation runs after every patch, even when only non-price fields
                // changed.
                await _PackPreis.BerechneabhaengigkeitenAsync(_Context, price.ID, 1, 1);

                return price.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message);
            }
        }

        public async Task<bool> Handle(PriceDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            Guard.Against.NullOrWhiteSpace(companyId, "companyId");

            var price = await _Context.Preise
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);
            // A missing or foreign price fails this guard before the try, so its exception is not
            // wrapped.
            Guard.Against.Null(price, "Price");

            try
            {
                _Context.Preise.Remove(price);
                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message);
            }
        }

        /// <summary>
        /// As in the article price commands: the dependency is reset, then stored only when a type
        /// other than NoDependancy is given and the dependency price key resolves for the company.
        /// </summary>
        private async Task SetDependancy(PreiseDb price, PriceDependancytype? dependancyType, IdCode dependancyPriceKey, string companyId, CancellationToken cancellationToken)
        {
            // Resetting first means a removed or unresolvable dependency leaves the row with type
            // 0, an empty key and currency, and level 1.
            price.VonArt = 0;
            price.PreisVonPreisSchlID = "";
            price.VonPreisEbene = 1;
            price.PreisVonWaehrID = "";

            // If a type is given but the key lookup returns empty, the reset values stay and no
            // error is raised.
            if (dependancyType.HasValue && dependancyType != PriceDependancytype.NoDependancy && CommonHelper.IsIdCodeNotNull(dependancyPriceKey))
            {
                var preisVonpreisId = await CommonHelper.GetId(dependancyPriceKey, _Context, companyId, CommonHelper.GetPreischluesselId, cancellationToken);
                if (!string.IsNullOrWhiteSpace(preisVonpreisId))
                {
                    price.VonArt = (int)dependancyType.Value;
                    price.PreisVonPreisSchlID = preisVonpreisId;
                    price.VonPreisEbene = 1;
                    // The dependency currency follows the price's own currency; on patch that is
                    // WaehrID as stored.
                    price.PreisVonWaehrID = price.WaehrID;
                }
            }
        }
    }
}
