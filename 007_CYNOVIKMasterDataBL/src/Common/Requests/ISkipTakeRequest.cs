/*
 * Contract for requests that expose settable Skip and Take counts, in the style of LINQ paging.
 */
namespace CYNOVIK.MasterData.BL.Common.Requests;

public interface ISkipTakeRequest
{
    int Skip { get; set; }

    int Take { get; set; }
}
