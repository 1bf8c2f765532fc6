/*
 * Handles MediatR commands that add, change and remove article lines on a service ticket, each
 * line naming an article and optionally a serial-number record. Post reads the ticket's customer
 * and shipping address and the article, then collects the lines to insert: generated serial
 * numbers, one existing or newly created serial number, or a single line without one. All inserts
 * then run inside one transaction on the writable context. Patch resolves a serial number the same
 * way, refuses a change when spare parts already hang on the old serial number in the ticket's
 * activities, then rewrites the line. Delete removes a line by id.
 */
#pragma warning disable CS8602
#pragma warning disable CS8604

using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;
using static CYNOVIK.MasterData.BL.Common.Helpers.CommonHelper;

namespace CYNOVIK.MasterData.BL.Features.V0.Ticket
{
    public class TicketArticleCommandHandler : IRequestHandler<TicketArticlePostCommand, string>,
                                               IRequestHandler<TicketArticlePatchCommand, bool>,
                                               IRequestHandler<TicketArticleDeleteCommand, bool>
    {
        /// <summary>
        /// Writable context: serial-number lookups, ticket-article changes and the transaction in
        /// Post all run on it.
        /// </summary>
        private readonly ServicemanagementContext           _context;
        /// <summary>
        /// Read-only context, used here only for lookups of tickets, articles and spare parts.
        /// </summary>
        private readonly ServicemanagementContextReadOnly   _contextReadOnly;
        /// <summary>
        /// Post passes _context into this service, so its inserts join the transaction opened
        /// there.
        /// </summary>
        private readonly IPackService_Insert                _packServiceInsert;
        /// <summary>
        /// Dispatches the serial-number post and patch commands to their own handlers.
        /// </summary>
        private readonly IMediator                          _mediator;
        /// <summary>
        /// Supplies the company id that scopes serial-number lookups and the language for error
        /// texts.
        /// </summary>
        private readonly ICurrentUserResolverService        _currentUserResolverService;

        /// <summary>
        /// Used for TicketArticlePostCommand only
        /// </summary>
        private class TicketArticleToCreate
        {
            /// <summary>
            /// For a serial number found by lookup, this is taken from that record's ArtID, not
            /// from the request.
            /// </summary>
            public string ArticelId { get; set; }
            /// <summary>
            /// Null for articles that are not serial-number managed.
            /// </summary>
            public string SerialNumberId { get; set; }
        }

        //Constructor
        public TicketArticleCommandHandler(ServicemanagementContext context, 
                                           ServicemanagementContextReadOnly contextReadOnly,
                                           IPackService_Insert packServiceInsert,
                                           IMediator mediator,
                                           ICurrentUserResolverService currentUserResolverService)
        {
            _context                    = context;
            _contextReadOnly            = contextReadOnly;
            _packServiceInsert          = packServiceInsert;
            _mediator                   = mediator;
            _currentUserResolverService = currentUserResolverService;
        }

        //Post
        public async Task<string> Handle(TicketArticlePostCommand request, CancellationToken cancellationToken)
        {
            string companyId        = _currentUserResolverService.GetCompanyID();

            // These guards throw before any database access when either id is null or whitespace.
            Guard.Against.NullOrWhiteSpace(request.TicketId, nameof(request.TicketId));
            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));


            //Get ticket info
            var ticket = await _contextReadOnly.Tickets.Where(q => q.ID == request.TicketId)
                                                       .Select(q => new { q.ID, customerID = q.Dokumente.KunID, customerShippingAddressID = q.Dokumente.KzusAdrID })
                                                       .FirstOrDefaultAsync(cancellationToken);
            // The guard throws ArgumentNullException when no ticket has the given id.
            Guard.Against.Null(ticket, nameof(ticket));



