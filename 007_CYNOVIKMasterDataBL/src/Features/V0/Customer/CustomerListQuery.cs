/*
 * A MediatR request with no parameters that asks for the current company's customer list.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer
{
    public class CustomerListQuery : IRequest<List<CustomerListDto>>
    {
    }
}
