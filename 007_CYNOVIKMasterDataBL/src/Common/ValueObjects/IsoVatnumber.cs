/*
 * VAT number together with its ISO code; both are required.
 */
namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class IsoVatnumber
    {
        public string Isocode { get; set; } = null!;
        public string VatNumber { get; set; } = null!;
    }
}