            //Get article info
            var article = await _contextReadOnly.Artikel.Where(q => q.ID == request.ArticleId).Select(q => new { q.ID, q.Seriennummer, q.SNProduktionsNr }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(article, nameof(article));


            List<TicketArticleToCreate> TicketArticleToCreateList = new();



            // Any flag value other than true falls to the else branch, which adds exactly one line
            // without a serial number.
            if (article.Seriennummer == true) //Article is Serial-number managed
            {
                // With neither an id nor a number given, new serial numbers are generated; if the
                // quantity is zero or negative the list stays empty, nothing is inserted and Post
                // returns an empty string.
                if (string.IsNullOrWhiteSpace(request.SerialnumberId) && string.IsNullOrWhiteSpace(request.Serialnumber))
                {
                    if (request.SerialNumberQuantityToCreate > 0)
                    {
                        // Example: a quantity of 3 sends three post commands, giving up to three
                        // lines, because blank returned ids are skipped.
                        for (int i = 0; i < request.SerialNumberQuantityToCreate; i++)
                        {
                            // These sends happen before the transaction below begins.
                            var addArticleId = await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Serialnumber.SerialnumberPostCommand()
                            {
                                ArticleId = request.ArticleId,
                                CustomerId = ticket.customerID,
                                CustomerShippingAddressId = ticket.customerShippingAddressID
                            }, cancellationToken);

                            if (!string.IsNullOrWhiteSpace(addArticleId))
                            {
                                TicketArticleToCreateList.Add(new TicketArticleToCreate() { ArticelId = article.ID, SerialNumberId = addArticleId });
                            }
                        }
                    }
                }
                else
                {
                    // An id, when given, takes precedence over a number; both lookups stay within
                    // the current company.
                    var serialNumberQuery = _context.Seriennummern.Where(q => q.FirmaID == companyId);
                    if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
                    {
                        serialNumberQuery = serialNumberQuery.Where(q => q.ID == request.SerialnumberId);
                    }
                    else if (!string.IsNullOrWhiteSpace(request.Serialnumber))
                    {
                        // Matching trims and upper-cases both sides, so " ab12 " matches "AB12",
                        // and is limited to the requested article.
                        serialNumberQuery = serialNumberQuery.Where(q => q.ArtID == request.ArticleId && q.Seriennummer.Trim().ToUpper() == request.Serialnumber.Trim().ToUpper());
                    }

                    var serialNumber = await serialNumberQuery.Select(q => new { q.ID, q.ArtID, q.Seriennummer })
                                                              .FirstOrDefaultAsync(cancellationToken);


                    // An existing serial number is reassigned to the ticket's customer and
                    // shipping address.
                    if (serialNumber != null)
                    {
                        _ = await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Serialnumber.SerialnumberPatchCommand() { Id = serialNumber.ID, CustomerId = ticket.customerID, CustomerShippingAddressId = ticket.customerShippingAddressID }, cancellationToken);
                    }
                    else
                    {
                        // A new serial number is created only from a number; an unknown id leaves
                        // serialNumber null and the guard below throws.
                        if (!string.IsNullOrWhiteSpace(request.Serialnumber))
                        {
                            var resultSNPost = await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Serialnumber.SerialnumberPostCommand() { ArticleId = request.ArticleId, Number = request.Serialnumber, CustomerId = ticket.customerID, CustomerShippingAddressId = ticket.customerShippingAddressID }, cancellationToken);

                            if (!string.IsNullOrWhiteSpace(resultSNPost))
                            {
                                // Re-read so the created record supplies its ArtID and id in the
                                // same shape as the lookup.
                                serialNumber = await _context.Seriennummern.Where(q => q.ID == resultSNPost)
                                                                           .Select(q => new { q.ID, q.ArtID, q.Seriennummer })
                                                                           .FirstOrDefaultAsync(cancellationToken);
                            }

                        }
                    }

                    Guard.Against.Null(serialNumber, "seriennummer");

