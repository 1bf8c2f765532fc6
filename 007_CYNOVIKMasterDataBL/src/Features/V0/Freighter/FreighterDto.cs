/*
 * Freighter result row: identifier, trimmed code and address description.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Freighter;

public class FreighterDto
{
    public string? Id
    { get; set; }
    public string? Code
    { get; set; }
    public string? Description
    { get; set; }
}
