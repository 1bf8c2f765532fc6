/*
 * Serves one block of a device's synchronisation data. It first deletes the app sync rows of the
 * previous block for the same company, device and data type. It then reads the key rows recorded
 * for the requested block and passes their keys to a MediatR query chosen by the data type.
 * Company and user come from the current-user resolver, and the spare-part case also reads the
 * user's deposit from the view context. Because each call removes block n-1, asking for block n
 * acknowledges the block before it, and that earlier block cannot be fetched again afterwards.
 */
using System;
using MediatR;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.AppSync;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.Extensions.Primitives;
using CYNOVIK.RxPlusService.BL.Feature.Ticket;
using CYNOVIK.System.BL.Features.Language;
using CYNOVIK.MasterData.BL.Features.V0.Country;
using CYNOVIK.RxPlusService.BL.Features.Common;
using CYNOVIK.MasterData.BL.Features.V0.EnumDescription;
using CYNOVIK.RxPlusService.BL.Features.Employee;
using CYNOVIK.RxPlusService.BL.Features.Ticket;
using CYNOVIK.RxPlusService.BL.Features.Activity;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.ShippingAddress;
using CYNOVIK.MasterData.BL.Features.V0.Contact;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using CYNOVIK.System.BL.Features.Infobox;
using CYNOVIK.MasterData.BL.Features.V0.Note;
using CYNOVIK.MasterData.BL.Features.V0.ServiceManagementNote;
using CYNOVIK.MasterData.BL.Features.V0.Activity;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.RxPlusService.BL.Feature.Employee;
using CYNOVIK.RxPlusService.BL.Feature.User;
using CYNOVIK.RxPlusService.BL.Feature.Menu;
using CYNOVIK.RxPlusService.BL.Helpers;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.RxPlusService.BL.Feature.Synchronisation;

/// <summary>
/// Handles a SynchronisationDataQuery. The result always echoes device, type and block number, and
/// it gets Data only when rows exist for the block and the chosen query returns something.
/// </summary>
public class SynchronisationDataQueryHandler : IRequestHandler<SynchronisationDataQuery, SynchronisationDataDto>
{
    /// <summary>
    /// Holds the AppSyncData table of per-device key rows and runs the raw delete against it.
    /// </summary>
    private readonly AppSyncContext _Context;
    /// <summary>
    /// Read only by the SpareParts case, to look up the current user's deposit.
    /// </summary>
    private readonly ViewContext _ViewContext;
    /// <summary>
    /// Dispatches the per-type queries that load the actual records for the collected keys.
    /// </summary>
    private readonly IMediator _Mediator;
    /// <summary>
    /// Supplies the company ID that scopes every read and delete, and the user ID used for the
    /// deposit lookup.
    /// </summary>
    private readonly ICurrentUserResolverService _CurrentUserResolverService;


