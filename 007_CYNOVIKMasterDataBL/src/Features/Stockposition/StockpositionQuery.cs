/*
 * Declares the row type returned for stock position quantity requests and the MediatR request that
 * yields a list of them; the request class is partial, so further members can come from other
 * declarations.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Models.Stockposition;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Stockposition
{
    public class StockpositionQuantityDto
    {
        public StockpositionDto? Stockposition { get; set; }
        public string ArticleId { get; set; } = null!;
        public string? SerialnumberId { get; set; }
        public double Quantity { get; set; }
    }

    public partial class StockpositionQuantityQuery : IRequest<List<StockpositionQuantityDto>>
    {
    }
}
