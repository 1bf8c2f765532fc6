using CYNOVIK.MasterData.BL.Features.V0.Vat;

namespace CYNOVIK.MasterData.BL.Common.Dtos;

/// <summary>
/// One VAT line of a sales document: the VAT code with the taxable amount, the VAT on it and the
/// two together.
/// </summary>
public class TaxSalesDto
{
    public VatDto Vat { get; set; }

    public decimal Amount { get; set; }

    public decimal AmountVat { get; set; }

    public decimal AmountVatIncluded { get; set; }
}
