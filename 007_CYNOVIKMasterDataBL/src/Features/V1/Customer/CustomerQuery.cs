/*
 * Uses the shared filters and expects full CustomerDto records back in a list.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

public class CustomerQuery : CustomerBaseQuery, IRequest<List<CustomerDto>>;
