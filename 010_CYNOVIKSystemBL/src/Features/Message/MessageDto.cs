/*
 * Message timestamp, plain and HTML text, and read flag, as returned by MessagesQueryHandler.
 */
namespace CYNOVIK.System.BL.Features.Message;

public class MessageDto
{

    public DateTime? DateTime { get; set; }

    public string Description { get; set; }
    
    public string DescriptionHtml { get; set; }

   
    public bool Read { get; set; }
}
