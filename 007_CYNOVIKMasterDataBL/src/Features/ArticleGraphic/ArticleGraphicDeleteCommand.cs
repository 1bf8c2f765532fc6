using MediatR;

using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;


using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Features.ArticleGraphic
{
    /// <summary>
    /// GraphikArtikelDb
    /// </summary>
    public class ArticleGraphicDeleteCommand : IRequest<ArticleGraphicDeleteResult>
    {
        /// <summary>
        /// This is the link record's own id, not the article id or the graphic id.
        /// </summary>
        public string? Id { get; set; }  // USE THE ID OF THE ARTICLE-GRAPHIC RECORD TO BE DELETED
    }


    public class ArticleGraphicDeleteResult
    {
        public bool Deleted { get; set; }
        /// <summary>
        /// Graphic id the caller may still need to remove after the link is gone.
        /// </summary>
        public string? GraphicIdToDelete { get; set; }
    }
}
