/*
 * A MediatR request without parameters, answered by its handler with a boolean.
 */
using CYNOVIK.MasterData.BL.Common;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Exchange;

public class ExchangeRadixValidSettingsQuery : IRequest<bool>
{
}
