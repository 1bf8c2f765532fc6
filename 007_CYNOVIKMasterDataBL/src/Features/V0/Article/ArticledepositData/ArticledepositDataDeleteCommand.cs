/*
 * Requests removal of a deposit data entry by ID, answering with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData
{
    public class ArticledepositDataDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
