/*
 * A customer reference attached to an expense: its id and address name.
 */
namespace CYNOVIK.MasterData.BL.Features.Expenses;

public class ExpensesCustomerDto
{
    public string Id { get; set; }
    public string Description { get; set; }
}
