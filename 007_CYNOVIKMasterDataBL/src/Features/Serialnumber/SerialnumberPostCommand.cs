/*
 * A create request: the shared fields plus the serial number itself and its article Id.
 */
namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
  public class SerialnumberPostCommand : SerialnumberCommand
  {
    public string? Number { get; set; }
    public string? ArticleId { get; set; }
  }
}
