/*
 * Search text and paging request that PromotionsQueryHandler answers with a short promotion list.
 */
using CYNOVIK.MasterData.BL.Common.Requests;
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    public class SearchTextsListQuery : SearchTextWithSkipTakeRequest, IRequest<List<PromotionListDto>>
    {
    }
}
