/*
 * MediatR request carrying a planning-time id and an activity id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Exchange;

public class ExchangeRadixCreateUpdateAppointmentCommand : IRequest<bool>
{
    public string PlanningTimeId { get; set; }
    public string ActivityId { get; set; }
}
