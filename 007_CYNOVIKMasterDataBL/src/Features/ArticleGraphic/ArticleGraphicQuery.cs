/*
 * Lists the graphic links of one article as DTOs, optionally narrowed to one graphic definition.
 * It reads through the read-only context. Unlike the command handler, it filters by article id
 * alone, not by company.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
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
    public class ArticleGraphicDto
    {
        public string Id { get; set; }
        public string ArticleId { get; set; }
        public string GraphicId { get; set; }
        public string GraphicDefinitionId { get; set; }
    }

    public class ArticleGraphicQuery : IRequest<List<ArticleGraphicDto>>
    {
        public string ArticleId { get; set; }
        public string GraphicDefinitionId { get; set; }
    }

    public class ArticleGraphicQueryHandler :
          IRequestHandler<ArticleGraphicQuery, List<ArticleGraphicDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ArticleGraphicQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<ArticleGraphicDto>> Handle(ArticleGraphicQuery request, CancellationToken cancellationToken)
        {
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
          

            // This builds an IQueryable. The optional filter is added to it, and the whole query
            // runs once at ToListAsync.
            var q = _Context.ArtikelGrafiken.Where(q=> q.ArtID == request.ArticleId);
            // A null or empty definition id returns links of every definition. A whitespace-only
            // id is not empty, so it becomes a filter and most likely matches nothing.
            if(!string.IsNullOrEmpty(request.GraphicDefinitionId))
            {
                q = q.Where(q => q.GrafDefID == request.GraphicDefinitionId);
            }    
            // The projection is translated into the query itself, and the result is an empty list
            // when no rows match.
            return await q.Select(q => new ArticleGraphicDto() { Id=q.ID, ArticleId = q.ArtID, GraphicId=q.GrafikID,GraphicDefinitionId=q.GrafDefID}).ToListAsync(cancellationToken);

        }
    }
}
