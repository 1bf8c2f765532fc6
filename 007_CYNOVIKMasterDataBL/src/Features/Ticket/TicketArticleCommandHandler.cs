/*
 * Handles the create, update and delete commands for article lines on a ticket, dispatched through
 * MediatR. Create and update first resolve a serial number within the current user's company,
 * either by its id or by article plus number text, and register a new one through a
 * SerialnumberPostCommand when the text matches nothing. The resolved serial number is then
 * assigned to the ticket's customer and shipping address by a SerialnumberPatchCommand before the
 * ticket article row is written inside a database transaction on the writable context. Ticket
 * header data is read from the read-only context, while serial numbers and ticket articles are
 * read and changed on the writable context.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Core;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Ticket
{
    /// <summary>
    /// One instance serves all three request types; each Handle works on its own and shares only
    /// the injected contexts and services.
    /// </summary>
    public class TicketArticleCommandHandler :
        IRequestHandler<TicketArticlePostCommand, string>,
        IRequestHandler<TicketArticlePatchCommand, bool>,
        IRequestHandler<TicketArticleDeleteCommand, bool>
    {
        private readonly ServicemanagementContext _Context;
        /// <summary>
        /// Used for lookups whose results are not changed here, such as ticket header data and
        /// spare parts already booked on activities.
        /// </summary>
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        /// <summary>
        /// Receives the writable context for the insert; the handler saves and commits after it
        /// returns.
        /// </summary>
        private readonly IPackService_Insert _PackService_Insert;
        /// <summary>
        /// Supplies the company id that limits serial number searches by id or by number text to
        /// the caller's company.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        /// <summary>
        /// Sends the serial number create and patch commands to their own handlers.
        /// </summary>
        private readonly IMediator _Mediator;

        public TicketArticleCommandHandler(ServicemanagementContext context,
                                    ServicemanagementContextReadOnly contextReadOnly,
                                    IPackService_Insert packService_Insert,
                                    IMediator mediator,
                                    ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
            _PackService_Insert = packService_Insert;
            _Mediator = mediator;
        }

        /// <summary>
        /// Beim Hinzufügen von Artikeln muss der Parameter request.ArticleId mit der jeweiligen pk Id übergeben werden.
        /// Falls es für einen Artikel, der eine Seriennummer erfordert, noch keine Seriennummer gibt, muss im request der String request.Serialnumber
        /// entsprechend angegeben werden. Die Datenbank versucht dann eine neue Seriennummer zu erzeugen, das klappt nur wenn der Artikel der eine
        /// neue Seriennummer erfordert auch im Servicemanager den richtigen Nummernkreis und Seriennummernprofil zugeordnet hat, ansonsten wird versucht,
        /// die bereits existierende Seriennummer zu finden und zu verwenden der im request.Serialnumber angegeben ist.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public async Task<string> Handle(TicketArticlePostCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(request.TicketId, nameof(request.TicketId));
            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));

            // Only the ticket id and its document's customer and shipping address ids are
            // projected; these are later copied onto the serial number.
            var ticket = await _ContextReadOnly.Tickets.Where(q => q.ID == request.TicketId).Select(q => new
            {
                ID = q.ID,
                KunID = q.Dokumente.KunID,
                KzusAdrID = q.Dokumente.KzusAdrID
            }).FirstOrDefaultAsync(cancellationToken);
            // An unknown ticket id ends here with an exception before anything is written.
            Guard.Against.Null(ticket, nameof(ticket));
            // Serial number handling runs only when one of the two serial inputs is given;
            // otherwise the article is inserted with SerialnumberId as passed.
            if (!string.IsNullOrWhiteSpace(request.SerialnumberId) ||
                  !string.IsNullOrWhiteSpace(request.Serialnumber))
            {
                var rSN = (from q in _Context.Seriennummern where q.FirmaID == companyId select q);
                // An id takes precedence over the number text; when both are given, the text is
                // not used for the lookup.
                if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
                {
                    rSN = rSN.Where(q => q.ID == request.SerialnumberId);
                }
                else if (!string.IsNullOrWhiteSpace(request.Serialnumber))
                {
                    // Matching trims and upper-cases both sides, so " ab12 " finds a stored
                    // "AB12", but only for the requested article.
                    rSN = rSN.Where(q => q.ArtID == request.ArticleId &&
                                q.Seriennummer.Trim().ToUpper() == request.Serialnumber.Trim().ToUpper());
                }
                var seriennummer = await rSN.Select(q => new { ID = q.ID, ArtID = q.ArtID, Seriennummer = q.Seriennummer }).FirstOrDefaultAsync(cancellationToken);
                // A new serial number is created only from text; an unmatched SerialnumberId with
                // no text is not created and fails at the guard below.
                if (seriennummer == null && !string.IsNullOrWhiteSpace(request.Serialnumber))
                {
                    var resultSNPost = await _Mediator.Send(new SerialnumberPostCommand
                    { ArticleId = request.ArticleId, Number = request.Serialnumber }, cancellationToken);
                    // An empty result from the create command leaves seriennummer null, so the
                    // guard below rejects the request.
                    if (!string.IsNullOrWhiteSpace(resultSNPost))
                    {
                        seriennummer = await _Context.Seriennummern.Where(q => q.ID == resultSNPost).
                        Select(q => new { ID = q.ID, ArtID = q.ArtID, Seriennummer = q.Seriennummer }).FirstOrDefaultAsync(cancellationToken);
                    }
                }

                Guard.Against.Null(seriennummer, nameof(seriennummer));
                // The serial number is assigned to the ticket's customer and shipping address
                // before the ticket article is inserted.
                await _Mediator.Send(new SerialnumberPatchCommand
                {
                    Id = seriennummer.ID,
                    CustomerId = ticket.KunID,
                    CustomerShippingAddressId = ticket.KzusAdrID
                }, cancellationToken);
                // The request is overwritten so the insert uses the resolved id and the serial
                // number's own article, which replaces ArticleId when a SerialnumberId pointed at
                // a different article.
                request.SerialnumberId = seriennummer.ID;
                request.ArticleId = seriennummer.ArtID;
            }

            // Insert and save share one transaction; any failure rolls back and is rethrown as
            // InvalidOperationException carrying the outer and inner messages, so the original
            // exception type is not kept.
            using (var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken))
            {
                try
                {
                    var result = await _PackService_Insert.CreateticketartikelAsync(_Context,
                        request.TicketId,
                        request.ArticleId,
                        request.SerialnumberId);

                    await _Context.SaveChangesAsync(cancellationToken);

                    await transaction.CommitAsync(cancellationToken);
                    // The string returned by the pack service is passed back unchanged as the
                    // command result.
                    return result;
                }
                catch (Exception e)
                {
                    await transaction.RollbackAsync(cancellationToken);
                    throw new InvalidOperationException("Error: " + e.Message + " - Detail:" +
                                                        e.InnerException?.Message);
                }
            }
        }

        /// <summary>
        /// Swaps the serial number, and with it the article, of an existing ticket article; unlike
        /// posting, a serial input is mandatory here.
        /// </summary>
        public async Task<bool> Handle(TicketArticlePatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
            if (string.IsNullOrWhiteSpace(request.Serialnumber) &&
                  string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                throw new InvalidOperationException("Parameter Serialnumber und SerialnumberId sind leer");
            }
            // The ticket article is loaded tracked from the writable context because its ArtID and
            // Snid are changed and saved below.
            var ticketartikel = await _Context.TicketsArtikel.Where(q => q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(ticketartikel, nameof(ticketartikel));
            // The ticket is found through the article's TckID, not through the request.
            var ticket = await _ContextReadOnly.Tickets.Where(q => q.ID == ticketartikel.TckID).Select(q => new
            {
                ID = q.ID,
                KunID = q.Dokumente.KunID,
                KzusAdrID = q.Dokumente.KzusAdrID
            }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(ticket, nameof(ticket));

            var rSN = (from q in _Context.Seriennummern where q.FirmaID == companyId select q);
            // Same lookup rules as when posting: id first, else trimmed case-insensitive number
            // text for ArticleId within the company.
            if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                rSN = rSN.Where(q => q.ID == request.SerialnumberId);
            }
            else if (!string.IsNullOrWhiteSpace(request.Serialnumber))
            {
                rSN = rSN.Where(q => q.ArtID == request.ArticleId &&
                            q.Seriennummer.Trim().ToUpper() == request.Serialnumber.Trim().ToUpper());
            }
            var seriennummer = await rSN.Select(q => new { ID = q.ID, ArtID = q.ArtID, Seriennummer = q.Seriennummer }).FirstOrDefaultAsync(cancellationToken);
            if (seriennummer == null && !string.IsNullOrWhiteSpace(request.Serialnumber))
            {
                var resultSNPost = await _Mediator.Send(
                    new SerialnumberPostCommand
                    { ArticleId = request.ArticleId, Number = request.Serialnumber }, cancellationToken);
                if (!string.IsNullOrWhiteSpace(resultSNPost))
                {
                    seriennummer = await _Context.Seriennummern.Where(q => q.ID == resultSNPost).
                    Select(q => new { ID = q.ID, ArtID = q.ArtID, Seriennummer = q.Seriennummer })
                        .FirstOrDefaultAsync(cancellationToken);
                }
            }
            Guard.Against.Null(seriennummer, nameof(seriennummer));
            // A swap is blocked when activities of this ticket hold spare parts whose parent
            // serial number is the current one; keeping the same serial number skips this check.
            if (ticketartikel.Snid != seriennummer.ID)
            {
                var itemsinuse = await _ContextReadOnly.AktErsatzteile.Where(q => q.Aktivitaeten.TckID == ticketartikel.TckID &&
                q.VaterSNID == ticketartikel.Snid)
                .Select(q => new { ID = q.ID, AktID = q.AktID, ArtID = q.ArtID, Snid = q.Snid }).ToListAsync(cancellationToken);
                if (itemsinuse.Any())
                {
                    throw new InvalidOperationException("Ersatzteile bereits vorhanden. Austausch nicht möglich!");
                }
            }
            // ContactId is forwarded here in addition to customer and shipping address, unlike
            // when posting.
            await _Mediator.Send(new SerialnumberPatchCommand
            {
                Id = seriennummer.ID,
                CustomerId = ticket.KunID,
                CustomerShippingAddressId = ticket.KzusAdrID,
                ContactId = request.ContactId
            }, cancellationToken);
            using (var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken))
            {
                try
                {
                    // The article id follows the serial number, so choosing a serial of another
                    // article also changes the line's article.
                    ticketartikel.ArtID = seriennummer.ArtID;
                    ticketartikel.Snid = seriennummer.ID;
                    await _Context.SaveChangesAsync(cancellationToken);
                    await transaction.CommitAsync(cancellationToken);
                    return true;
                }
                catch (Exception e)
                {
                    await transaction.RollbackAsync(cancellationToken);
                    throw new InvalidOperationException("Error: " + e.Message + " - Detail:" +
                                                        e.InnerException?.Message);
                }
            }
        }

        /// <summary>
        /// Deletes without a transaction; a missing id throws from the guard before the try, and
        /// save errors are rethrown as InvalidOperationException with only the outer message.
        /// </summary>
        public async Task<bool> Handle(TicketArticleDeleteCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            var ticketsArtikel = await _Context.TicketsArtikel.Where(q => q.ID == request.Id)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(ticketsArtikel, nameof(ticketsArtikel));
            try
            {
                _Context.TicketsArtikel.Remove(ticketsArtikel);
                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(e.Message);
            }
        }
    }
}
