/*
 * Patch request for one article unit, where a null NetWeight leaves the weight unchanged.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticleMeasurementUnit;

public class ArticleMeasurementUnitPatchCommand : IRequest<string>
{
    public string? ArticleId { get; set; }
    public string? UnitId { get; set; }
    public double? NetWeight { get; set; }
}
