/*
 * Font name and size; ConvertTextToHTML defaults blanks to Arial, 10pt.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public class Font
    {
        public string Name { get; set; }

        public int? Size { get; set; }
    }
}
