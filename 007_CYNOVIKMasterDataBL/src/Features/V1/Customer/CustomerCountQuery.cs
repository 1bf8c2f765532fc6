/*
 * Asks through MediatR for a long count using the shared customer filters.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

public class CustomerCountQuery : CustomerBaseQuery, IRequest<long>;
