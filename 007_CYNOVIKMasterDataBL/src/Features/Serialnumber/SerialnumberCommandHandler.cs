/*
 * Handles MediatR commands that create and update serial number records for articles, scoped to
 * the current user's company. The create path checks the article through the read-only context and
 * may generate a number through the serial number package. It then creates the record there and
 * loads it from the writable context. Both paths end in SetSerialnumberData, which copies only the
 * fields the request supplies, followed by SaveChangesAsync. Any failure inside those steps is
 * rethrown as an InvalidOperationException that joins the message and the inner message.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
    public class SerialnumberCommandHandler : 
        IRequestHandler<SerialnumberPostCommand, string>,
        IRequestHandler<SerialnumberPatchCommand, string>
    {
        /// <summary>
        /// _Context is the tracked context whose changes get saved; _ContextReadOnly is used only
        /// for the article lookup in the create path.
        /// </summary>
        private         readonly ArticleContext          _Context;
        private         readonly ArticleContextReadOnly _ContextReadOnly;
        private         readonly ICurrentUserResolverService _CurrentUserResolverService;
        private         readonly IPackSeriennummern _PackSeriennummern;

        public SerialnumberCommandHandler(ArticleContext context, ArticleContextReadOnly contextReadOnly, IPackSeriennummern packSeriennummern, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
            _PackSeriennummern = packSeriennummern;
        }

        public async Task<string> Handle(SerialnumberPostCommand request, CancellationToken cancellationToken)
        {
            var   companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.ArticleId);

            var     art = _ContextReadOnly.Artikel.Where(q => q.ID == request.ArticleId);
            // Projects only the columns needed here; any Seriennummer value other than true counts
            // as inactive and stops the request at the check below.
            var article = await art.Select(q => new { q.ID, q.Kode, IsSerialnumberActive = q.Seriennummer == true, IsSerialnumberOnlyForHistory = q.SNHistory, CreateSerialnumber = (Common.Enums.CreateSntype)q.SNAutomatisch }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(article, "Article", "Article not found!");
            if (article.IsSerialnumberActive == false)
            {
                throw new InvalidOperationException("Serialnumber for article " + article.Kode.Trim() + " not active!");
            }

            // A number is generated only when the caller left it blank and the article's setting
            // is one of the two automatic kinds; a number supplied by the caller is always kept.
            if (String.IsNullOrWhiteSpace(request.Number) && (article.CreateSerialnumber == Common.Enums.CreateSntype.AutomaticallyPerArticle || article.CreateSerialnumber == Common.Enums.CreateSntype.AutomaticallyGlobal)) 
            {
                var message = "";
                var result = await _PackSeriennummern.GetnewseriennummerAsync(_Context, companyId, request.ArticleId, userId, message);
                // If generation yields a blank value, Number stays blank and the guard below
                // throws an ArgumentException.
                if (String.IsNullOrWhiteSpace(result.Item1) == false)
                {
                    request.Number = result.Item1;
                }
            }

            Guard.Against.NullOrWhiteSpace(request.Number);

            try
            {
                // The number is uppercased before creation, so "ab12" is stored as "AB12"; a blank
                // returned id counts as failure.
                var serialnumberId = await _PackSeriennummern.Createseriennummer2Async(_Context, companyId, request.Number.ToUpper(), request.ArticleId, DateTime.Today);
                if (String.IsNullOrWhiteSpace(serialnumberId) == true) 
                {
                    throw new InvalidOperationException("Serialnumber not created!");
                }

                // Loading through the writable context makes the record tracked, so the field
                // changes SetSerialnumberData applies are persisted by SaveChangesAsync.
                var serialnumber = await _Context.Seriennummern.Where(q => q.ID == serialnumberId).FirstOrDefaultAsync(cancellationToken);
                SetSerialnumberData(request, serialnumber);

                await _Context.SaveChangesAsync(cancellationToken);
                return serialnumber.ID;
            }
            catch (Exception ex)
            {
                // This also catches the not-created exception thrown above, so callers see it as
                // "Error: Serialnumber not created! - Detail:".
                throw new InvalidOperationException("Error: " + ex.Message + " - Detail:" + ex.InnerException?.Message);
            };
        }

        public async Task<string> Handle(SerialnumberPatchCommand request, CancellationToken cancellationToken)
        {
            var   companyId = _CurrentUserResolverService.GetCompanyID();
            var languageCode = _CurrentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            // Loaded from the tracked context, so the edits below are written by SaveChangesAsync;
            // an unknown Id fails the guard before anything is changed.
            var serialnumber = await _Context.Seriennummern.Where(q => q.ID == request.Id).FirstOrDefaultAsync();
            Guard.Against.Null(serialnumber, nameof(serialnumber), "Serialnumber not found!");

            try
            {
                SetSerialnumberData(request, serialnumber);

                await _Context.SaveChangesAsync(cancellationToken);
                return serialnumber.ID;;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Error: " + ex.Message + " - Detail:" + ex.InnerException?.Message);
            };
        }

        /// <summary>
        /// A null request property leaves the stored value untouched, so no field can be cleared to
        /// null through this method. Active is stored inverted, e.g. Active = true sets Inaktiv =
        /// false.
        /// </summary>
        private static void SetSerialnumberData(SerialnumberCommand request, SeriennummernDb seriennummer) 
        {
            if (request.NumberManufactor != null)
            {
                seriennummer.HerstellerSeriennummer = request.NumberManufactor;
            }

            if (request.CustomerId != null)
            {
                seriennummer.KunID = request.CustomerId;
            }

            if (request.CustomerShippingAddressId != null)
            {
                seriennummer.KZusAdrID = request.CustomerShippingAddressId;
            }

            if (request.ContactId != null)
            {
                seriennummer.KontaktID = request.ContactId;
            }

            if (request.Note != null)
            {
                seriennummer.Bemerkung = request.Note;
            }

            if (request.Active != null)
            {
                seriennummer.Inaktiv = !(bool)request.Active;
            }

            if (request.Blocked != null)
            {
                seriennummer.Gesperrt = (DateTime?)(request.Blocked);
            }

        }
    }

}
