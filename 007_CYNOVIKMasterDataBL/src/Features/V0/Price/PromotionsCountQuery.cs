using CYNOVIK.MasterData.BL.Common.Requests;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    /// <summary>
    /// Query to retrieve the count of promotions matching the specified search text.
    /// </summary>
    public class PromotionsCountQuery : SearchTextRequest, IRequest<long>
    {
    }
}
