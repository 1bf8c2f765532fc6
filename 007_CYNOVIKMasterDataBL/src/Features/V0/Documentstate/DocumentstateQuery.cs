/*
 * MediatR request answered with a list of DocumentstateDto, carrying optional identifier and code.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Documentstate;

public class DocumentstateQuery : IRequest<List<DocumentstateDto>>
{
    public string? Id { get; set; }
    public string? Code { get; set; }
}
