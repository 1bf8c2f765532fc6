/*
 * Four string values returned as the response of InfoboxPostCommand.
 */
namespace CYNOVIK.System.BL.Features.Infobox;

public class InfoboxfileResult
{
    public string Id { get; set; }
    public string Txdokid { get; set; }
    public string Filename { get; set; }
    public string Extension { get; set; }
}
