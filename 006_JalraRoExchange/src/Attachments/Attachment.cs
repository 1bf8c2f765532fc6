/*
 * A plain record of a local file attachment. AttachmentManager matches it by Name and reads the
 * content from Filename.
 */
namespace JalraRo.Exchange.Attachments
{
	public class Attachment
	{
		public string Id { get; set; }
		public string ContentId { get; set; }
		public string Name { get; set; }
		public int Size { get; set; }
		public string Filename { get; set; }
	}
}
