/*
 * Creates a service ticket by turning the incoming request into the master-data ticket creation
 * command and sending it through MediatR. Blank values for state and activity type fall back to
 * configured defaults. The invoicing and customer-description flags come only from configuration
 * and cannot be set by the caller. The handler does no storage of its own and returns whatever the
 * master-data handler produces.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.Extensions.Options;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.MasterData.BL.Features.V0.Ticket;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    /// <summary>
    /// Fields here are all optional and are forwarded as given, except StateId and ActivityTypeId,
    /// which fall back to configured defaults when null, empty or whitespace.
    /// </summary>
    public class SMTicketPostCommand : IRequest<TicketResult>
    {
        public string? RegisterId { get; set; }

        public string? CustomerId { get; set; }

        public string? ShippingAddressId { get; set; }

        public string? ContactId { get; set; }

        public string? StateId { get; set; }

        public string? EmployeeId { get; set; }

        public string? Description { get; set; }

        public string? TechnicalDescription { get; set; }

        public string? CustomerDescription { get; set; }

        public DateTime? Documentdate { get; set; }

        public string? ActivityTypeId { get; set; }

        public string? TeamId { get; set; }

        public string? PriorityId { get; set; }

        /// <summary>
        /// Forwarded as a fresh list built with ToList. A null value stays null rather than
        /// becoming an empty list.
        /// </summary>
        public List<string>? SerialnumberIds { get; set; }
    }

    public class SMTicketCommandHandler : IRequestHandler<SMTicketPostCommand, TicketResult>
    {
        private readonly IMediator _Mediator;
        private readonly RxPlusServiceConfig _Config;

        /// <summary>
        /// The options snapshot is read once here, so every Handle call on this instance uses the
        /// configuration values of the scope the handler was created in.
        /// </summary>
        public SMTicketCommandHandler(IMediator mediator, IOptionsSnapshot<RxPlusServiceConfig> config
            , ICurrentUserResolverService currentUserResolverService)
        {
            _Mediator = mediator;
            _Config = config.Value;
        }

        public async Task<TicketResult> Handle(SMTicketPostCommand request, CancellationToken cancellationToken)
        {
            // Whitespace counts as missing. For example, StateId "  " leaves stateId at
            // StateId_TicketNew, while "S1" replaces it.
            var stateId = _Config.StateId_TicketNew;
            if (!string.IsNullOrWhiteSpace(request.StateId)) stateId = request.StateId;

            // InvoiceTypeId_NewActivity, UseActivityDescriptionForInvoicing and both
            // customer-description flags are taken only from configuration. Callers cannot
            // override them through the request.
            var newTicketId = await _Mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Ticket.TicketPostCommand
            {
                RegisterId = request.RegisterId,
                StateId = stateId,
                ActivityTypeId = !string.IsNullOrWhiteSpace(request.ActivityTypeId) ? request.ActivityTypeId : _Config.ActivityTypeId_NewActivity,
                InvoiceTypeId_NewActivity = _Config.InvoiceTypeId_NewActivity,
                ContactId = request.ContactId,
                CustomerDescription = request.CustomerDescription,
                CustomerId = request.CustomerId,
                Description = request.Description,
                Documentdate = request.Documentdate,
                EmployeeId = request.EmployeeId,
                PriorityId = request.PriorityId,
                SerialnumberIds = request.SerialnumberIds?.ToList(),
                ShippingAddressId = request.ShippingAddressId,
                TeamId = request.TeamId,
                TechnicalDescription = request.TechnicalDescription,
                UseActivityDescriptionForInvoicing = _Config.UseActivityDescriptionForInvoicing,
                UseCustomerDescriptionOfTheActivityFromTicket = _Config.CustomerDescriptionOfTheActivityFromTicket,
                TransferCustomerDescriptionOfActivityFromTicket = _Config.TransferCustomerNoteOfActivityFromTicketWhenCreatingTicket,
            },cancellationToken);

            // The master-data handler's TicketResult is passed back unchanged.
            return newTicketId;
        }
    }
}
