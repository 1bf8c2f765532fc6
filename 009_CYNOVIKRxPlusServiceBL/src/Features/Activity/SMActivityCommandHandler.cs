/*
 * Handles three MediatR requests for service activities: creating an activity for a ticket,
 * patching an existing one, and assigning a batch of activities to one employee. The batch handler
 * sends one patch command per id back through the mediator. The patch handler changes fields and
 * the activity state, calls CloseActivity for the closing states, and then derives the ticket
 * state. It also notifies the Exchange appointment sync, the job parameter queue and the IOS API.
 * CloseActivity can store a signature image and, when closing with a follow-up visit, calls the
 * create handler directly. Every handler shares one tracked ServicemanagementContext, so a
 * SaveChangesAsync in any step also persists changes made earlier by the others.
 */
using System.Drawing.Imaging;
using System.Drawing;
using System.Text.RegularExpressions;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using JalraRo.BL;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Exchange;
using CYNOVIK.MasterData.BL.Features.V0.Jobexecparameter;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.System.BL.Features.Graphic;
using CYNOVIK.MasterData.BL.Common.Helpers.IosApi;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    /// <summary>
    /// MediatR resolves this single class for all three request types, so they share the contexts
    /// and the configuration snapshot below.
    /// </summary>
    public class SMActivityCommandHandler : IRequestHandler<SMActivityPostCommand, string>
        , IRequestHandler<SMActivityPatchCommand, string>
        , IRequestHandler<SMActivitiesAllocationPatchCommand, bool>
    {
        /// <summary>
        /// Tracked context used for every read that leads to a change and for all saves.
        /// </summary>
        private ServicemanagementContext _context { get; init; }
        /// <summary>
        /// Used only to read the customer's correspondence language for the IOS API notes.
        /// </summary>
        private ServicemanagementContextReadOnly _contextReadOnly { get; init; }
        /// <summary>
        /// Receives the INFO and ERROR log entries written by the create handler.
        /// </summary>
        private ProtokollContext _protokollContext { get; init; }
        private readonly IPackService1 _packService1;
        private IMediator _mediator { get; init; }
        private IIosApi _iosApi { get; init; }
        private ICurrentUserResolverService _currentUserResolverService { get; init; }
        /// <summary>
        /// Reads company settings; here it supplies the SMFAKARTID value for the default invoice
        /// type.
        /// </summary>
        private IPackAcslib _packAcsLib { get; set; }
        private readonly RxPlusServiceConfig _Config;

        public SMActivityCommandHandler(ServicemanagementContext context, ServicemanagementContextReadOnly contextReadOnly, ProtokollContext protokollContext, IPackService1 packService1, IOptionsSnapshot<RxPlusServiceConfig> config, IMediator mediator, IIosApi iosApi, ICurrentUserResolverService currentUserResolverService, IPackAcslib packAcsLib)
        {
            _context = context;
            _contextReadOnly = contextReadOnly;
            _protokollContext = protokollContext;
            _packService1 = packService1;
            // The options value is read once, so every request handled by this instance sees the
            // same configuration.
            _Config = config.Value;
            _mediator = mediator;
            _iosApi = iosApi;
            _currentUserResolverService = currentUserResolverService;
            _packAcsLib = packAcsLib;
        }

        /// <summary>
        /// Creates an activity through the pack service, then sets the descriptions and follow-up
        /// flag on the stored row. Missing request fields are filled with defaults and written back
        /// into the request object. The handler returns the new activity id.
        /// </summary>
        public async Task<string> Handle(SMActivityPostCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.TicketId, nameof(request.TicketId));
            Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));
            // Projects only the needed columns. AktivityRegisterId is the linked register of the
            // ticket's register, or "" when the ticket has none.
            var ticket = await _context.Tickets.Where(q => q.ID == request.TicketId).Select(q => new { FirmaID = q.FirmaID, ID = q.ID, AktivityRegisterId = q.Register_TckRegID != null ? q.Register_TckRegID.RegVerbundeneRegID : "" }).FirstOrDefaultAsync(cancellationToken);
            // An unknown ticket id stops here with an ArgumentNullException before anything is
            // created.
            Guard.Against.Null(ticket, nameof(ticket));
            var companyId = _currentUserResolverService.GetCompanyID();
            // The register, state and activity type defaults apply only to null or blank values,
            // so explicit values from callers such as CloseActivity are kept.
            if (String.IsNullOrWhiteSpace(request.RegisterId))
            {
                request.RegisterId = ticket.AktivityRegisterId;
            }
            if (String.IsNullOrWhiteSpace(request.StateId))
            {
                request.StateId = _Config.StateId_ActivityNew;
            }
            if (String.IsNullOrWhiteSpace(request.ActivityTypeId))
            {
                request.ActivityTypeId = _Config.ActivityTypeId_NewActivity;
            }
            // The invoice type is looked up only when the request leaves it blank and the
            // configured list is not empty. The company setting SMFAKARTID must match a list entry
            // exactly. Example: with the list "A;B;C", the setting "B" gives "B", while "D" gives
            // null. Entries are not trimmed, so "A; B" does not match "B".
            if (String.IsNullOrWhiteSpace(request.InvoiceTypeId) && !String.IsNullOrWhiteSpace(_Config.InvoiceTypeIds))
            {
                string invoiceTypeIdRadix = await _packAcsLib.GeteinstellungendataAsync(_context, companyId, "SM", "SMFAKARTID", "");
                if (!String.IsNullOrWhiteSpace(invoiceTypeIdRadix))
                {
                    List<string> invoiceTypeIds = _Config.InvoiceTypeIds.Split(';')?.ToList();
                    //invoiceTypeIdRadix must be exist in the list :)
                    request.InvoiceTypeId = invoiceTypeIds.Where(q => q == invoiceTypeIdRadix).FirstOrDefault();
                }
            }
            if (!request.Date.HasValue)
            {
                // DateTime.Today carries no time part, so the year lookup below compares whole
                // days.
                request.Date = DateTime.Today;
            }
            // Picks the code of the company's Jahre row with Typ 1 whose begin and end dates
            // enclose the activity date. When no row matches, null is passed on to the pack
            // service.
            string year = await _context.Jahre.Where(q => q.FirmaID == ticket.FirmaID && q.Typ == 1 && q.DatumBeginn <= request.Date.Value && q.DatumEnde >= request.Date.Value).Select(q => q.Kode).FirstOrDefaultAsync(cancellationToken);
            try
            {
                // The pack service returns a tuple: Item1 is the new activity id and Item2 is an
                // error text.
                var Result = await _packService1.CreateaktivitaetAsync(_context, ticket.FirmaID, ticket.ID, request.RegisterId, year, request.Date.Value, request.StateId, request.InvoiceTypeId, request.ActivityTypeId, request.EmployeeId, "", "", 1);
                // Failure is recognised only when no id came back and an error text is present. If
                // both are empty, the lookup below finds nothing and the Guard throws instead.
                if (String.IsNullOrWhiteSpace(Result.Item1) && !String.IsNullOrWhiteSpace(Result.Item2))
                {
                    await ProtocollHelper.CreateProtocoll(_protokollContext, ticket.FirmaID, _currentUserResolverService.GetUserID(), "WS_SMActivityPostCommand", "ERROR", $"Error on call PackService1.Createaktivitaet: {Result.Item2}", cancellationToken);
                    // This throw is inside the try, so the catch wraps it again and the final
                    // message reads "Error: Error: <text> - Detail:".
                    throw new InvalidOperationException($"Error: {Result.Item2}");
                }
                var aktivitaet = await _context.Aktivitaeten.FirstOrDefaultAsync(q => q.ID == Result.Item1, cancellationToken);
                Guard.Against.Null(aktivitaet, nameof(aktivitaet));

                if (request.FollowUpVisitType.HasValue)
                    aktivitaet.Nachbesuch = (int)request.FollowUpVisitType.Value;
                // The technical text is always assigned and cut to 3400 characters, whereas the
                // customer text below is only set when one is given.
                aktivitaet.TechnischenText = HtmlHelper.GetHTMLTextWithMaxLength(request.TechnicalDescription, 3400);
                // When the configuration takes the customer description from the ticket, neither
                // the customer text nor the invoicing flag is touched here.
                if (!_Config.CustomerDescriptionOfTheActivityFromTicket) // manage usally
                {
                    if (!String.IsNullOrWhiteSpace(request.CustomerDescription))
                    {
                        aktivitaet.KundenText = HtmlHelper.GetHTMLTextWithMaxLength(request.CustomerDescription, 3400);
                    }
                    if (_Config.UseActivityDescriptionForInvoicing)
                    {
                        aktivitaet.KundenTextFakturierung = true;
                    }
                }
                // Because the context is shared, this save also stores any pending changes of a
                // closing activity when called from CloseActivity.
                await _context.SaveChangesAsync(cancellationToken);
                await ProtocollHelper.CreateProtocoll(_protokollContext, ticket.FirmaID, _currentUserResolverService.GetUserID(), "WS_SMActivityPostCommand", "INFO", $"Activity created: {aktivitaet.ID}", cancellationToken);
                return aktivitaet.ID;
            }
            catch (Exception ex)
            {
                // Every failure, including Guard exceptions, leaves as InvalidOperationException
                // carrying the message and the first inner message.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        /// <summary>
        /// Applies only the fields present in the request, turns the symbolic State into a
        /// configured state id, and adjusts the ticket state. It then triggers the external
        /// notifications and returns the activity id.
        /// </summary>
        public async Task<string> Handle(SMActivityPatchCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
            //state
            if (!string.IsNullOrWhiteSpace(request.StateId))
            {
                // The explicit state id is only checked for existence, and before the activity is
                // loaded, so an unknown state fails fast.
                var stateDb = await _context.SMZustaende.Where(q => q.ID == request.StateId).Select(q => new { ID = q.ID }).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(stateDb, "State", "State not found");
            }
            var activityDb = await _context.Aktivitaeten.FirstOrDefaultAsync(q => q.ID == request.Id, cancellationToken);
            Guard.Against.Null(activityDb, nameof(activityDb));

            try
            {
                bool activityNeedToUpdate = false;
                bool recalculateTicketState = false;
                // Only null skips the employee, so an empty string clears it. Changing the
                // employee or the state sets activityNeedToUpdate, which later triggers the
                // Exchange appointment sync.
                if (request.EmployeeId != null)
                {
                    activityDb.MitArbID = request.EmployeeId;
                    activityNeedToUpdate = true; 
                }
                if (!String.IsNullOrWhiteSpace(request.StateId))
                {
                    activityDb.SMZustandID = request.StateId;
                    activityNeedToUpdate = true;
                }
                // Type, invoice type, description and unit changes do not set
                // activityNeedToUpdate, so on their own they do not trigger the appointment sync.
                if (request.ActivityTypeId != null)
                {
                    activityDb.AktArtID = request.ActivityTypeId;
                }
                if (request.InvoiceTypeId != null)
                {
                    activityDb.SMFakArtID = request.InvoiceTypeId;
                }
                if (request.TechnicalDescription != null)
                {
                    activityDb.TechnischenText = HtmlHelper.GetHTMLTextWithMaxLength(request.TechnicalDescription, 3400);
                }
                if (request.CustomerDescription != null)
                {
                    activityDb.KundenText = HtmlHelper.GetHTMLTextWithMaxLength(request.CustomerDescription, 3400);
                }
                if (request.UnitUp.HasValue)
                {
                    activityDb.UnitUp = request.UnitUp.Value;
                }
                if (request.UnitUpDateTime.HasValue)
                {
                    activityDb.DatumUhrzeitUnitUp = request.UnitUpDateTime.Value;
                }
                // statusID is the new activity state from the symbolic State. templateStatusID is
                // the candidate for the ticket state.
                string statusID = "";
                string templateStatusID = "";
                // The symbolic State is mapped only when no explicit StateId was given, so an
                // explicit id wins. Reactivation and Allocation also become the ticket state
                // directly. EditingInPlanning asks for the ticket state to be recalculated, and
                // the closing states leave the ticket decision for later.
                if (String.IsNullOrWhiteSpace(request.StateId))
                {
                    if (request.State.HasValue)
                    {
                        if (request.State == SMState.EditingInPlanning)
                        {
                            statusID = _Config.StateId_ActivityFromEditingInPlanning;
                            recalculateTicketState = true;
                        }
                        else if (request.State == SMState.Reactivation)
                        {
                            statusID = _Config.StateId_ActivityReactivation;
                            templateStatusID = statusID;
                        }
                        else if (request.State == SMState.Allocation)
                        {
                            statusID = _Config.StateId_ActivityAllocation;
                            templateStatusID = statusID;
                        }
                        else if (request.State == SMState.Closing)
                        {
                            statusID = _Config.StateId_ActivityClosing;
                        }
                        else if (request.State == SMState.ClosingWithVerification)
                        {
                            statusID = _Config.StateId_ActivityClosingWithVerification;
                        }
                        else if (request.State == SMState.ClosingWithAFollowupVisit)
                        {
                            activityDb.Nachbesuch = (int)FollowUpVisitType.FollowUpVisit;
                            statusID = _Config.StateId_ActivityClosingWithAFollowupVisit;
                        }
                        // A State without a branch here, or a branch whose configuration value is
                        // empty, leaves statusID blank and aborts the patch.
                        if (String.IsNullOrWhiteSpace(statusID))
                            throw new InvalidOperationException("StatusID not defined in configuration");
                        activityDb.SMZustandID = statusID;
                        activityNeedToUpdate = true; /*se è cambiato lo stato*/
                    }
                }
                if (request.NextActivityDescription != null)
                {
                    // The note goes to the serial number of the ticket's first item that has a
                    // Snid, ordered by Position and then ID. If there is no such item or serial
                    // number, it is dropped without error.
                    var ticketartikel = await _context.TicketsArtikel.Where(q => q.TckID == activityDb.TckID && !String.IsNullOrEmpty(q.Snid)).OrderBy(q => q.Position).ThenBy(q => q.ID).Select(q => new { ID = q.ID, Snid = q.Snid }).FirstOrDefaultAsync(cancellationToken);
                    if (ticketartikel != null)
                    {
                        var serialnumber = await _context.Seriennummern.Where(q => q.ID == ticketartikel.Snid).FirstOrDefaultAsync(cancellationToken);
                        if (serialnumber != null)
                            serialnumber.NotizNextAktivitaet = request.NextActivityDescription;
                    }
                }
                // This tests the symbolic State, not StateId, so closing work also runs when an
                // explicit StateId was sent together with a closing State.
                if (request.State == SMState.Closing || request.State == SMState.ClosingWithVerification || request.State == SMState.ClosingWithAFollowupVisit)
                {
                    await this.CloseActivity(request, activityDb, cancellationToken);
                }
                // The activity's new state must be saved before the queries below, which read
                // activity states from the database.
                await _context.SaveChangesAsync(cancellationToken);
                string language = "";
                //ticket
                var ticket = await _context.Tickets.Where(q => q.ID == activityDb.TckID).FirstOrDefaultAsync(cancellationToken);
                if (ticket != null)
                {
                    // The language is the correspondence language of the address of the customer
                    // on the ticket's document. It decides which IOS API note field is filled.
                    language = await _contextReadOnly.Dokumente.Where(q => q.ID == ticket.DokID).Select(q => q.Kunden.Adressen.KorrSprID).FirstOrDefaultAsync(cancellationToken);
                    if (request.State == SMState.ClosingWithAFollowupVisit)
                    {
                        // Closing with a follow-up visit moves the ticket to the configured
                        // follow-up ticket state, or to the new-ticket state when that is not set.
                        string ticketStatusID = !String.IsNullOrWhiteSpace(_Config.StateId_TicketClosingWithAFollowupVisit) ? _Config.StateId_TicketClosingWithAFollowupVisit : _Config.StateId_TicketNew;
                        templateStatusID = ticketStatusID;
                    }
                    else if (request.State == SMState.ClosingWithVerification)
                    {
                        templateStatusID = _Config.StateId_TicketClosingWithVerification;
                    }
                    // This completion check runs for a closing State only while no ticket state
                    // has been chosen yet. That is plain Closing, or the other closings when their
                    // config is empty. The ticket becomes completed when none of its non-template
                    // activities remains outside a Done state. Example: two activities, one
                    // already Done and the current one just closed into a Done state, leave zero
                    // open, so the ticket is completed.
                    if (String.IsNullOrWhiteSpace(templateStatusID) && !String.IsNullOrWhiteSpace(_Config.StateId_TicketCompleted) && ((request.State == SMState.Closing || request.State == SMState.ClosingWithAFollowupVisit || request.State == SMState.ClosingWithVerification)))
                    {
                        var stateIdsDone = await _context.SMZustaende.Where(q => q.Status == (int)SMState.Done).Select(q => q.ID).ToListAsync(cancellationToken);
                        var activities = await _context.Aktivitaeten.Where(q => q.TckID == activityDb.TckID && q.Template == false && !stateIdsDone.Contains(q.SMZustandID)).Select(q => new { ID = q.ID }).ToListAsync(cancellationToken);
                        if (activities == null || activities.Count == 0)
                        {
                            templateStatusID = _Config.StateId_TicketCompleted;
                        }
                    }
                    if (!String.IsNullOrWhiteSpace(templateStatusID))
                    {
                        ticket.SMZustandID = templateStatusID;
                    }
                    else if (recalculateTicketState)
                    {
                        // Recalculation after EditingInPlanning: a ticket with one activity takes
                        // that activity's saved state. Otherwise the new statusID is taken only if
                        // the current ticket state matches no activity. Example: ticket state X
                        // with activity states {P, Q} becomes statusID, while ticket state P
                        // stays.
                        var sql = await _context.Aktivitaeten.Where(q => q.TckID == activityDb.TckID).Select(q => new { ID = q.ID, SMZustandID = q.SMZustandID }).ToListAsync(cancellationToken);
                        if (sql.Count == 1)
                        {
                            templateStatusID = sql.FirstOrDefault().SMZustandID;
                        }
                        else
                        {
                            var stateIdsInDb = sql.Select(q => q.SMZustandID).Distinct().ToList();
                            if (!stateIdsInDb.Contains(ticket.SMZustandID))
                            {
                                templateStatusID = statusID; // Wenn tickets.Smzustandid einen Wert hat, der nicht einem Smzustandid von den Aktivitaetenzeilen entspricht, wird der neue Status uebernommen.
                            }
                        }
                    }
                    if (!String.IsNullOrWhiteSpace(templateStatusID))
                    {
                        ticket.SMZustandID = templateStatusID;
                    }
                }
                // Second save, for the ticket state and the serial number note.
                await _context.SaveChangesAsync(cancellationToken);
                if (activityNeedToUpdate)
                {
                    // The appointment is created or updated in Exchange only when the settings
                    // query reports the integration as usable.
                    bool enabled = await _mediator.Send(new ExchangeRadixValidSettingsQuery(), cancellationToken);
                    if (enabled)
                    {
                        await _mediator.Send(new ExchangeRadixCreateUpdateAppointmentCommand() { ActivityId = activityDb.ID }, cancellationToken);
                    }
                }
                if (request.ReportEmails != null && request.ReportEmails.Count > 0)
                {
                    // One job parameter row is queued per address, carrying the activity id under
                    // AKTID and the address under email.
                    foreach (string email in request.ReportEmails)
                    {
                        await _mediator.Send(new JobexecparameterPostCommand()
                        {
                            Call = "CLSJOBEXEC1597SENDWEBARBEITSBERICHT",
                            State = 0,
                            Code1 = "AKTID",
                            Value1 = activityDb.ID,
                            Code2 = "email",
                            Value2 = email
                        }, cancellationToken);
                    }
                }
                //<IOS-API>
                if (request.State != null || !string.IsNullOrWhiteSpace(request.TechnicalDescription) || !string.IsNullOrWhiteSpace(request.CustomerDescription))
                {
                    // The IOS API is told when a State was sent or a description is non-blank.
                    // Line breaks of every kind become "<br>", and Conclude is true only for the
                    // three closing states.
                    TodoPatch request2 = new TodoPatch()
                    {
                        ActivityId = request.Id,
                        TechnicalDescription = !string.IsNullOrWhiteSpace(request.TechnicalDescription) ? Regex.Replace(request.TechnicalDescription, @"(\r\n|\r|\n)", "<br>") : null,
                        Conclude = request.State == SMState.Closing || request.State == SMState.ClosingWithVerification || request.State == SMState.ClosingWithAFollowupVisit ? true : false
                    };
                    if (!string.IsNullOrWhiteSpace(request.CustomerDescription))
                    {
                        // The customer note lands in exactly one field by the trimmed language:
                        // "IT" fills CustomerNoteIt, "EN" fills CustomerNoteEn, and anything else,
                        // including null, fills CustomerNote. Example: " EN " is trimmed to "EN"
                        // and fills CustomerNoteEn.
                        request2.CustomerNote = (language?.Trim() != "IT" && language?.Trim() != "EN") ? Regex.Replace(request.CustomerDescription, @"(\r\n|\r|\n)", "<br>") : null;
                        request2.CustomerNoteIt = language?.Trim() == "IT" ? Regex.Replace(request.CustomerDescription, @"(\r\n|\r|\n)", "<br>") : null;
                        request2.CustomerNoteEn = language?.Trim() == "EN" ? Regex.Replace(request.CustomerDescription, @"(\r\n|\r|\n)", "<br>") : null;
                    }
                    await IosApiHelper.TodoPatchAsync(_iosApi, _Config.IosApiUrl, _Config.IosApiKey, request2, _currentUserResolverService.GetCompanyID(), _currentUserResolverService.GetUserID(), _protokollContext, cancellationToken);
                }
                //<IOS-API>
                return activityDb.ID;
            }
            catch (Exception ex)
            {
                // Wraps failures the same way as the create handler, including exceptions from
                // CloseActivity and the nested create call.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        /// <summary>
        /// Returns false without changes when there are no ids. Otherwise each id runs the full
        /// patch handler through the mediator with the Allocation state, so the configured
        /// allocation id becomes the state of both the activity and its ticket. An exception stops
        /// the loop, and activities already patched stay saved.
        /// </summary>
        public async Task<bool> Handle(SMActivitiesAllocationPatchCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));
            if (request.Ids == null || request.Ids.Count == 0)
            {
                return false;
            }
            foreach (string id in request.Ids)
            {
                await _mediator.Send(new SMActivityPatchCommand()
                {
                    Id = id,
                    EmployeeId = request.EmployeeId,
                    State = SMState.Allocation //200
                }, cancellationToken);
            }
            return true;
        }

        /// <summary>
        /// Called from the patch handler before its first save; changes here are tracked on the
        /// same context and saved with the activity.
        /// </summary>
        public async Task<bool> CloseActivity(SMActivityPatchCommand request, AktivitaetenDb aktivitaet, CancellationToken cancellationToken)
        {
            // The signature name is stored only together with image data.
            if (!string.IsNullOrWhiteSpace(request.SignatureImageData))
            {
                aktivitaet.NameBezugsperson = request.SignatureName;
                string theToConvertString = request.SignatureImageData;
                if (!string.IsNullOrWhiteSpace(request.SignaturePenColor))
                {
                    // The pen color is first remapped to black, and the recolored image is used
                    // from then on.
                    theToConvertString = ConvertBase64SignaturePenColor(request.SignatureImageData, request.SignaturePenColor);
                }

                // The same data is decoded twice. The target is wiped to white and the source is
                // drawn over it, so transparent pixels end up white before the JPEG encoding,
                // which has no alpha channel.
                Image targetImage = ConvertBase64StringToImage(theToConvertString);
                Image sourceImge = ConvertBase64StringToImage(theToConvertString);

                #region creo la nuova immagine
                Graphics e = Graphics.FromImage(targetImage);
                e.Clear(Color.White);
                e.DrawImage(sourceImge, new Rectangle(new Point(), sourceImge.Size), new Rectangle(new Point(), sourceImge.Size), GraphicsUnit.Pixel);
                #endregion

                //Converto in array di byte
                var stringToSend = ConvertGraphicsToByteArray(targetImage);

                // The graphic is stored with the activity id as its code, and the returned graphic
                // id links it to the activity.
                aktivitaet.GrafikID = await _mediator.Send(new GraphicPostCommand()
                {
                    CompanyId = aktivitaet.FirmaID,
                    Graphic = stringToSend,
                    Code = aktivitaet.ID,
                    Filename = "signature.jpeg",
                });
            }
            if (request.State == SMState.ClosingWithVerification)
            {
            }
            else if (request.State == SMState.ClosingWithAFollowupVisit)
            {
                // A follow-up close marks this activity and creates a new one for the same ticket
                // and register.
                aktivitaet.Nachbesuch = (int)FollowUpVisitType.FollowUpVisit;
                //ActivityNew for followup visit
                if (String.IsNullOrWhiteSpace(request.NextActivityEmployeeId))
                {
                    // The next employee and technical text default to the closed activity's values
                    // and are written back into the request.
                    request.NextActivityEmployeeId = aktivitaet.MitArbID;
                }
                if (String.IsNullOrWhiteSpace(request.NextActivityTechnicalDescription))
                {
                    request.NextActivityTechnicalDescription = aktivitaet.TechnischenText;
                }
                SMActivityPostCommand newActivityFFollowUp = new SMActivityPostCommand()
                {
                    TicketId = aktivitaet.TckID,
                    RegisterId = aktivitaet.AktRegID,
                    EmployeeId = request.NextActivityEmployeeId,
                    InvoiceTypeId = aktivitaet.SMFakArtID,
                    StateId = _Config.StateId_ActivityNew,
                    ActivityTypeId = !String.IsNullOrWhiteSpace(_Config.ActivityTypeId_FollowUpActivity) ? _Config.ActivityTypeId_FollowUpActivity : aktivitaet.AktArtID,
                    CustomerDescription = "",
                    TechnicalDescription = request.NextActivityTechnicalDescription,
                    FollowUpVisitType = FollowUpVisitType.FollowUpVisit
                };
                // A configured state for follow-up activities overrides the new-activity state set
                // above.
                if (!String.IsNullOrWhiteSpace(_Config.StateId_ActivityNewOnClosingWithAFollowupVisit))
                {
                    newActivityFFollowUp.StateId = _Config.StateId_ActivityNewOnClosingWithAFollowupVisit;
                }
                // The mapping has the form "old=new". With "A=B", a closed activity of invoice
                // type A gives the follow-up type B, while other types are copied unchanged. A
                // value without exactly one "=" is ignored.
                if (!String.IsNullOrWhiteSpace(_Config.InvoiceTypeIdMapping_ForNewActivityOnClosingWithAFollowupVisit))
                {
                    string[] mapping = _Config.InvoiceTypeIdMapping_ForNewActivityOnClosingWithAFollowupVisit.Split("=");
                    if (mapping.Length == 2 && aktivitaet.SMFakArtID == mapping[0] && !String.IsNullOrWhiteSpace(mapping[1]))
                    {
                        newActivityFFollowUp.InvoiceTypeId = mapping[1];
                    }
                }
                // The create handler is called directly rather than through the mediator. Its save
                // also persists this activity's pending closing changes, and its exceptions reach
                // the patch handler's catch.
                await Handle(newActivityFFollowUp, cancellationToken);
            }
            return true;
        }

        /// <summary>
        /// Image.FromStream needs its stream for the image's whole lifetime, so the decoded image
        /// is copied into a new Bitmap that outlives both disposed objects. Invalid base64 throws a
        /// FormatException.
        /// </summary>
        private Image ConvertBase64StringToImage(string base64)
        {
            using (var memoryStream = new MemoryStream(Convert.FromBase64String(base64)))
            {
                using (var streamImage = Image.FromStream(memoryStream))
                {
                    return new Bitmap(streamImage);
                }
            }
        }

        /// <summary>
        /// Encodes as JPEG with the default encoder settings.
        /// </summary>
        private byte[] ConvertGraphicsToByteArray(Image img)
        {
            using (var memoryStream = new MemoryStream())
            {
                img.Save(memoryStream, ImageFormat.Jpeg);
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Replaces every pixel whose color exactly equals the given HTML color, such as "#0000FF"
        /// or a color name, with black. Anti-aliased edge pixels of other shades keep their color.
        /// The result is returned as base64 JPEG, and CloseActivity decodes it again.
        /// </summary>
        private string ConvertBase64SignaturePenColor(string base64ToConvert, string originalPenColor)
        {
            using (Image originalImg = ConvertBase64StringToImage(base64ToConvert))
            using (Image editableImg = ConvertBase64StringToImage(base64ToConvert))
            using (Graphics graphics = Graphics.FromImage(editableImg))
            {
                var theColorMap = new ColorMap()
                {
                    OldColor = ColorTranslator.FromHtml(originalPenColor),
                    NewColor = Color.Black
                };
                var attr = new ImageAttributes();

                attr.SetRemapTable(new[] { theColorMap });

                // The canvas is cleared to white before the remapped original is drawn, so the
                // copy's own pixels do not show through transparent areas.
                graphics.Clear(Color.White);
                graphics.DrawImage(originalImg, new Rectangle(new Point(), originalImg.Size), 0, 0, originalImg.Width, originalImg.Height, GraphicsUnit.Pixel, attr);
                return Convert.ToBase64String(ConvertGraphicsToByteArray(editableImg));
            }
        }
    }
}
