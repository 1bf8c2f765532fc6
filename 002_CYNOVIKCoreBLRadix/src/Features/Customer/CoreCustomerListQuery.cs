/*
 * Derives a Core customer list request from CustomerListQuery, so MediatR routes it to
 * CoreCustomersQueryHandler.
 */
using CYNOVIK.MasterData.BL.Features.V1.Customer;

namespace CYNOVIK.Core.BL.Radix.Features.Customer
{
    public class CoreCustomerListQuery : CustomerListQuery
    {
        public CoreCustomerListQuery() { }
    }
}
