/*
 * Three MediatR request messages for adding, partially updating and deleting part list detail
 * entries; the add and update requests return a string and the delete request returns a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.PartList;

public class PartListDetailPostCommand : IRequest<string>
{
    public string? PartListId { get; set; }
    public string? ArticleCode { get; set; }
    public int Position { get; set; }
    public decimal Quantity { get; set; }
    public string? UnitOfMeasure { get; set; }
    public decimal? ConversionFactorQuantity { get; set; }
}

public class PartListDetailPatchCommand : IRequest<string>
{
    public string? Id { get; set; }
    /// <summary>
    /// Unlike Quantity in the add request, this is nullable, so the update request can leave it
    /// unset.
    /// </summary>
    public decimal? Quantity { get; set; }
    public decimal? ConversionFactorQuantity { get; set; }
}

public class PartListDetailDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
