/*
 * Creates, updates and deletes article price records for the current user's company, as MediatR
 * request handlers. Each handler reads the company ID from the current-user service, guards its
 * inputs, resolves price keys by code within that company, and writes through the shared
 * MasterDataContext. Create and update save first and then pass the saved price's ID to the
 * package's dependency calculation, so the record exists before that step runs. Exceptions raised
 * inside the try blocks are rethrown as InvalidOperationException carrying only the original
 * message. Guard failures before the try propagate unchanged.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticlePrice
{
    public class ArticlePriceCommandHandler :
        IRequestHandler<ArticlePricePostCommand, string>,
        IRequestHandler<ArticlePricePutCommand, string>,
        IRequestHandler<ArticlePriceDeleteCommand, bool>
    {
        private readonly MasterDataContext _Context;
        /// <summary>
        /// Used only after a create or update has been saved, to run BerechneabhaengigkeitenAsync
        /// for that price ID.
        /// </summary>
        private readonly IPackPreise _PackPreis;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;


        public ArticlePriceCommandHandler(MasterDataContext context, IPackPreise packPreise, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _PackPreis = packPreise;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(ArticlePricePostCommand request, CancellationToken cancellationToken)
        {
            // The company ID scopes the price-key lookups and every Preise query, and is stored on
            // new prices.
            string companyId = _CurrentUserResolverService.GetCompanyID();
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
            Guard.Against.NullOrWhiteSpace(request.ArticleId, "ArtId");
            Guard.Against.NullOrWhiteSpace(request.Pricekey, nameof(request.Pricekey));

            // The article is matched by ID alone, and only its ID is read back. The guard throws
            // when no row matches, because FirstOrDefaultAsync then yields null.
            string article = await _Context.Artikel
              .Where(q => q.ID == request.ArticleId)
              .Select(q => q.ID)
              .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(article, "Article");

            // Both sides are trimmed and the request side is also upper-cased. For example, a
            // request key of " vk1 " becomes "VK1" and matches a stored code of "VK1 ".
            string priceId = await _Context.PreisSchluessel
              .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Pricekey.Trim().ToUpper())
              .Select(q => q.ID)
              .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(priceId, "Pricekey");

            // An empty code with the true flag asks the helper for the company's master currency,
            // which must resolve. The request currency on the next line is not guarded.
            var mastercurrency = await CommonHelper.GetWaehrungId(_Context, companyId, "", cancellationToken, true);
            Guard.Against.NullOrWhiteSpace(mastercurrency, "Mastercurrency");

            var currency = await CommonHelper.GetWaehrungId(_Context, companyId, request.Currency, cancellationToken);

            try
            {
                // Missing dates, or dates whose year is 1900 or earlier, become open bounds.
                // ValidFrom falls back to 1900-01-01 and ValidUntil to 2222-02-22, so a ValidUntil
                // of 1850-06-01 is stored as 2222-02-22.
                PreiseDb price = new PreiseDb
                {
                    FirmaID = companyId,
                    ArtID = article,
                    KunID = request.CustomerId,
                    PreisSchlID = priceId,
                    DatumVon = (request.ValidFrom != null && request.ValidFrom.GetValueOrDefault().Year > 1900) ? request.ValidFrom.GetValueOrDefault() : new DateTime(1900, 1, 1),
                    DatumBis = (request.ValidUntil != null && request.ValidUntil.GetValueOrDefault().Year > 1900) ? request.ValidUntil.GetValueOrDefault() : new DateTime(2222, 2, 22),
                    WaehrID = currency,
                    HauptWaehrID = mastercurrency,
                    Ebene = 1,
                    HerkunftTyp = 13,
                    KursMulti = 1,
                    SummenFeld = 1,
                    VonQuelle = 1

                };

                // The entity is tracked from here on, so the fields assigned after Add are still
                // written by SaveChangesAsync. A null Option1Logic is stored as false.
                _Context.Preise.Add(price);

                price.PreisEinheit = request.Unit;
                price.Betrag = request.Amount;
                price.Rundung = request.Rounding;
                price.Prozent1 = request.SurchargeDebit;
                price.Option1 = request.Option1Logic ?? false;
                price.StrOption1 = request.Option1;
                price.DatumOption1 = request.Option1Date;

                // A dependency is recorded only when a type other than NoDependancy is given and
                // the dependency key is non-blank. If that key is not found, the price is saved
                // without any dependency fields rather than failing.
                if (request.Dependancytype.HasValue && request.Dependancytype != PriceDependancytype.NoDependancy && !string.IsNullOrWhiteSpace(request.DependancyPricekey))
                {
                    string preisVonpreisId = await _Context.PreisSchluessel
                          .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DependancyPricekey.Trim().ToUpper())
                          .Select(q => q.ID)
                          .FirstOrDefaultAsync(cancellationToken);
                    if (!string.IsNullOrWhiteSpace(preisVonpreisId))
                    {
                        price.VonArt = (int)request.Dependancytype.Value;
                        price.PreisVonPreisSchlID = preisVonpreisId;
                        price.VonPreisEbene = 1;
                        // A new dependent price takes the currency resolved from the request.
                        price.PreisVonWaehrID = currency;
                    }
                }

                await _Context.SaveChangesAsync(cancellationToken);

                // The calculation runs after the save, so it receives the ID of a persisted row.
                await _PackPreis.BerechneabhaengigkeitenAsync(_Context, price.ID, 1, 1);

                return price.ID;
            }
            catch (Exception ex)
            {
                // Only the message is carried over, so the inner exception and its type are lost
                // to callers.
                throw new InvalidOperationException(ex.Message);
            }
        }

        /// <summary>
        /// An update changes the price key, amount fields, options and dependency. Company,
        /// article, customer, validity dates and currencies are left as stored.
        /// </summary>
        public async Task<string> Handle(ArticlePricePutCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();


            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            Guard.Against.NullOrWhiteSpace(request.Pricekey, nameof(request.Pricekey));

            // Filtering on both ID and company means an ID belonging to another company is treated
            // as not found.
            var price = await _Context.Preise
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(price, "Price");

            string priceId = await _Context.PreisSchluessel
                .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Pricekey.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(priceId, "Pricekey");

            try
            {
                #region entity zuweisung
                price.PreisSchlID = priceId;
                price.PreisEinheit = request.Unit;
                price.Betrag = request.Amount;
                price.Rundung = request.Rounding;
                price.Prozent1 = request.SurchargeDebit;
                price.Option1 = request.Option1Logic ?? false;
                price.StrOption1 = request.Option1;
                price.DatumOption1 = request.Option1Date;
                // Dependency fields are reset to "no dependency" first. A request without a valid
                // dependency therefore clears any dependency the price already had.
                price.VonArt = 0;
                price.PreisVonPreisSchlID = "";
                price.VonPreisEbene = 1;
                price.PreisVonWaehrID = "";


                if(request.Dependancytype.HasValue && request.Dependancytype != PriceDependancytype.NoDependancy && !string.IsNullOrWhiteSpace(request.DependancyPricekey))
                {
                    string preisVonpreisId = await _Context.PreisSchluessel
                          .Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DependancyPricekey.Trim().ToUpper())
                          .Select(q => q.ID)
                          .FirstOrDefaultAsync(cancellationToken);
                    if (!string.IsNullOrWhiteSpace(preisVonpreisId))
                    {
                        price.VonArt = (int)request.Dependancytype.Value;
                        price.PreisVonPreisSchlID = preisVonpreisId;
                        price.VonPreisEbene = 1;
                        // Unlike create, the dependency currency comes from the stored price's own
                        // currency.
                        price.PreisVonWaehrID = price.WaehrID;
                    }
                }
                #endregion entity zuweisung

                await _Context.SaveChangesAsync(cancellationToken);

                await _PackPreis.BerechneabhaengigkeitenAsync(_Context, price.ID, 1, 1);

                return price.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a single price of the current company. No dependency recalculation runs
        /// afterwards.
        /// </summary>
        public async Task<bool> Handle(ArticlePriceDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            Guard.Against.NullOrWhiteSpace(companyId, "companyId");

            var price = await _Context.Preise
                .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(price, "Price");

            try
            {
                // Remove only marks the entity. The row is deleted when SaveChangesAsync succeeds,
                // and true is returned only after that.
                _Context.Preise.Remove(price);
                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message);
            }
        }

    }
}
