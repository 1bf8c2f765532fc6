/*
 * Defines the request shapes for attaching a graphic to an article, which returns a string, and
 * for deleting by Id, whose result holds a Deleted flag and a graphic ID.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.ArticleGraphic;

public class ArticleGraphicPostCommand : IRequest<string>
{
    public string? ArticleId { get; set; }
    public string? GraphicDefinitionId { get; set; }
    public string? GraphicId { get; set; }
}

public class ArticleGraphicDeleteCommand : IRequest<ArticleGraphicDeleteResult>
{
    public string? Id { get; set; }
}

public class ArticleGraphicDeleteResult
{
    public bool Deleted { get; set; }
    public string? GraphicIdToDelete { get; set; }
}
