/*
 * Key and localized description of one payment type, filled by PaymentTypesQueryHandler.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Expenses.Types;

public class PaymentTypesDto
{
    public string Id { get; set; }

    public string Description { get; set; }
}
