/*
 * An update request: the shared serial number fields plus the Id of the record to change.
 */
namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
  public class SerialnumberPatchCommand : SerialnumberCommand
  {
    public string? Id { get; set; }
  }
}
