/*
 * Derives a Core customer count request from CustomerCountQuery, so MediatR routes it to
 * CoreCustomersQueryHandler.
 */
using CYNOVIK.MasterData.BL.Features.V1.Customer;

namespace CYNOVIK.Core.BL.Radix.Features.Customer
{
    public class CoreCustomerCountQuery : CustomerCountQuery
    {
        public CoreCustomerCountQuery() { }
    }
}
