/*
 * Filters for listing note groups; the handler lets a set Id replace Ids.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Note;

public class NotegroupQuery : IRequest<List<NotegroupDto>>
{
    public string? Id { get; set; }

    public List<string>? Ids { get; set; }

    public string? Code { get; set; }
}
