namespace CYNOVIK.MasterData.BL.Features.V0.Vat
{
    /// <summary>
    /// One VAT code (MwStKodes) with its description in the user's language and where it may be
    /// used.
    /// </summary>
    public class VatDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public double Percent { get; set; }
        public string Natura { get; set; }
        public bool CodeAdmissibleForSales { get; set; }
        public bool CodeAdmissibleForPurchase { get; set; }
        public bool CodeAdmissibleForDailyIncomes { get; set; }
        public string CashGroup { get; set; }
    }
}
