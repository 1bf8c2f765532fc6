/*
 * Lets the service app use the master data planning time commands. A post or patch copies its
 * fields into the matching master data command and sends it through MediatR. The id it gets back
 * is then queried again, and the result is returned as a PlanningTimeDto. A delete passes on only
 * the id and returns the master command's bool unchanged. The handler keeps no state besides the
 * mediator, so each Send only works if the master data handlers are registered in the same MediatR
 * container.
 */
using CYNOVIK.MasterData.BL.Features.V1.Employee.Time;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Features.Employee
{
    /// <summary>
    /// Plans a time slot for an employee on a ticket or activity; answers with the planned time.
    /// </summary>
    public class SMPlanningTimePostCommand : IRequest<PlanningTimeDto>
    {
        public string TicketId { get; set; }
        public string ActivityId { get; set; }
        public string EmployeeId { get; set; }
        public DateTime Date { get; set; }
        public double From { get; set; }
        public double Until { get; set; }
    }

    /// <summary>
    /// Changes a planned time slot; only the values given are changed.
    /// </summary>
    public class SMPlanningTimePatchCommand : IRequest<PlanningTimeDto>
    {
        public string Id { get; set; }
        public string EmployeeId { get; set; }
        public DateTime? Date { get; set; }
        public double? From { get; set; }
        public double? Until { get; set; }
    }

    public class SMPlanningTimeDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// Hands the commands to the master data planning commands and reads the written planning
    /// time back.
    /// </summary>
    public class SMPlanningTimeCommandHandler :
        IRequestHandler<SMPlanningTimePostCommand, PlanningTimeDto>,
        IRequestHandler<SMPlanningTimePatchCommand, PlanningTimeDto>,
        IRequestHandler<SMPlanningTimeDeleteCommand, bool>
    {
        private readonly IMediator _mediator;

        public SMPlanningTimeCommandHandler(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<PlanningTimeDto> Handle(SMPlanningTimePostCommand request, CancellationToken cancellationToken)
        {
            // The master post command returns the new entry's id, not the entry. That is why Read
            // has to query the entry after the write.
            var id = await _mediator.Send(new PlanningTimePostCommand
            {
                TicketId = request.TicketId,
                ActivityId = request.ActivityId,
                EmployeeId = request.EmployeeId,
                Date = request.Date,
                From = request.From,
                Until = request.Until
            }, cancellationToken);

            return await Read(id, cancellationToken);
        }

        public async Task<PlanningTimeDto> Handle(SMPlanningTimePatchCommand request, CancellationToken cancellationToken)
        {
            // The nullable Date, From and Until are passed on as they are, null included. A value
            // left unset here is therefore also unset in the master patch command.
            var id = await _mediator.Send(new PlanningTimePatchCommand
            {
                Id = request.Id,
                EmployeeId = request.EmployeeId,
                Date = request.Date,
                From = request.From,
                Until = request.Until
            }, cancellationToken);

            return await Read(id, cancellationToken);
        }

        public async Task<bool> Handle(SMPlanningTimeDeleteCommand request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new PlanningTimeDeleteCommand { Id = request.Id }, cancellationToken);
        }

        /// <summary>
        /// Looks up the entry by id and takes the first match. A null result or an empty list gives
        /// null to the caller, so a write whose entry the query can't find ends as a null answer
        /// rather than an exception.
        /// </summary>
        private async Task<PlanningTimeDto> Read(string id, CancellationToken cancellationToken)
        {
            var planningTimes = await _mediator.Send(new PlanningTimeQuery { Id = id }, cancellationToken);
            return planningTimes?.FirstOrDefault();
        }
    }
}
