/*
 * Request for a list of notes of one type, with optional Id and FkId.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Note;

public class NoteQuery : IRequest<List<NoteDto>>
{
    public string? Id { get; set; }

    public string? FkId { get; set; }

    public NoteType Type { get; set; }
}