    public SynchronisationDataQueryHandler(
        AppSyncContext context,
        ViewContext viewContext,
        IMediator mediator,
        ICurrentUserResolverService currentUserResolverService )
    {
        _Context = context;
        _ViewContext = viewContext;
        _Mediator = mediator;
        _CurrentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Validates the request, deletes the previous block, loads the current block's keys, and then
    /// dispatches on request.Type. Any exception from the validation guards or the delete ends the
    /// call before any data is read.
    /// </summary>
    public async Task<SynchronisationDataDto> Handle ( SynchronisationDataQuery request, CancellationToken cancellationToken )
    {
        
        string companyId = _CurrentUserResolverService.GetCompanyID();
        // userId has no guard of its own; only the SpareParts case reads it.
        string userId = _CurrentUserResolverService.GetUserID();
        Guard.Against.NullOrWhiteSpace(companyId , nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.DeviceId, nameof(request.DeviceId));
        Guard.Against.Null(request.Type , nameof(request.Type));
        // Only zero is rejected here. Block 1 therefore deletes block 0, and a negative block
        // passes this check.
        Guard.Against.Zero(request.BlockNumber, nameof(request.BlockNumber));

        // The type column is compared with the upper-cased enum name, so Countries becomes
        // "COUNTRIES". For a value not defined in AppSyncDataType, GetName returns null and the
        // ToUpper call throws.
        var  appSyncDataTypeAsString = Enum.GetName(typeof(AppSyncDataType), request.Type)!.ToUpper();
        // EF Core turns the {0} to {3} placeholders into database parameters, so the values are
        // not spliced into the SQL text.
        var executedSql = "Delete from Appsyncdata where FIRMAID = {0} and APPSYNCDATABLOCKNUMBER = {1} and APPSYNCDATADEVICEID = {2} and APPSYNCDATATYPE = {3}";

        try
        {
            // The delete targets BlockNumber - 1. For a request of block 3, the rows of block 2
            // for this company, device and type are removed before block 3 is read.
            await _Context.Database.ExecuteSqlRawAsync( executedSql, new object[] { companyId, request.BlockNumber - 1, request.DeviceId, appSyncDataTypeAsString }, cancellationToken );
        }
        catch (Exception ex)
        {
            // The new exception carries only the two messages as text, not the caught exception as
            // its inner exception.
            throw new InvalidOperationException( $"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
        }

        // Built before the read so that both the empty return and the final return hand back the
        // same identifying fields.
        var result = new SynchronisationDataDto
        {
            DeviceId = request.DeviceId,
            Type = request.Type,
            BlockNumber = request.BlockNumber,
        };

        // Only the two key columns of the requested block are fetched. FkID feeds the Ids of every
        // keyed query, and FKIDAdditional is read only by the SpareParts case.
        var appSyncData = await _Context.AppSyncData
            .Where(q => q.FirmaID == companyId
                        && q.DeviceID == request.DeviceId
                        && q.Type == appSyncDataTypeAsString
                        && q.BlockNumber == request.BlockNumber)
            .Select( q => new  { FkID = q.FkID, FKIDAdditional = q.FKIDAdditional} )
            .ToListAsync( cancellationToken );
        
        // With no key rows for this block, no per-type query runs and Data stays unset, even for
        // types whose queries ignore the keys.
        if (!appSyncData.Any())
        {
            return result;
        }
        
        // A type without a case below leaves Data unset, because there is no default branch.
        switch (request.Type)
        {
            #region General

            // This case and UserLanguage ignore the collected keys. Each sends a parameterless
            // query and wraps its single result in a one-item list, and a null result leaves Data
            // unset.
            case AppSyncDataType.MaintenanceText:
                    var mySupport = await _Mediator.Send(new MenueQuery(), cancellationToken);
                    if(mySupport is not null)
                    { result.Data = new List<MenuItems>() { mySupport };  }
                    break;
            case AppSyncDataType.UserLanguage:
                var myLanguage = await _Mediator.Send(new UserSettingsQuery(), cancellationToken);
                if(myLanguage is not null)
                { result.Data = new List<UserSettings>() { myLanguage };  }
                break;
            
            // Most cases follow this pattern: the FkID of every row for the block becomes the
            // query's ID list.
            case AppSyncDataType.Language:
                result.Data = await _Mediator.Send(new LanguageQuery { Ids = appSyncData.Select(q => q.FkID).ToList() }, cancellationToken);
                break;
            
            case AppSyncDataType.Countries:
                result.Data = await _Mediator.Send(new CountryQuery { Ids = appSyncData.Select(q => q.FkID).ToList() }, cancellationToken);
                break;
            
            
            #endregion

            #region Tickets

            case AppSyncDataType.InvoiceTypes:
                result.Data = await _Mediator.Send(new SMInvoiceTypesQuery { Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            // This case and the EmailTypes and FaxTypes cases ignore the keys and send no
            // cancellation token.
            case AppSyncDataType.Descriptions:
                result.Data = await _Mediator.Send(new PhonetypesDescriptionQuery());
                break;
            
            case AppSyncDataType.EmailTypes:
                result.Data = await _Mediator.Send(new EmailtypesDescriptionQuery());
                break;
            
            case AppSyncDataType.FaxTypes:
                result.Data = await _Mediator.Send(new FaxtypesDescriptionQuery());
                break;
            
            case AppSyncDataType.Technicians:
                result.Data = await _Mediator.Send(new SMEmployeeQuery {Ids = appSyncData.Select(q => q.FkID).ToList() }, cancellationToken);
                break;
            
            case AppSyncDataType.ServiceOrders:
                // Besides the keys, the ticket list is limited to tickets in SMState.Open.
                result.Data = await _Mediator.Send(new SMTicketlistQuery {Ids = appSyncData.Select(q => q.FkID).ToList(), State = SMState.Open }, cancellationToken);
                break;
            
            case AppSyncDataType.TicketArticles:
                result.Data = await _Mediator.Send(new SMTicketArticlesQuery {Ids = appSyncData.Select(q => q.FkID).ToList() }, cancellationToken);
                break;
            
            case AppSyncDataType.TicketActivities:
                result.Data = await _Mediator.Send(new SMTicketActivityQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.Activities:
                result.Data = await _Mediator.Send(new SMActivityQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.Customers:
                result.Data = await _Mediator.Send(new CustomerQuery { Ids = appSyncData.Select(q => q.FkID).ToList() }, cancellationToken);
                break;
            
            case AppSyncDataType.ShippingAddresses:
                result.Data = await _Mediator.Send(new CustomerShippingAddressQuery {Ids = appSyncData.Select(q => q.FkID).ToList() }, cancellationToken);
                break;
            
            case AppSyncDataType.ContactPersons:
                result.Data = await _Mediator.Send(new ContactQuery { Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.AdditionalfieldsTicket:
                // These additional-field queries take the keys as FkIds instead of Ids.
                result.Data = await _Mediator.Send(new AdditionalfieldsTicketsQuery { FkIds = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.AdditionalfieldsActivity:
                result.Data = await _Mediator.Send(new AdditionalfieldsActivitiesQuery {FkIds = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.AdditionalfieldDefinitions:
                result.Data = await _Mediator.Send(new AdditionalfieldDefinitionValueQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.InfoBoxinitems:
                result.Data = await _Mediator.Send(new InfoboxfoldersQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.Notegroups:
                result.Data = await  _Mediator.Send(new NotegroupQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.ServicemanagennotegrooupsText:
                result.Data = await _Mediator.Send(new ServicemanangementNoteQuery { Ids = appSyncData.Select(q => q.FkID).ToList() }, cancellationToken);
                break;
            
            case AppSyncDataType.ActivityTimes:
                result.Data = await _Mediator.Send(new SMActivityTimeQuery {Ids = appSyncData.Select(q => q.FkID).ToList() }, cancellationToken);
                break;
            
            case AppSyncDataType.ActivityParts:
                result.Data = await _Mediator.Send(new ActivitySparePartQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.SpareParts:
                // Looks up the deposit of the current user in the employee view. With no matching
                // row, FirstOrDefaultAsync yields the default value, which is passed on as
                // DepositId.
                var depositId = await _ViewContext.ViewMitarbeiter
                    .Where(q => q.Benid == userId && q.Firmaid == companyId)
                    .Select( q => q.Depotid )
                    .FirstOrDefaultAsync(cancellationToken );
                
                // Every row supplies an article ID, but only rows with a non-empty FKIDAdditional
                // supply a serial number ID. With five rows of which two carry an additional key,
                // the query gets five article IDs and two serial number IDs.
                result.Data = await _Mediator.Send(new SMSparePartQuery 
                {
                    Direction = SparePartDirectionType.AllDeposit,
                    InStock = true,
                    ArticleIds = appSyncData.Select(q => q.FkID).ToList(),
                    SerialnumberIds = appSyncData.Where(q => !string.IsNullOrEmpty(q.FKIDAdditional)).Select( q => q.FKIDAdditional).ToList(),
                    DepositId = depositId
                }, cancellationToken);
                break;
            
            case AppSyncDataType.Classifications:
                // The classification and classification-definition queries also take the keys as
                // FkIds.
                result.Data = await _Mediator.Send(new SMTicketClassificationsQuery {FkIds = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.ClassificationDefinitions:
                result.Data = await _Mediator.Send(new ClassificationDefinitionValueQuery {FkIds = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            #endregion
            
            #region Protocol

            case AppSyncDataType.SerialnumberCounter:
                result.Data = await _Mediator.Send(new SerialnumberCounterQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.SMActivityQualitycontrol:
                // Both quality-control queries receive the keys as ActivityIds.
                result.Data = await _Mediator.Send(new SMActivityQualityControlQuery {ActivityIds = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.TicketactivityQualitycontrol:
                result.Data = await _Mediator.Send(new SMTicketArticleQualityControlQuery() {ActivityIds = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.SMTicketpriority:
                result.Data = await _Mediator.Send(new SMTicketPriorityQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.TechnicianTraveltimes:
                result.Data = await _Mediator.Send(new TravelTimeQuery {Ids = appSyncData.Select(q => q.FkID).ToList() } , cancellationToken);
                break;
            
            case AppSyncDataType.ServiceorderStates:
                // AddClosingStates = false is set on the state query alongside the keys.
                result.Data = await _Mediator.Send(new SMTicketStateQuery {Ids = appSyncData.Select(q => q.FkID).ToList(), AddClosingStates = false } , cancellationToken);
                break;
            
            
            #endregion
        }

        // Reached after any case, including a case that left Data unset because its query returned
        // null.
        return result;
    }
}
