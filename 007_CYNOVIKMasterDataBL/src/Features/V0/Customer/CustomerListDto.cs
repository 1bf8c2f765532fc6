/*
 * Carries one customer's id and display text for list results.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Customer
{
    public class CustomerListDto
    {
        public string Id { get; set; }
        public string Description { get; set; }
    }
}
