/*
 * Contract for requests that carry a settable search text string.
 */
namespace CYNOVIK.MasterData.BL.Common.Requests;

public interface ISearchTextRequest
{
    string SearchText { get; set; }

}
