/*
 * Uses the shared filters and expects a list of IdCodeDescription entries back.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

public class CustomerListQuery : CustomerBaseQuery, IRequest<List<IdCodeDescription>>;
