/*
 * Extends the infobox file DTO with a document type, an optional origin, an external file id and
 * the raw file bytes.
 */
namespace CYNOVIK.System.BL.Common.Dtos
{
    public class InfoboxfileWithDataDto : InfoboxfileDto
    {
        public int Doctype { get; set; }
        public int? Origin { get; set; }
        public string ExternalFileId { get; set; }
        public byte[] Data { get; set; }
    }
}