                    // A lookup by id does not filter by article, so this ArtID can differ from
                    // request.ArticleId.
                    TicketArticleToCreateList.Add(new TicketArticleToCreate() { ArticelId = serialNumber.ArtID, SerialNumberId = serialNumber.ID });  
                }
            }
            else //Artikle not SN managed
            {
                TicketArticleToCreateList.Add(new TicketArticleToCreate() { ArticelId = article.ID, SerialNumberId = null });                
            }


            // The using declaration disposes the transaction when the method exits, whether it
            // returns or throws.
            using var dbTran = await _context.Database.BeginTransactionAsync(cancellationToken);
            try
            {
                //Save related entries
                string resultId = string.Empty;
                // Every line uses the fixed values 1 and 0 for the two trailing ids; resultId is
                // overwritten on each pass, so only the last inserted id is returned.
                foreach (var item in TicketArticleToCreateList)
                {
                    resultId = await _packServiceInsert.CreateticketartikelAsync(_context,
                                                                                 request.TicketId,
                                                                                 item.ArticelId,
                                                                                 item.SerialNumberId,
                                                                                 1 /*AktionsgruppeId*/,
                                                                                 0 /*AktivitaetsartId*/);
                }
                // Flushes whatever is pending on _context before the commit.
                await _context.SaveChangesAsync(cancellationToken);

                await dbTran.CommitAsync(cancellationToken);
                return resultId;
            }
            catch (Exception ex)
            {
                // The rethrown exception carries only the two messages as text, not the original
                // exception object.
                await dbTran.RollbackAsync(cancellationToken);

                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        //Patch
        public async Task<bool> Handle(TicketArticlePatchCommand request, CancellationToken cancellationToken)
        {
            string companyId        = _currentUserResolverService.GetCompanyID();
            // Used only to pick the language of the error messages below.
            var userLanguage        = _currentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
            
            
            // Unlike Post, Patch has no generation path, so an id or a number is required.
            if (string.IsNullOrWhiteSpace(request.Serialnumber) && string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                // Passes the user language together with German, Italian and English versions of
                // the message.
                throw new InvalidOperationException(GetLanguageDescription(userLanguage, "Seriennummer muss übergeben werden", "Il numero di serie deve essere trasferito", "Serial number must be transferred"));
            }


            // Loaded from the writable context so the changes assigned at the end are tracked and
            // saved.
            var ticketartikel = await _context.TicketsArtikel.FirstOrDefaultAsync(q => q.ID == request.Id, cancellationToken);
            Guard.Against.Null(ticketartikel, nameof(ticketartikel));
                
            // Gives the customer and shipping address from the ticket's document for the
            // serial-number patch below.
            var ticket = await _contextReadOnly.Tickets.Where(q => q.ID == ticketartikel.TckID).Select(q => new { q.ID, customerID = q.Dokumente.KunID, customerShippingAddressID = q.Dokumente.KzusAdrID }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(ticket, nameof(ticket));

            // Same lookup as in Post: the id takes precedence, and a number is matched trimmed and
            // upper-cased within the requested article.
            var serialNumberQuery = _context.Seriennummern.Where(q => q.FirmaID == companyId);
            if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                serialNumberQuery = serialNumberQuery.Where(q => q.ID == request.SerialnumberId);
            }
            else if (!string.IsNullOrWhiteSpace(request.Serialnumber))
            {
                serialNumberQuery = serialNumberQuery.Where(q => q.ArtID == request.ArticleId && q.Seriennummer.Trim().ToUpper() == request.Serialnumber.Trim().ToUpper());
            }

            var serialNumber = await serialNumberQuery.Select(q => new { q.ID, q.ArtID, q.Seriennummer })
                                                      .FirstOrDefaultAsync(cancellationToken);

            // The serial number is created without a customer; the patch command below then sets
            // the customer and shipping address.
            if (serialNumber == null && !string.IsNullOrWhiteSpace(request.Serialnumber))
            {
                var resultSNPost = await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Serialnumber.SerialnumberPostCommand() { ArticleId = request.ArticleId, Number = request.Serialnumber }, cancellationToken);

                if (!string.IsNullOrWhiteSpace(resultSNPost))
                {
                    serialNumber = await _context.Seriennummern.Where(q => q.ID == resultSNPost)
                                                               .Select(q => new { q.ID, q.ArtID, q.Seriennummer })
                                                               .FirstOrDefaultAsync(cancellationToken);
                }

            }
            // Throws when an unknown id was given or the creation returned no usable id.
            Guard.Against.Null(serialNumber, "seriennummer");

            // Only a change of serial number is checked; resending the current one skips the
            // spare-parts test.
            if (ticketartikel.Snid != serialNumber.ID) //Serial-Number changed
            {
                //Check if spare parts present
                var checkSpareParts = await _contextReadOnly.AktErsatzteile
                                                            .Where(q => q.Aktivitaeten.TckID == ticketartikel.TckID && q.VaterSNID == ticketartikel.Snid)
                                                            .Select(q => new { q.ID, q.AktID, q.ArtID, q.Snid })
                                                            .ToListAsync(cancellationToken);

                // Any spare part in this ticket's activities whose parent serial number is the
                // line's current one blocks the change.
                if (checkSpareParts.Any())
                {
                    throw new InvalidOperationException(GetLanguageDescription(userLanguage, "Ersatzteile bereits vorhanden. Austausch nicht möglich!", "Pezzi di ricambio già esistente. La sostituzione non è possibile!", "Spare parts already available. Replacement not possible!"));
                }
            }



            //Update Serialnumber
            _ = await _mediator.Send(new CYNOVIK.MasterData.BL.Features.V0.Serialnumber.SerialnumberPatchCommand()
            {
                Id = serialNumber.ID,
                CustomerId = ticket.customerID,
                CustomerShippingAddressId = ticket.customerShippingAddressID,
                ContactId = request.ContactId,
                Location = request.SerialnumberLocation
            },
            cancellationToken);


            // Runs after the serial-number patch, which also sets contact and location even when
            // the serial number is unchanged; the article comes from the serial record, not
            // request.ArticleId.
            ticketartikel.ArtID = serialNumber.ArtID;
            ticketartikel.Snid = serialNumber.ID;
            // No transaction here: the line changes are saved on their own, and failures surface
            // as exceptions rather than false.
            await _context.SaveChangesAsync(cancellationToken);
            return true;
        }

        //Delete - Entity
        public async Task<bool> Handle(TicketArticleDeleteCommand request, CancellationToken cancellationToken)
        {
            // The id guard runs before the lookup; an unknown id then fails the null guard.
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            //GetInstance by id
            var ticketsArtikel = await _context.TicketsArtikel.FirstOrDefaultAsync(q => q.ID == request.Id, cancellationToken);

            Guard.Against.Null(ticketsArtikel, nameof(ticketsArtikel));

            try
            {
                // The removal is only staged; SaveChanges performs the delete, and database errors
                // from it reach the catch below.
                _context.TicketsArtikel.Remove(ticketsArtikel);
                await _context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch(Exception ex) 
            { 
                // Interpolating the inner exception inserts its full ToString text, including its
                // type and stack trace.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
 
    }
}
#pragma warning restore CS8604
#pragma warning restore CS8602
