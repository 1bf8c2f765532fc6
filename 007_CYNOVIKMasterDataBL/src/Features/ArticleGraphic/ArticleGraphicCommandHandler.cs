/*
 * Adds and removes links between an article and a graphic under a graphic definition, scoped to
 * the current user's company. Posting checks the three ids, confirms the article belongs to the
 * company, inserts a link row and returns its id. Deleting removes one link of the company by id.
 * It then reports whether any link row still references the graphic, so the caller knows whether
 * the graphic itself may go. Exceptions inside either try block are rethrown as
 * InvalidOperationException carrying only the original message.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.ArticleGraphic;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.ArticleGraphic
{
    public class ArticleGraphicCommandHandler :
          IRequestHandler<ArticleGraphicPostCommand, string>
          , IRequestHandler<ArticleGraphicDeleteCommand, ArticleGraphicDeleteResult>
    {
        private readonly MasterDataContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ArticleGraphicCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(ArticleGraphicPostCommand request, CancellationToken cancellationToken)
        {
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.GraphicId, nameof(request.GraphicId));
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.GraphicDefinitionId, nameof(request.GraphicDefinitionId));

            var companyId = _CurrentUserResolverService.GetCompanyID();
            // Only ID, Kode and FirmaID are projected rather than the whole entity. The company
            // filter makes an article of another company count as not found.
            var q = await _Context.Artikel.Where(q => q.ID == request.ArticleId && q.FirmaID == companyId)
                .Select(q => new { q.ID, q.Kode, q.FirmaID }).FirstOrDefaultAsync(cancellationToken);
            if (q == null)
            {
                throw new InvalidOperationException($"Article not found!");
            }
            try
            {
                var m = new ArtikelGrafikenDb();
                // The company id comes from the stored article row, which equals companyId because
                // of the filter above.
                m.FirmaID = q.FirmaID;
                m.ArtID = request.ArticleId;
                m.GrafDefID = request.GraphicDefinitionId;
                m.GrafikID = request.GraphicId;
                _Context.ArtikelGrafiken.Add(m);
                await _Context.SaveChangesAsync(cancellationToken);
                // ID is read after SaveChangesAsync, so the returned id is the value the entity
                // holds once it is saved.
                return m.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ex.Message);
            }

        }

        public async Task<ArticleGraphicDeleteResult> Handle(ArticleGraphicDeleteCommand request, CancellationToken cancellationToken)
        {
            try
            {
                var companyId = _CurrentUserResolverService.GetCompanyID();
                var q = await _Context.ArtikelGrafiken.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
                if (q == null)
                {
                    // This throw is inside the try, so the catch below wraps it in a new
                    // InvalidOperationException with the same message.
                    throw new InvalidOperationException($"Article grafic not found!");
                }
                // GrafikID is captured before the row is removed, because q is gone after the
                // save.
                var m = new ArticleGraphicDeleteResult() { Deleted= false, GraphicIdToDelete= q.GrafikID };
                _Context.ArtikelGrafiken.Remove(q);
                await _Context.SaveChangesAsync(cancellationToken);
                m.Deleted = true;
                // The count runs after the save, so the removed row no longer counts. It has no
                // company filter, so links from any company keep the graphic. For example, if two
                // articles share graphic G, deleting one link leaves one row, GraphicIdToDelete
                // becomes "" and G should stay.
                var qty = await _Context.ArtikelGrafiken.Where(q => q.GrafikID == m.GraphicIdToDelete).ToListAsync(cancellationToken);
                if (qty.Count > 0)
                {
                    m.GraphicIdToDelete = "";
                }
                return m;
            }
            catch (Exception ex) 
            {
                throw new InvalidOperationException(ex.Message);
            }
        }
    }
}
