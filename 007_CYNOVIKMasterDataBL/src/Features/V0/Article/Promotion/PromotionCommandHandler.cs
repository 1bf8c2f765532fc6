/*
 * Creates, updates and deletes price promotions for the current user's company, with one MediatR
 * Handle method for each command type. Each handler reads the company ID from the current-user
 * service and limits every lookup to that company. Post resolves the price key code to its ID and
 * then inserts the promotion. Patch changes only the fields the request supplies. Delete removes
 * the row. Errors raised inside each try block are rethrown as InvalidOperationException carrying
 * the original message and inner exception text.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.Promotion
{
    public class PromotionCommandHandler : IRequestHandler<PromotionPostCommand,string>, IRequestHandler<PromotionPatchCommand,string>, IRequestHandler<PromotionDeleteCommand,bool>
    {
        private readonly ArticleContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PromotionCommandHandler(ArticleContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Inserts a promotion and returns its ID. Guard failures before the try block are thrown
        /// as they are, not wrapped.
        /// </summary>
        public async Task<string> Handle(PromotionPostCommand request, CancellationToken cancellationToken)
        {
            var companyId = this._CurrentUserResolverService.GetCompanyID();
            this._CurrentUserResolverService.GetUserLanguage();

            Guard.Against.Null(request, "request");

            Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
            Guard.Against.NullOrWhiteSpace(request.Code, "Code");
            Guard.Against.NullOrWhiteSpace(request.PriceKey, "PriceKey");

            // The stored code is trimmed, and the request key is trimmed and upper-cased before
            // they are compared. So " ab " matches a stored "AB ", but a stored lowercase code
            // never matches.
            var pricekey = await _Context.PreisSchluessel.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.PriceKey.Trim().ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            // FirstOrDefaultAsync yields null when no key matches, so this guard throws.
            Guard.Against.NullOrWhiteSpace(pricekey,"Pricekey");

            try
            {
                var promotion = new PreisAktionenDb();
                promotion.FirmaID = companyId;
                // Codes are saved trimmed and upper-case, so " x1 " is stored as "X1".
                promotion.Kode = request.Code.Trim().ToUpper();
                promotion.PreisSchlID = pricekey;

                promotion.Bezeichnung1 = request.DescriptionDe;
                promotion.Bezeichnung2 = request.DescriptionIt;
                promotion.Bezeichnung3 = request.DescriptionEn;

                // The entity is tracked from here on, so the dates set below still go into the
                // insert at SaveChangesAsync.
                this._Context.PreisAktionen.Add(promotion);

                // A null date leaves the property at the entity's default.
                if(request.ValidFrom != null)
                    promotion.DatumVon = request.ValidFrom;

                if (request.ValidUntil != null)
                    promotion.DatumBis = request.ValidUntil;


                await _Context.SaveChangesAsync(cancellationToken);
                // Returns the ID the entity holds once the save has finished.
                return promotion.ID;
            }
            catch (Exception error)
            {
                throw new InvalidOperationException($"{error.Message} - {error.InnerException}");
            }
        }

        /// <summary>
        /// Partial update: a null flag or date, or a blank string, leaves the stored value
        /// unchanged. The inherited Code is not applied here.
        /// </summary>
        public async Task<string> Handle(PromotionPatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = this._CurrentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
            Guard.Against.NullOrWhiteSpace(request.Id,"Id");

            // Scoping by company means an ID that belongs to another company fails the guard in
            // the same way as an ID that does not exist.
            var promotion = await _Context.PreisAktionen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(promotion,"Promotion");

            try
            {
                if (!string.IsNullOrWhiteSpace(request.PriceKey))
                {
                    // Uses the same trim and upper-case matching as the post handler.
                    // promotion.FirmaID equals companyId because of the lookup above.
                    var pricekey = await _Context.PreisSchluessel.Where(q => q.FirmaID == promotion.FirmaID && q.Kode.Trim() == request.PriceKey.Trim().ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.NullOrWhiteSpace(pricekey, "Pricekey");
                    promotion.PreisSchlID = pricekey;
                }

                if (request.ValidFrom != null)
                    promotion.DatumVon = request.ValidFrom;

                if (request.ValidUntil != null)
                    promotion.DatumBis = request.ValidUntil;

                if (request.Inactive != null)
                    promotion.Inaktiv = request.Inactive.Value;

                if (request.Blocked != null)
                    promotion.Gesperrt = request.Blocked.Value;


                // Because blank text is skipped, a description can be changed here but never
                // cleared.
                if (!string.IsNullOrWhiteSpace(request.DescriptionDe))
                    promotion.Bezeichnung1 = request.DescriptionDe;

                if (!string.IsNullOrWhiteSpace(request.DescriptionIt))
                    promotion.Bezeichnung2 = request.DescriptionIt;

                if (!string.IsNullOrWhiteSpace(request.DescriptionEn))
                    promotion.Bezeichnung3 = request.DescriptionEn;

                await _Context.SaveChangesAsync(cancellationToken);
                return promotion.ID;
            }
            catch (Exception error)
            {
                throw new InvalidOperationException($"{error.Message} - {error.InnerException}");
            }
        }

        /// <summary>
        /// Returns true only after the delete is saved. Failures throw instead of returning false.
        /// </summary>
        public async Task<bool> Handle(PromotionDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = this._CurrentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
            Guard.Against.NullOrWhiteSpace(request.Id,"Id");

            var promotion = await _Context.PreisAktionen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(promotion,"Promotion");

            try
            {
                _Context.PreisAktionen.Remove(promotion);
                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception error)
            {
                throw new InvalidOperationException($"{error.Message} - {error.InnerException}");
            }
        }
    }
}
