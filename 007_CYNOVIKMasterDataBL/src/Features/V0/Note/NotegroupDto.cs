/*
 * Shape of one note group as returned by the note group query.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Note;

public class NotegroupDto
{
    public string Id { get; set; } = null!;
    public string Code { get; set; } = null!;
    public string? Description { get; set; }
}
