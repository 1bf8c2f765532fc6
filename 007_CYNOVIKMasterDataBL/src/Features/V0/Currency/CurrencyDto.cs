/*
 * One active currency row; DefaultCurrency marks the id matched by the currency handler.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Currency;

public class CurrencyDto
{
    public string? Id { get; set; }
    public string? Description { get; set; }
    public bool DefaultCurrency { get; set; }
    public string? Symbol { get; set; }
}
