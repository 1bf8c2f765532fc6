/*
 * Request without parameters for the company's active currencies.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Currency;

public class CurrencyQuery : IRequest<List<CurrencyDto>>
{
}
