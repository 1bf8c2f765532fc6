/*
 * Result of a Mod770 import: both ids, its state and an optional note.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Mod770;
public class ImportMod770Response
{
    public string? Importmod770Id { get; set; }
    public string? Mod770Id { get; set; }
    public ImportMod770State State { get; set; }
    public string? Note { get; set; }
}
