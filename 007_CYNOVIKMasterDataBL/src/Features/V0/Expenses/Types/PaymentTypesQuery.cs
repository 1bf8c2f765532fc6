/*
 * Parameterless MediatR request that PaymentTypesQueryHandler answers with the current company's
 * payment types.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses.Types;

public class PaymentTypesQuery : IRequest<List<PaymentTypesDto>>
{
}
