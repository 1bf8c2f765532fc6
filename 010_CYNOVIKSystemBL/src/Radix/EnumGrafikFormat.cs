namespace CYNOVIK.System.BL.Radix
{
    /// <summary>
    /// Format of a graphic in GRAFIKEN.GrafikFormat (GrafikenDb.Format), set from the file
    /// extension when a graphic is posted: .jpg/.jpeg, .bmp, anything else PNG.
    /// </summary>
    public enum EnumGrafikFormat
    {
        JPG = 0,
        BMP = 1,
        PNG = 2
    }
}
