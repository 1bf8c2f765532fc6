/*
 * Generates a new serial number for one article. It loads the article's serial settings, then
 * rejects articles that do not exist or whose serial numbering is not switched on. Only the
 * per-article and global automatic modes call the serial-number package, passing the company id,
 * user id and an empty series. An error message from the package is thrown, and a non-blank id is
 * returned. Every other outcome ends in a "No serialnumber" exception.
 */
using Ardalis.GuardClauses;
using JalraRo.BL.Base;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    #region Query

    public class SerialnumberNewNumberQuery : IRequest<string>
    {
        public string ArticleId { get; set; }
    }

    public class SerialnumberNewNumberQueryHandler : IRequestHandler<SerialnumberNewNumberQuery, string>
    {
        private readonly ArticleContext _Context;
        private readonly IPackSeriennummern _PackSeriennummern;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SerialnumberNewNumberQueryHandler(
              ArticleContext context,
              IPackSeriennummern packSeriennummern,
              ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
            _PackSeriennummern = packSeriennummern;
        }

        public async Task<string> Handle(SerialnumberNewNumberQuery request, CancellationToken cancellationToken)
        {
            // Company and user ids are needed only by the package call that creates the number.
            var coId = this._CurrentUserResolverService.GetCompanyID();
            var userId = this._CurrentUserResolverService.GetUserID();
            Guard.Against.NullOrWhiteSpace(request.ArticleId, message: null);
            //Check Article
            var checkArticle = await this._Context.Artikel
                .Where(q => q.ID == request.ArticleId)
                .Select(q => new
                {
                    q.ID,
                    q.Kode,
                    IsSerialnumberActive = q.Seriennummer == true,
                    IsSerialnumberOnlyForHistory = q.SNHistory,
                    CreateSerialnumber = (CreateSntype)q.SNAutomatisch,
                })
                .FirstOrDefaultAsync(cancellationToken);

            // Throws when no article matches the id; the projection counts serial numbering as
            // active only when its flag equals true.
            Guard.Against.Null(checkArticle, "Article", "Article not found!");

            if (!checkArticle.IsSerialnumberActive)
            {
                // The article code is trimmed so the message shows it without padding.
                throw new InvalidOperationException($"Serialnumber for article {checkArticle.Kode.Trim()} not active!");
            }

            // Any other creation mode skips generation and falls through to the final exception.
            if (checkArticle.CreateSerialnumber == CreateSntype.AutomaticallyPerArticle ||
                checkArticle.CreateSerialnumber == CreateSntype.AutomaticallyGlobal)
            {
                var serie = string.Empty;

                var (newSeriennummernId, ErrorMessage) = await _PackSeriennummern.GetnewseriennummerAsync(this._Context, coId, request.ArticleId, userId, serie);

                // The error is checked first, so a reply carrying both an error and an id still
                // throws.
                if (!string.IsNullOrWhiteSpace(ErrorMessage))
                {
                    throw new InvalidOperationException(ErrorMessage);
                }
                else if (!string.IsNullOrWhiteSpace(newSeriennummernId))
                {
                    return newSeriennummernId;
                }
            }

            // Reached for non-automatic modes, or when the package returned neither an error nor
            // an id.
            throw new InvalidOperationException("No serialnumber");
        }
    }

    #endregion Query
}
