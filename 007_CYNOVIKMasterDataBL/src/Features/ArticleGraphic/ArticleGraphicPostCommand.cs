/*
 * Holds the article, graphic definition and graphic ids for a MediatR request whose handler
 * returns a string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.ArticleGraphic
{
    public class ArticleGraphicPostCommand : IRequest<string>
    {
        public string? ArticleId { get; set; }
        public string? GraphicDefinitionId { get; set; }
        public string? GraphicId { get; set; }


    }
}
