/*
 * Reads the detail rows of one serial number from a read-only service-management context and turns
 * them into DTOs, keeping only rows whose article type is Article or Deposit. A second query
 * against a view context fetches article names in the current user's language for the distinct
 * article ids found. Each row's description is then replaced by that name when it is not blank.
 * The request id is guarded before either query runs, so a blank id throws without touching the
 * database.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    #region res

    /// <summary>
    /// One detail row; Description starts as the article's trimmed search text and may later be
    /// replaced by the localized article name.
    /// </summary>
    public class SerialnumberDetailDto
    {
        #region psrialnumberdetail

        public string Id { get; set; }

        public string ArticleId { get; set; }

        public string Article { get; set; }

        public string Model { get; set; }

        public string Serialnumber { get; set; }

        public string Description { get; set; }

        public double Quantity { get; set; }

        public DateTime InstallationDate { get; set; }

        #endregion psrialnumberdetail
    }

    #endregion res

    #region query

    public class SerialnumberDetailQuery : IRequest<List<SerialnumberDetailDto>>
    {
        public string SerialnumberId { get; set; }
    }

    public class SerialnumberDetailQueryHandler : IRequestHandler<SerialnumberDetailQuery, List<SerialnumberDetailDto>>
    {
        /// <summary>
        /// Source of the serial-number detail rows, each with optional article and serial-number
        /// navigations.
        /// </summary>
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        /// <summary>
        /// Source of the per-language article names used to overwrite descriptions.
        /// </summary>
        private readonly ViewContext _ViewContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SerialnumberDetailQueryHandler(
              ServicemanagementContextReadOnly contextReadOnly,
              ViewContext viewContext,
              ICurrentUserResolverService currentUserResolverService)
        {
            this._ContextReadOnly = contextReadOnly;
            this._ViewContext = viewContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<SerialnumberDetailDto>> Handle(SerialnumberDetailQuery request, CancellationToken cancellationToken)
        {
            var userLanguage = _CurrentUserResolverService.GetUserLanguage();
            // Language id that selects which localized article name the second query returns.
            var sprId = CommonHelper.GetRadixSprId(userLanguage);
            Guard.Against.NullOrWhiteSpace(request.SerialnumberId, message: null);
            // Rows of any other article type in the detail set are left out of the result.
            var articleTypes = new List<int>() { (int)Articletype.Article, (int)Articletype.Deposit };
            // Each navigation is null-checked, so a row without an article gets null Article,
            // Model and Description, and a row without a serial record gets a null Serialnumber.
            var response = await this._ContextReadOnly.SeriennummernDetail
                            .Where(q => q.Snid == request.SerialnumberId &&
                                        articleTypes.Contains(q.ArtikelTyp))
                            .Select(q => new SerialnumberDetailDto
                            {
                                Id = q.ID,
                                ArticleId = q.ArtID,
                                Article = q.Artikel != null ? q.Artikel.Kode.Trim() : null,
                                Model = q.Artikel != null ? q.Artikel.Modell.Trim() : null,
                                Description = q.Artikel != null ? q.Artikel.SuchText.Trim() : null,
                                Serialnumber = q.Seriennummern != null ? q.Seriennummern.Seriennummer : null,
                                Quantity = q.Menge,
                                InstallationDate = q.EinbauDatum
                            })
                            .ToListAsync(cancellationToken);

            var artIds = response.Select(q => q.ArticleId).Distinct().ToList();
            // Distinct on the id-name pair only removes exact duplicates; if one article has two
            // different names in the same language, the loop below takes whichever comes first.
            var texts = await this._ViewContext.ViewArtikel
                                    .Where(q => q.Sprid == sprId && artIds.Contains(q.Artid))
                                    .Select(q => new { q.Artid, q.Artbezeichnungnohtml })
                                    .Distinct()
                                    .ToListAsync(cancellationToken);

            // Rows with a blank ArticleId cannot match a name and keep their search-text
            // description.
            foreach (var item in response.Where(q => !string.IsNullOrWhiteSpace(q.ArticleId)))
            {
                var newText = texts.Where(q => q.Artid == item.ArticleId).Select(q => q.Artbezeichnungnohtml).FirstOrDefault();
                // A blank name never overwrites; for example an empty localized name leaves the
                // trimmed search text in place.
                if (!string.IsNullOrWhiteSpace(newText))
                {
                    item.Description = newText;
                }
            }

            return response;
        }
    }

    #endregion query
}
