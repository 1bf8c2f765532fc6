/*
 * Creates a purchase order for a service ticket and links the new order back to that ticket. It
 * reads the ticket's firm, customer, project, shipping addresses and the register's
 * RegVerbundeneIntRegID through the read-only context. It then finds the current user's employee
 * record in that firm to supply the deposit. These values and the request's movements go out as a
 * PurchaseOrderPostCommand through MediatR. If the response carries an order ID, the ticket is
 * reloaded through the writable context, its BestID is set to that ID, and the change is saved.
 */
using CYNOVIK.MasterData.BL.Features.V0.PurchaseOrder;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.RxPlusService.BL.Config;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket;

public class SMTicketPurchaseOrderCommandHandler : IRequestHandler<SMTicketPurchaseOrderPostCommand, PurchaseOrderPostResponse>
{
    private readonly IMediator _Mediator;
    private readonly ServicemanagementContext _ServicemanagementContext;
    private readonly ServicemanagementContextReadOnly _ServicemanagementContextReadOnly;
    private readonly RxPlusServiceConfig _Config;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public SMTicketPurchaseOrderCommandHandler(IMediator mediator, ServicemanagementContext servicemanagementContext, ServicemanagementContextReadOnly servicemanagementContextReadOnly, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
    {
        this._Mediator = mediator;
        this._ServicemanagementContext = servicemanagementContext;
        this._ServicemanagementContextReadOnly = servicemanagementContextReadOnly;
        this._Config = config.Value;
        this._CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<PurchaseOrderPostResponse> Handle(SMTicketPurchaseOrderPostCommand request, CancellationToken cancellationToken)
    {
        // The user ID is only used later, to match the employee's BenID within the ticket's firm.
        var userId = this._CurrentUserResolverService.GetUserID(cancellationToken);

        Guard.Against.NullOrWhiteSpace(request.TicketId, "request.TicketId");

        // The projection is untracked and read-only; the ticket is written later through the
        // separate ServicemanagementContext.
        var ticket = await this._ServicemanagementContextReadOnly.Tickets
            .Where(q => q.ID == request.TicketId)
            .Select(q => new
            {
                q.ID,
                q.FirmaID,
                q.Dokumente.KunID,
                q.Dokumente.KzusAdrID,
                q.Dokumente.PrjID,
                q.Dokumente.ProjektKZusAdrID,
                q.Register_TckRegID.RegVerbundeneIntRegID,
            })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(ticket, nameof(ticket));
        // This value becomes the order's RegisterId, so a ticket whose register lacks it stops
        // here with an exception.
        Guard.Against.NullOrWhiteSpace(ticket.RegVerbundeneIntRegID, "Register", "Register for internal purchase order not set into ticket register");

        var employee = await this._ServicemanagementContextReadOnly.Mitarbeiter
            .Where(q => q.FirmaID == ticket.FirmaID && q.BenID == userId)
            .Select(q => new
            {
                q.ID,
                q.DepotID,
            })
            .FirstOrDefaultAsync(cancellationToken);
        // This throws when the user has no employee in the ticket's firm; a null DepotID is passed
        // on as it is.
        Guard.Against.Null(employee, "Employee", "User not connected to any employee");

        var purchaseOrderRequest = new PurchaseOrderPostCommand()
        {
            RegisterId = ticket.RegVerbundeneIntRegID,
            DocumentDate = DateTime.Today,
            CustomerId = ticket.KunID,
            CustomerShippingAddressId = ticket.KzusAdrID,
            ProjectId = ticket.PrjID,
            ProjectShippingAddressId = ticket.ProjektKZusAdrID,
            DepositId = employee.DepotID
        };
        // Null movements stay null; otherwise they are copied into a new list.
        purchaseOrderRequest.Movements = request.Movements?.ToList();

        // The ticket is not changed before this call, so a failed order creation leaves the ticket
        // as it was.
        PurchaseOrderPostResponse purchaseOrderResponse = await this._Mediator.Send(purchaseOrderRequest, cancellationToken);
        // An empty or whitespace order ID skips the link, but the response is still returned
        // unchanged.
        if (!string.IsNullOrWhiteSpace(purchaseOrderResponse.PurchaseOrderId))
        {
            // The ticket is reloaded here because the earlier anonymous projection cannot be
            // saved. If the ticket is gone by now, the link is silently skipped.
            var ticketToUpdate = await this._ServicemanagementContext.Tickets
                .Where(q => q.ID == request.TicketId)
                .FirstOrDefaultAsync(cancellationToken);
            if (ticketToUpdate != null)
            {
                ticketToUpdate.BestID = purchaseOrderResponse.PurchaseOrderId;
                await this._ServicemanagementContext.SaveChangesAsync(cancellationToken);
            }
        }

        return purchaseOrderResponse;
    }
}
