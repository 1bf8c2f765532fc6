/*
 * Handles two MediatR requests for service tickets: creating a ticket together with its first
 * activity, and changing the contact and shipping address on a ticket's document. Creation first
 * resolves and checks the calendar period, register, state, activity register, activity type,
 * invoice type, employee and the optional team and priority, each failed lookup stopping the
 * request through a guard before any write. It then opens a transaction on
 * ServicemanagementContext, lets the pack services create the ticket and activity, adjusts the
 * tracked entities, links serial numbers and a contract, and saves and commits once at the end.
 * Any exception inside the transaction rolls it back and is rethrown as InvalidOperationException.
 * Patching follows the same load, guard, transaction, save and commit order.
 */
using System.Security.Claims;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.Rule;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Ticket;

public class TicketCommandHandler 
    : IRequestHandler<TicketPostCommand, TicketResult>,IRequestHandler<TicketPatchCommand, bool>
{
    #region Fields

    /// <summary>
    /// _Context is both queried here and passed into every pack service call, and the transactions
    /// of both handlers are opened on it.
    /// </summary>
    private readonly ServicemanagementContext _Context;
    private readonly ViewContext _ViewContext;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    private readonly IPackService _PackService;
    private readonly IPackService1 _PackService1;
    private readonly IPackService_Insert _PackService_Insert;
    private readonly IPackUty _PackUty;

    #endregion

    public TicketCommandHandler(ServicemanagementContext context,
        ViewContext viewContext, 
        IPackService packService,
        IPackService1 packService1,
        IPackService_Insert packService_Insert,
        IPackUty packUty,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;
        _PackService = packService;
        _PackService1 = packService1;
        _PackUty = packUty;
        _PackService_Insert = packService_Insert;
    }
    
    public async Task<TicketResult> Handle(TicketPostCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        string? ticketId;
        string? aktivityId;
        string? warning;
        var userId = _CurrentUserResolverService.GetUserID();
	    
        Guard.Against.NullOrWhiteSpace(companyId);
        Guard.Against.NullOrWhiteSpace(request.CustomerId);
        Guard.Against.NullOrWhiteSpace(request.EmployeeId);
        Guard.Against.NullOrWhiteSpace(request.Description);
	    
        var result = new TicketResult();

        // A missing or default document date becomes today; the period lookup and both create
        // calls below rely on it having a value.
        if (request.Documentdate == null || request.Documentdate == DateTime.MinValue)
        {
            request.Documentdate = DateTime.Today;
        }
	    
        // Picks the company's period row of type 1 whose begin and end dates enclose the document
        // date; its Kode is handed to both the ticket and activity creation.
        var period = await _Context.Jahre
            .Where(q => q.FirmaID == companyId && q.Typ == 1 && q.DatumBeginn <= request.Documentdate!.Value && q.DatumEnde >= request.Documentdate!.Value)
            .Select(q => new { q.Kode, q.ID })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(period, "Kalenderjahr", "Kalenderjahr nicht vorhanden");
	    
        var search = "";
        var sqlString = "";
	    
        // Without an explicit register, the user property APPSM_MULTITCKREGID_APPEND is tried
        // first and TICKET_REGISTER second. Each supplies a where-fragment that limits
        // ViewRegister, and the matching register with the lowest Regkode wins. If neither yields
        // a match, RegisterId stays empty and the guard after the register lookup rejects the
        // request.
        if (string.IsNullOrWhiteSpace(request.RegisterId))
        {
            search = await _PackUty.Getbenpropwhere1Async(_Context, companyId, userId, 
                "APPSM_MULTITCKREGID_APPEND", "regid");
            if (!string.IsNullOrWhiteSpace(search))
            {
                // In the interpolated string, {{0}} becomes a literal {0}, which FromSqlRaw binds
                // to companyId as a parameter. The fragment from the user property is inserted
                // into the WHERE clause as text.
                sqlString = $"Select * from ViewRegister where firmaid = {{0}} and ({search})";
                request.RegisterId = 
                (await _ViewContext.ViewRegister.FromSqlRaw(sqlString, companyId)
                    .OrderBy(q => q.Regkode)
                    .Select(q => q.Regid)
                    .FirstOrDefaultAsync(cancellationToken))!;
            }
        }
        if (string.IsNullOrEmpty(request.RegisterId))
        {
            search = await _PackUty.Getbenpropwhere1Async(_Context, companyId, userId, 
                "TICKET_REGISTER", "regid");
            
            if (!string.IsNullOrWhiteSpace(search))
            {
                sqlString = $"Select * from ViewRegister where firmaid = {{0}} and ({search})";
                request.RegisterId = 
                (await _ViewContext.ViewRegister.FromSqlRaw(sqlString, companyId)
                    .OrderBy(q => q.Regkode)
                    .Select(q => q.Regid)
                    .FirstOrDefaultAsync(cancellationToken))!;
            }
        }
	    
        var ticketRegister = await _Context.Register
            .Where(q => q.ID == request.RegisterId)
            .Select(q => new { q.ID, q.RegVerbundeneRegID })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(ticketRegister, "Register", "Register für Ticket nicht vorhanden");
	    
        var status = await _Context.SMZustaende
            .Where(q => q.ID == request.StateId)
            .Select(q => new { q.ID, q.Kode })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(status, "Status", "Status für neues Ticket nicht vorhanden");
	    
        // The activity is filed in the register linked to the ticket's register through
        // RegVerbundeneRegID, not in the ticket register itself.
        var aktRegister = await _Context.Register
            .Where(q => q.ID == ticketRegister.RegVerbundeneRegID)
            .Select(q => new { q.ID })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(aktRegister, "Register", "Register für Aktivität nicht vorhanden");
	    
        var aktArt = await _Context.AktivitaetenArten
            .Where(q => q.ID == request.ActivityTypeId)
            .Select(q => new { q.ID, q.Kode, q.SMFakArtID })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(aktArt, "Aktivitätsart", "Aktivitätsart für neue Aktivität nicht gefunden");
	    
        // The invoice type comes from the activity type; the request value is used only when the
        // activity type has none.
        var invoiceTypeId_NewActivity = aktArt.SMFakArtID;
	    
        if (string.IsNullOrWhiteSpace(invoiceTypeId_NewActivity))
        {
            invoiceTypeId_NewActivity = request.InvoiceTypeId_NewActivity;
        }
	    
        var smFakArt = await _Context.SMFakturierArten
            .Where(q => q.ID == invoiceTypeId_NewActivity)
            .Select(q => new { q.ID, q.Kode })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(smFakArt, "Fakturierart", "Fakturierart für neue Aktivität nicht gefunden");
	    
        var employee = await _Context.Mitarbeiter
            .Where(q => q.ID == request.EmployeeId)
            .Select(q => new { q.ID, q.Kode })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(employee, "Mitarbeiter", "Mitarbeiter nicht vorhanden");
	    
        if (!string.IsNullOrWhiteSpace(request.TeamId))
        {
            var team = await _Context.Teams
                .Where(q => q.ID == request.TeamId)
                .Select(q => new { q.ID })
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(team, "Team", "Team nicht vorhanden");
        }
        if (!string.IsNullOrWhiteSpace(request.PriorityId))
        {
            var priority = await _Context.Prioritaeten
                .Where(q => q.ID == request.PriorityId)
                .Select(q => new { q.ID })
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(priority, "Priorität", "Priorität nicht vorhanden");
        }
	    
        // The transaction is opened only after all lookups pass, so a failed validation leaves
        // nothing to roll back.
        await using var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
	    
        try
        {
            ticketId = "";
            aktivityId = "";
            
            (ticketId, warning, var aktivityWarning) = 
                await _PackService1.Createticket1Async(_Context,companyId,request.RegisterId, period.Kode, 
                    request.Documentdate!.Value, 
                    (DateTime.Now.Hour*3600) + (DateTime.Now.Minute*60) + DateTime.Now.Second, request.CustomerId, 
                    request.ShippingAddressId, request.ContactId, request.Description, status.ID, "", "", 0);
            // A non-empty first warning aborts creation. The exception is caught below, so the
            // transaction rolls back and the message is wrapped again as "Error: ... - Detail:".
            // The third value is only collected as a warning for the result.
            if (!string.IsNullOrWhiteSpace(warning))
            {
                throw new InvalidOperationException($"Fehler beim Erstellen des Tickets: {warning}");
            }

            result.Warning = aktivityWarning;
            result.TicketId = ticketId;
            
            // Loads the ticket the pack service created so that the following field changes are
            // tracked and written by the single SaveChangesAsync.
            var ticket = await _Context.Tickets
                .Where(q => q.ID == ticketId)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(ticket, "Ticket", "Ticket nicht vorhanden");
            result.DocumentId = ticket.DokID;
	        
            var document = await _Context.Dokumente
                .Where(q => q.ID == ticket.DokID)
                .FirstOrDefaultAsync(cancellationToken);

            if (!string.IsNullOrWhiteSpace(request.TechnicalDescription))
            {
                ticket.TechnischenText = 
                    HtmlHelper.ConvertTextToHTML(request.TechnicalDescription);
            }

            if (!string.IsNullOrWhiteSpace(request.CustomerDescription))
            {
                ticket.KundenText = 
                    HtmlHelper.ConvertTextToHTML(request.CustomerDescription);
            }
            
            if (!string.IsNullOrWhiteSpace(request.PriorityId))
            {
                ticket.PriorID = request.PriorityId;
            }

            // The given employee becomes both the current and the responsible employee of the
            // ticket.
            ticket.TckAktMitArbID = employee.ID;
            ticket.TckVerantwMitArbID = employee.ID;

            if (!string.IsNullOrWhiteSpace(request.TeamId))
            {
                ticket.TckAktTeamID = request.TeamId;
            }
            
            // When no team was given and none is already set, a team is filled in only if the
            // employee belongs to exactly one team; zero or several memberships leave it empty.
            if (string.IsNullOrEmpty(ticket.TckAktTeamID))
            {
                var teams = await _Context.TeamsMitarbeiter
                    .Where(q => q.MitArbID == employee.ID)
                    .Select(q => q.TeamID)
                    .ToListAsync(cancellationToken);
                if (teams.Count == 1)
                {
                    ticket.TckAktTeamID = teams[0];
                }
            }
	        
            (aktivityId, warning, var aktivityInfo) = await _PackService1.CreateaktivitaetAsync(_Context, ticket.FirmaID, ticket.ID, aktRegister.ID, 
                period.Kode, request.Documentdate.Value,  status.ID, invoiceTypeId_NewActivity,
                request.ActivityTypeId, employee.ID,"", "", 0);

            if (!string.IsNullOrWhiteSpace(warning))
            {
                throw new InvalidOperationException($"Fehler beim Erstellen der Aktivität: {warning}");
            }

            // The activity info is appended on a new line after any ticket warning, or becomes the
            // whole warning when there was none.
            if (!string.IsNullOrWhiteSpace(result.Warning))
            {
                result.Warning += Environment.NewLine + aktivityInfo;
            }
            else
            {
                result.Warning = aktivityInfo;
            }
            
            result.ActivityId = aktivityId;
	        
            var aktivity = await _Context.Aktivitaeten
                .Where(q => q.ID == aktivityId)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(aktivity, "Aktivität", "Aktivität nicht vorhanden");

            if (!string.IsNullOrWhiteSpace(request.TechnicalDescription))
            {
                aktivity.TechnischenText = 
                    HtmlHelper.ConvertTextToHTML(request.TechnicalDescription);
            }

            // The activity's customer text is used for invoicing only when
            // UseActivityDescriptionForInvoicing is true and
            // CustomerDescriptionOfTheActivityFromTicket is false or null.
            if (request.UseActivityDescriptionForInvoicing == true && 
                request.CustomerDescriptionOfTheActivityFromTicket != true)
            {
                aktivity.KundenTextFakturierung = true;
            }

            // For each requested serial number found, a ticket article line is created, and
            // contract ids are looked up from the document's customer and billing party, the
            // serial number and the activity's register, invoice type, activity type and team.
            if (request.SerialnumberIds is {Count: > 0})
            {
                var serialnumbers = await _Context.Seriennummern
                    .Where(q => request.SerialnumberIds!.Contains(q.ID))
                    .Select(q => new { q.ID, q.ArtID })
                    .ToListAsync(cancellationToken);
                foreach (var serialnumber in serialnumbers)
                {
                    await _PackService_Insert.CreateticketartikelAsync(_Context, ticket.ID, serialnumber.ArtID, 
                        serialnumber.ID, 1, 0);
                    var ergArlID = await _PackService.Getsmvertrids1Async(_Context,
                        document.KunID, document.KunRechnTraegerID, 
                        DateTime.Today, serialnumber.ID, 
                        aktivity.AktRegID, aktivity.SMFakArtID, aktivity.AktArtID, 1, 0, 
                        ticket.TckAktTeamID);
                    if (!string.IsNullOrWhiteSpace(ergArlID))
                    {
                        // The result is a semicolon-separated list and its first entry is taken,
                        // e.g. "A;B" gives "A". Because the loop overwrites SMVertrID, the last
                        // serial number that returns a contract decides the ticket's contract.
                        var vertrages = ergArlID.Split(';').ToList();
                        if (vertrages.Count > 0 && vertrages[0] != ticket.SMVertrID)
                        {
                            ticket.SMVertrID = vertrages[0];
                        }
                    }
                }
            }
            // The ticket and activity edits are saved before the commit; committing without this
            // call would leave them unwritten.
            await _Context.SaveChangesAsync(cancellationToken);
            await transaction.CommitAsync(cancellationToken);

            return result;
        }
        catch (Exception ex)
        {
            // Guard failures and cancellations inside the try are also caught here, so callers
            // always see InvalidOperationException with the original message and any inner
            // message, never the original exception type.
            await transaction.RollbackAsync(cancellationToken);
            throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }
    }
    

    /// <summary>
    /// Only values that are not null are copied onto the ticket's document, so null means "leave
    /// unchanged" while an empty string is still written. It returns true on success; a failure
    /// throws instead of returning false.
    /// </summary>
    public async Task<bool> Handle(TicketPatchCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.Id);
	    
        var ticket = await _Context.Tickets
            .Where(q => q.ID == request.Id)
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(ticket, "Ticket", "Ticket not found");
	    
	    // Contact and shipping address belong to the document linked through DokID, not to the
	    // ticket row itself, so a ticket without its document is rejected.
	    var document = await _Context.Dokumente
	        .Where(q => q.ID == ticket.DokID)
	        .FirstOrDefaultAsync(cancellationToken);
	    Guard.Against.Null(document, "Document", "Document not found");
	    
	    
	    await using var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
	    
	    try
	    {
		    if (request.ContactId != null)
		    {
			    document.KontaktID = request.ContactId;
		    }
		    
		    if (request.ShippingAddressId != null)
		    {
			    document.KzusAdrID = request.ShippingAddressId;
		    }
		    	    
		    await _Context.SaveChangesAsync(cancellationToken);
		    await transaction.CommitAsync(cancellationToken);
	        
		    return true;
	    }
	    catch (Exception ex)
	    {
		    await transaction.RollbackAsync(cancellationToken);
		    // As in the create handler, any failure is rolled back and rethrown as
		    // InvalidOperationException carrying the original and inner messages.
		    throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
	    }
    }
}
