/*
 * MediatR query for document states; blank Id or Code applies no filter.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DocumentState
{
    public class DocumentStateQuery : IRequest<List<DocumentStateDto>>
    {
        public string Id { get; set; }
        public string Code { get; set; }
    }
}
