/*
 * Creates a service ticket with its first activity, or patches chosen fields of an existing ticket
 * and its document, as two MediatR request handlers. The create path reads company, user and
 * language from the current-user service and checks the required request fields. It resolves the
 * calendar year for the document date, picks a register from the request or from two per-user
 * property rules, and looks up the referenced records before a transaction is opened. Inside the
 * transaction, pack-service calls create the ticket, its serial-number articles and the activity,
 * and further fields are set on the tracked entities before one save and commit. The patch path
 * checks its input and writes only the fields the request supplies. On any failure either path
 * rolls back and throws an InvalidOperationException built from the original and inner messages.
 */
using Ardalis.GuardClauses;
using JalraRo.BL.Base;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Internal;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Ticket
{
    /// <summary>
    /// One instance serves both commands: MediatR routes by request type, so a post returns a
    /// TicketResult and a patch returns true or throws.
    /// </summary>
    public class TicketCommandHandler : IRequestHandler<TicketPostCommand, TicketResult>, IRequestHandler<TicketPatchCommand, bool>
    {
        /// <summary>
        /// Used for every read and write and for the transaction; the pack-service calls are handed
        /// this same context.
        /// </summary>
        private ServicemanagementContext _context;
        /// <summary>
        /// Read only by the register-rule queries, which run before the transaction is opened.
        /// </summary>
        private ViewContext _viewContext;
        private IPackService1 _packService1;
        private IPackService_Insert _packServiceInsert;
        private IPackUty _packUty;

        /// <summary>
        /// Supplies company, user and language; the language selects which of the German, Italian
        /// and English texts the guard messages carry.
        /// </summary>
        private ICurrentUserResolverService _currentUserResolverService;

        public TicketCommandHandler(ServicemanagementContext context, ViewContext viewContext, IPackService1 packService1, IPackService_Insert packServiceInsert,
                                    IPackUty packUty, ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _viewContext = viewContext;
            _packService1 = packService1;
            _packServiceInsert = packServiceInsert;
            _packUty = packUty;
            _currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Every lookup here runs before the transaction, so any missing record throws before
        /// anything has been written.
        /// </summary>
        public async Task<TicketResult> Handle(TicketPostCommand request, CancellationToken cancellationToken)
        {
            #region Prüfungen und Variablen Inizialisieren und Variable initialisieren
            var companyId = _currentUserResolverService.GetCompanyID();
            var userId = _currentUserResolverService.GetUserID();
            var userLanguages = _currentUserResolverService.GetUserLanguage();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            Guard.Against.NullOrWhiteSpace(request.CustomerId, nameof(request.CustomerId));
            Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));
            Guard.Against.NullOrWhiteSpace(request.Description, nameof(request.Description));


            TicketResult result = new TicketResult();

            // A missing date, or DateTime.MinValue (the value of an unset DateTime), becomes today
            // at midnight, so Documentdate.Value can be read safely from here on.
            if (request.Documentdate is null || request.Documentdate.Value == DateTime.MinValue)
            {
                request.Documentdate = DateTime.Today;
            }

            // Finds the company's Typ 1 year whose inclusive begin and end dates enclose the
            // document date. Only its Kode is passed on later, to both ticket and activity
            // creation.
            var calendarYear = await _context.Jahre.Where(q => q.FirmaID == companyId && q.Typ == 1 && q.DatumBeginn <= request.Documentdate.Value && q.DatumEnde >= request.Documentdate.Value)
                                                   .Select(q => new { Kode = q.Kode, ID = q.ID })
                                                   .FirstOrDefaultAsync(cancellationToken);
            
            // No year covering the date means no ticket can be created, so the request stops here.
            Guard.Against.Null(calendarYear, "Kalenderjahr", CommonHelper.GetLanguageDescription(userLanguages, "Kalenderjahr nicht vorhanden", "Anno calendario non trovato", "Calendar year not found"));

            #region Ermitteln der Register
            // The register is resolved in two fallback stages. Each stage runs only while
            // RegisterId is still empty, and an explicit RegisterId from the request skips both.
            string? register_APPEND_MULTITCKREGID = "";
            string? register_TICKET_REGISTER = "";

            if (string.IsNullOrWhiteSpace(request.RegisterId))
            {
                // Regel Append Multi Ticket
                register_APPEND_MULTITCKREGID = await _packUty.Getbenpropwhere1Async(_context, companyId, userId, "APPSM_MULTITCKREGID_APPEND", "regid");
                
                // The user property value is placed inside parentheses as an extra SQL condition
                // on ViewRegister. The company id goes in as the parameter {0}.
                if (!String.IsNullOrWhiteSpace(register_APPEND_MULTITCKREGID))
                {
                    // The doubled braces in the interpolated string give a literal {0}, which
                    // FromSqlRaw binds to companyId.
                    string s_return = $"Select * from ViewRegister where firmaid = {{0}} and ({register_APPEND_MULTITCKREGID})";
                    // Among the matching registers, the one with the lowest Regkode wins. No match
                    // gives null, which lets the standard-ticket rule below run.
                    request.RegisterId = await _viewContext.ViewRegister.FromSqlRaw(s_return, companyId).OrderBy(q => q.Regkode).Select(q => q.Regid).FirstOrDefaultAsync(cancellationToken);
                }
            }

            // This checks only for null or empty. A whitespace-only id left over from the request
            // skips this rule and goes straight to the register lookup.
            if (string.IsNullOrEmpty(request.RegisterId))
            {
                // Regel Standard Ticket
                register_TICKET_REGISTER = await _packUty.Getbenpropwhere1Async(_context, companyId, userId, "TICKET_REGISTER", "regid");
                if (!String.IsNullOrWhiteSpace(register_TICKET_REGISTER))
                {
                    string s_return = $"Select * from ViewRegister where firmaid = {{0}} and ({register_TICKET_REGISTER})";
                    request.RegisterId = await _viewContext.ViewRegister.FromSqlRaw(s_return, companyId).OrderBy(q => q.Regkode).Select(q => q.Regid).FirstOrDefaultAsync(cancellationToken);
                }
            }
            #endregion

            // The register must exist, and its RegVerbundeneRegID names the register the new
            // activity is filed under.
            var ticketRegister = await _context.Register.Where(q => q.ID == request.RegisterId).Select(q => new { ID = q.ID, RegVerbundeneRegID = q.RegVerbundeneRegID }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(ticketRegister, "Register", CommonHelper.GetLanguageDescription(userLanguages, "Register für Ticket nicht vorhanden", "Registro per ticket non trovato", "Register for ticket not found"));

            // The status is required because the same ID is handed to both the ticket and the
            // activity creation.
            var status = await _context.SMZustaende.Where(q => q.ID == request.StateId).Select(q => new { ID = q.ID, Kode = q.Kode }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(status, "Status", CommonHelper.GetLanguageDescription(userLanguages, "Status für neues Ticket nicht vorhanden", "Stato del nuovo ticket non trovato", "Status for new ticket not found"));

            var activtyRegister = await _context.Register.Where(q => q.ID == ticketRegister.RegVerbundeneRegID).Select(q => new { ID = q.ID }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(activtyRegister, "Register", CommonHelper.GetLanguageDescription(userLanguages, "Register für Aktivität nicht vorhanden", "Registro attività non trovato", "Register for activity not found"));

            var activityType = await _context.AktivitaetenArten.Where(q => q.ID == request.ActivityTypeId).Select(q => new { ID = q.ID, Kode = q.Kode, SMFakArtID = q.SMFakArtID }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(activityType, "Aktivitätsart", CommonHelper.GetLanguageDescription(userLanguages, "Aktivitätsart für neue Aktivität nicht gefunden", "Tipo di attività per la nuova attività non trovato", "Activity type for new activity not found"));

            // The activity type's own SMFakArtID takes precedence. For example, a type with
            // SMFakArtID "X" ignores the request's InvoiceTypeId_NewActivity, and a type with none
            // uses the request value.
            var invoiceTypeId_NewActivity = activityType.SMFakArtID;
            if (String.IsNullOrWhiteSpace(invoiceTypeId_NewActivity))
            {
                invoiceTypeId_NewActivity = request.InvoiceTypeId_NewActivity;
            }

            // Whichever source supplied the id, it must name an existing invoice type, or the
            // request is rejected.
            var invoiceTyp = await _context.SMFakturierArten.Where(q => q.ID == invoiceTypeId_NewActivity).Select(q => new { ID = q.ID, Kode = q.Kode }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(invoiceTyp, "Fakturierart", CommonHelper.GetLanguageDescription(userLanguages, "Fakturierart für neue Aktivität nicht gefunden", "Tipo di fatturazione per la nuova attività non trovato", "Invoice type for new activity not found"));

            var employee = await _context.Mitarbeiter.Where(q => q.ID == request.EmployeeId).Select(q => new { ID = q.ID, Kode = q.Kode }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(employee, "Mitarbeiter", CommonHelper.GetLanguageDescription(userLanguages, "Mitarbeiter nicht vorhanden", "Collaboratore non trovato", "Employee not found"));

            // Team and priority are optional and are checked only when they are given.
            if (!string.IsNullOrWhiteSpace(request.TeamId))
            {
                var team = await _context.Teams.Where(q => q.ID == request.TeamId).Select(q => new { ID = q.ID }).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(team, "Team", CommonHelper.GetLanguageDescription(userLanguages, "Team nicht vorhanden", "Team non trovato", "Team not found"));
            }

            if (!string.IsNullOrWhiteSpace(request.PriorityId))
            {
                var priority = await _context.Prioritaeten.Where(q => q.ID == request.PriorityId).Select(q => new { ID = q.ID }).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(priority, "Priorität", CommonHelper.GetLanguageDescription(userLanguages, "Priorität nicht vorhanden", "Priorità non trovato", "Priority not found"));
            }
            #endregion

            // Opened only after validation, so a rejected request never starts a transaction. The
            // final save and commit happen together at the end of the try block.
            using var trx = await _context.Database.BeginTransactionAsync(cancellationToken);

            try
            {
                #region Ticket anlegen
                // The creation call below gets the insert time as seconds since midnight. For
                // example, 14:05:30 gives 14*3600 + 5*60 + 30 = 50730.
                string editingEmployeeId = "";
                string responsibleEmployeeId = "";

                //Anlegen des Ticket
                var (ticketId, api, art) = await _packService1.Createticket1Async(_context,
                            companyId,
                            request.RegisterId,
                            calendarYear.Kode,
                            request.Documentdate.Value,
                            DateTime.Now.Hour * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second,  //Insert-Zeit berechnen
                            request.CustomerId,
                            request.ShippingAddressId,
                            request.ContactId,
                            request.Description,
                            status.ID);

                // Createticket1Async returns the new id, an error text and a warning text. Any
                // non-blank error text aborts the whole request, and the catch below rolls it
                // back.
                if (!string.IsNullOrWhiteSpace(api))
                {
                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguages, "Fehler beim Erstellen des Tickets", "Errore durante la creazione del ticket", "Error when creating the ticket") + ": " + api);
                }

                // The ticket warning starts the combined warning; the activity's warning is
                // appended to it later.
                result.Warning = art;
                // Reads the ticket back to confirm it exists. A missing row throws inside the try
                // block and is rolled back.
                result.TicketId = await _context.Tickets.Where(q => q.ID == ticketId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.NullOrWhiteSpace(result.TicketId, "Ticket", CommonHelper.GetLanguageDescription(userLanguages, "Ticket nicht vorhanden", "Ticket non trovato", "Ticket not found"));

                //Seriennummern hinzufügen
                if (request.SerialnumberIds != null && request.SerialnumberIds.Count > 0)
                {
                    // Ids with no matching serial number are skipped. Duplicate ids in the request
                    // still match each row once, so each found serial number adds exactly one
                    // ticket article for its ArtID.
                    var seriennummern = await _context.Seriennummern.Where(q => request.SerialnumberIds.Contains(q.ID))
                                                                    .Select(q => new { ID = q.ID, ArtID = q.ArtID })
                                                                    .ToListAsync(cancellationToken);

                    foreach (var let in seriennummern)
                    {
                        await _packServiceInsert.CreateticketartikelAsync(_context, result.TicketId, let.ArtID, let.ID, 1, 1);
                    }
                }


                // Loaded as a tracked entity, so the property changes below are written by the
                // single SaveChangesAsync at the end.
                var ticket = await _context.Tickets.Where(q => q.ID == result.TicketId).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(ticket, "Ticket", CommonHelper.GetLanguageDescription(userLanguages, "Ticket nicht vorhanden", "Ticket non trovato", "Ticket not found"));
                result.DocumentId = ticket.DokID;


                //Update Ticket mit Spezial-Parametern

                if (!string.IsNullOrWhiteSpace(request.TechnicalDescription))
                {
                    // Input text is converted to HTML before storing. A blank input leaves
                    // whatever ticket creation wrote.
                    ticket.TechnischenText = Common.Helpers.HtmlHelper.ConvertTextToHTML(request.TechnicalDescription);
                }

                if (!string.IsNullOrWhiteSpace(request.CustomerDescription))
                {
                    ticket.KundenText = Common.Helpers.HtmlHelper.ConvertTextToHTML(request.CustomerDescription);
                }

                if (!string.IsNullOrWhiteSpace(request.PriorityId))
                {
                    ticket.PriorID = request.PriorityId;
                }

                // The requesting employee becomes both the current and the responsible employee of
                // the ticket.
                ticket.TckAktMitArbID = employee.ID;
                ticket.TckVerantwMitArbID = employee.ID;

                if (!string.IsNullOrWhiteSpace(request.TeamId))
                {
                    ticket.TckAktTeamID = request.TeamId;
                }

                // Prüfung für Team, grundsätzlich eigene mitarbeiter Funktion
                if (string.IsNullOrEmpty(ticket.TckAktTeamID))
                {
                    // Runs only when the ticket has no team yet. The employee's team is used only
                    // when they belong to exactly one team; zero or several memberships leave the
                    // team empty.
                    var teamMitarbeiter = await _context.TeamsMitarbeiter
                                                  .Where(q => q.MitArbID == employee.ID)
                                                  .Select(q => q.TeamID)
                                                  .ToListAsync(cancellationToken);

                    if (teamMitarbeiter.Count == 1)
                    {
                        ticket.TckAktTeamID = teamMitarbeiter[0];
                    }
                }
                #endregion
                #region Aktivity anlegen

                //Anlegen der Aktivity
                var (aktivityId, cfg, dta) = await _packService1.CreateaktivitaetAsync(_context,
                            ticket.FirmaID,
                            ticket.ID,
                            activtyRegister.ID,
                            calendarYear.Kode,
                            request.Documentdate.Value,
                            status.ID,
                            invoiceTypeId_NewActivity,
                            request.ActivityTypeId,
                            employee.ID);

                // CreateaktivitaetAsync uses the ticket's company and id, the linked activity
                // register, the same year, date and status, the resolved invoice type, the
                // activity type and the employee. A non-blank error text aborts the request.
                if (!string.IsNullOrWhiteSpace(cfg))
                {
                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguages, "Fehler beim Erstellen des Aktivität", "Errore durante la creazione dell`attività", "Error when creating the activity") + ": " + cfg);
                }

                // The two warnings are joined with a newline, so "A" and "B" give "A\nB". Without
                // a ticket warning, the activity warning alone is kept, even if it is null.
                if (!string.IsNullOrWhiteSpace(result.Warning))
                {
                    result.Warning = result.Warning + Environment.NewLine + dta;
                }
                else
                {
                    result.Warning = dta;
                }

                result.ActivityId = aktivityId;
                // Tracked like the ticket, so the changes below are saved together with the ticket
                // changes.
                var activity = await _context.Aktivitaeten.Where(q => q.ID == aktivityId).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(activity, "Aktivität", CommonHelper.GetLanguageDescription(userLanguages, "Aktivität nicht vorhanden", "Attività non trovato", "Aktivity not found"));

                //Update Aktivity mit Spezial-Parametern
                if (!string.IsNullOrWhiteSpace(request.TechnicalDescription))
                {
                    activity.TechnischenText = Common.Helpers.HtmlHelper.ConvertTextToHTML(request.TechnicalDescription);
                }

                // The customer text is copied to the activity only when the transfer flag is
                // explicitly true and the text is not blank.
                if (request.TransferCustomerDescriptionOfActivityFromTicket == true && !string.IsNullOrWhiteSpace(request.CustomerDescription))
                {
                    activity.KundenText = Common.Helpers.HtmlHelper.ConvertTextToHTML(request.CustomerDescription);
                }

                // A null UseCustomerDescriptionOfTheActivityFromTicket counts as not true, so only
                // the invoicing flag has to be true.
                if (request.UseActivityDescriptionForInvoicing == true && request.UseCustomerDescriptionOfTheActivityFromTicket != true)
                {
                    activity.KundenTextFakturierung = true;
                }

                //Hat das Ticket keine Fakturierart, wird sie von der Aktivität bzw. der Aktivitätsart übernommen
                if (string.IsNullOrWhiteSpace(ticket.SMFakArtID))
                {
                    // Starts from the activity's own invoice type. The activity type's
                    // TckSMFakArtID replaces it when non-empty. For example, activity "A" with
                    // type value "T" sets "T" on the ticket.
                    string? invtyp = activity.SMFakArtID;

                    // Relevante Regel für Invoice vom Typ
                    var aktArtInv = await _context.AktivitaetenArten.Where(q => q.ID == activity.AktArtID)
                                                                     .Select(q => new { ID = q.ID, TckSMFakArtID = q.TckSMFakArtID})
                                                                     .FirstOrDefaultAsync(cancellationToken);
                    if (aktArtInv != null)
                    {
                        if (!String.IsNullOrEmpty(aktArtInv.TckSMFakArtID))
                        {
                            invtyp = aktArtInv.TckSMFakArtID;
                        }
                    }

                    // A blank outcome leaves the ticket without an invoice type rather than
                    // writing an empty value.
                    if (!string.IsNullOrWhiteSpace(invtyp))
                    {
                        ticket.SMFakArtID = invtyp;
                    }
                }

                // One save writes every tracked change to the ticket and the activity, and the
                // commit follows only after it succeeds.
                await _context.SaveChangesAsync(cancellationToken);
                await trx.CommitAsync(cancellationToken);

                return result;

            }
            catch (Exception ex)
            {
                // Guard failures and pack-service errors inside the try block land here too. Only
                // the message texts survive in the new exception, not the original type or stack.
                await trx.RollbackAsync(cancellationToken);
                // Formatiere den Exception-Fehler
                throw new InvalidOperationException("Error: " + ex.Message + " - Detail:" + ex.InnerException?.Message);
            }

            #endregion


        }

        /// <summary>
        /// Returns true after commit; any failure throws instead of returning false.
        /// </summary>
        public async Task<bool> Handle(TicketPatchCommand request, CancellationToken cancellationToken)
        {
            #region Prüfungen
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            // State and priority are checked only when non-blank, and these messages are fixed
            // rather than chosen by user language.
            if (!string.IsNullOrWhiteSpace(request.StateId))
            {
                var state = await _context.SMZustaende.Where(q => q.ID == request.StateId).Select(q => new { ID = q.ID }).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(state, "State", "State not found");
            }

            if (!string.IsNullOrWhiteSpace(request.PriorityId))
            {
                var priority = await _context.Prioritaeten.Where(q => q.ID == request.PriorityId).Select(q => new { ID = q.ID }).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(priority, "Priorität", "Priorität nicht vorhanden");
            }

            var ticket = await _context.Tickets.Where(q => q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(ticket, "Ticket", "Ticket not found");

            // Contact and shipping address are stored on the ticket's document, not on the ticket,
            // so the document must exist too.
            var document = await _context.Dokumente.Where(q => q.ID == ticket.DokID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(document, "Document", "Document not found");
            #endregion
            #region Patch

            // The transaction covers both the document and the ticket changes saved below.
            using var trx = await _context.Database.BeginTransactionAsync(cancellationToken);

            try
            {
                // Null means leave unchanged, while any non-null value, even blank, is written. A
                // blank StateId or PriorityId skips the checks above but is still stored.
                if (request.ContactId != null)
                    document.KontaktID = request.ContactId;

                if (request.ShippingAddressId != null)
                    document.KzusAdrID = request.ShippingAddressId;

                if (request.StateId != null)
                    ticket.SMZustandID = request.StateId;

                if (request.InvoiceTypeId != null)
                    ticket.SMFakArtID = request.InvoiceTypeId;

                if (request.PriorityId != null)
                    ticket.PriorID = request.PriorityId;

                // The descriptions are written only when non-blank, so a patch can replace them
                // but cannot clear them.
                if (!string.IsNullOrWhiteSpace(request.TechnicalDescription))
                    ticket.TechnischenText = Common.Helpers.HtmlHelper.ConvertTextToHTML(request.TechnicalDescription);

                if (!string.IsNullOrWhiteSpace(request.CustomerDescription))
                    ticket.KundenText = Common.Helpers.HtmlHelper.ConvertTextToHTML(request.CustomerDescription);

                // A single save writes the ticket and document changes together before the commit.
                await _context.SaveChangesAsync(cancellationToken);
                await trx.CommitAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                // Rolls back both entities and rethrows with the original and inner messages, the
                // same way as the create path.
                await trx.RollbackAsync(cancellationToken);
                // Formatiere den Exception-Fehler
                throw new InvalidOperationException("Error: " + ex.Message + " - Detail:" + ex.InnerException?.Message);
            }

            #endregion
        }

    }

}
