/*
 * Request shapes for paging and text search. Unless set, Skip is 0 and Take is 100, so the first
 * hundred entries are requested.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Common.Requests
{
    public class SkipTakeRequest : ISkipTakeRequest
    {
        public int Skip { get; set; } = 0;
        public int Take { get; set; } = 100;
    }

    public class SearchTextRequest : ISearchTextRequest
    {
        public string? SearchText { get; set; }
    }

    public class SearchTextWithSkipTakeRequest : ISkipTakeRequest, ISearchTextRequest
    {
        public string? SearchText { get; set; }

        public int Skip { get; set; } = 0;
        public int Take { get; set; } = 100;
    }
}
