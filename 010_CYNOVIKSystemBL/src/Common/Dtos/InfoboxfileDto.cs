using System;

namespace CYNOVIK.System.BL.Common.Dtos
{
    /// <summary>
    /// A file attached to an infobox entry, without its content. Txdokid links it to the owning
    /// document, and External tells whether the data lies in the external service instead of the
    /// database.
    /// </summary>
    public class InfoboxfileDto
    {
        public string Id { get; set; }
        public string Txdokid { get; set; }
        public string CreateUserId { get; set; }
        public string Filename { get; set; }
        public string Extension { get; set; }
        public DateTime? Date { get; set; }
        public bool? External { get; set; }
        public int FolderNumber { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Size in kilobytes, kept as a decimal so fractions are possible.
        /// </summary>
        public decimal SizeKB { get; set; }
        public byte[] ThumbImageAsPNG { get; set; }
        /// <summary>
        /// Gibt an ob beim Vorschaubild ein Fehler aufgetreten ist
        /// </summary>
        public bool ThumbImageAsPNGError { get; set; }
        /// <summary>
        /// True wenn der CurrentUser der Ersteller vom Anhang ist oder wenn der angemeldete User sämtliche Infoboxrechte besitzt.
        /// </summary>
        public bool CanDelete { get; set; }
        public string Note { get; set; }
    }
}
