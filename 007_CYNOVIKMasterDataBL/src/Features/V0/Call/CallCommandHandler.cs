/*
 * Creates, updates and patches service calls and keeps their classification and state history in
 * step. A post validates referenced IDs through CheckData, then either inserts a new call numbered
 * from a newly added serial number row or overwrites an existing one. It saves the call and then
 * sets or deletes its classification through setClassification. A patch loads the call, validates
 * only the IDs it carries, sets the classification, then maps the request onto the tracked entity.
 * Both paths then write one history row the first time a given user moves a call into a fixed
 * state ID, and report that through StateChanged.
 */
using System.Collections;
using System.Data;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.CallClassification;
using CYNOVIK.MasterData.BL.Features.V0.CallInformation;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Mappers;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using static Dapper.SqlMapper;

namespace CYNOVIK.MasterData.BL.Features.V0.Call;

/// <summary>
/// Calls, states, teams, priorities and employees are looked up in the service management context,
/// while customers, contacts, addresses, serial numbers and classifications come from the master
/// data contexts.
/// </summary>
public class CallCommandHandler : IRequestHandler<CallPostCommand, CallResponse>
{
    private readonly ServicemanagementContext _Context;
    private readonly MasterDataContext _MasterDataContext;
    private readonly MasterDataContextReadOnly _MasterDataContextReadOnly;
    private readonly Infrastructure.Packages.IPackService1 _PackService1;
    private readonly Infrastructure.Packages.IPackAcslib _PackAcslib;
    private readonly ViewContext _ViewContext;
    /// <summary>
    /// Supplies the user name, author and machine written into calls and history rows; author
    /// fields fall back to the user name when the resolver has no author.
    /// </summary>
    private readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService _CurrentUserResolverService;
    
    public CallCommandHandler(ServicemanagementContext context, MasterDataContext masterdatacontext, MasterDataContextReadOnly masterdatacontextReadOnly, Infrastructure.Packages.IPackService1 packService1, Infrastructure.Packages.IPackAcslib packAcslib, ViewContext viewContext, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _MasterDataContext = masterdatacontext;
        _MasterDataContextReadOnly = masterdatacontextReadOnly;
        _PackService1 = packService1;
        _PackAcslib = packAcslib;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;
    }
    
    /// <summary>
    /// Post path: validate, then create or update the call, save it, classify it and possibly add a
    /// history row; classification and history both need the saved call's Id, so they come after
    /// the save.
    /// </summary>
    public async Task<CallResponse> Handle(CallPostCommand request, CancellationToken cancellationToken)
    {
        CallResponse callResult = new CallResponse
        {
        };
        #region CheckData
        // CheckData writes the checked IDs back onto this same request object, so its return value
        // is not needed here; all lookups run before anything is written.
        await this.CheckData(request);
        #endregion 

        // default catalog comment if the caller did not provide it
        request = request with
        {
            KatalogKommentar = string.IsNullOrWhiteSpace(request.KatalogKommentar) ? " " : request.KatalogKommentar
        };

        // The resolved current user wins, and request.UserId is used only when the resolver has no
        // user name; the result becomes the call's author and the history row's user.
        var userId = _CurrentUserResolverService.CurrentUserName ?? request.UserId;

        CallsDb? call;
        // A blank Id means a new call; any other Id must name an existing call.
        if (string.IsNullOrWhiteSpace(request.Id))
        {
            // Mapping gives the new entity all request values first; the fields set below then
            // override whatever the mapping copied.
            call = request.Adapt<CallsDb>();
            var seriennummer = new CYNOVIK.MasterData.BL.Infrastructure.MasterData.SeriennummernDb()
            {
                SeriennummerDefinitionID = "ANRUF",
                FirmaID = request.CompanyId
            };
            await _MasterDataContextReadOnly.AddAsync(seriennummer, cancellationToken);
            await _MasterDataContextReadOnly.SaveChangesAsync(cancellationToken);
            // Reads back the serial number row added above (its ID was set on add) for the same
            // company and definition and takes its ID as the call number.
            var nummer = await _MasterDataContextReadOnly.Seriennummern.Where(q =>
                    q.ID == seriennummer.ID &&
                    q.FirmaID == seriennummer.FirmaID &&
                    q.SeriennummerDefinitionID == seriennummer.SeriennummerDefinitionID).AsNoTracking().OrderByDescending(x => x.Datum).FirstOrDefaultAsync();
            // Without the read-back row there is no call number, so the post stops before the call
            // is added.
            if (nummer == null)
            {
                throw new BaseExceptionHandling(application: string.Empty, user: string.Empty, device: null, version: string.Empty, source: string.Empty, target: string.Empty, hint: "Error in Call: serial number not found", stackTrace: null, parameters: null, innerMessage: null, innerStackTrace: null, innerSource: null);
            }
            call.ClassificationGroupId = request.CompanyId;
            call.Number = nummer.ID;
            call.AuthorId = userId;
            // Date and time of a new call are always taken from the server clock, whatever the
            // request held for them.
            call.Date = DateTime.Now;
            call.Time = DateTime.Now.TimeOfDay;
           
            
            // Audit timestamps from the request are kept only when given; a null leaves whatever
            // the mapping produced.
            if(request.CreatedAt != null)
            {
                call.CreatedAt = request.CreatedAt;
            }

            if (request.UpdatedAt != null)
            {
                call.UpdatedAt = request.UpdatedAt;
            }

            // AddAsync only tracks the entity; the row is written by the save below.
            await _Context.Calls.AddAsync(call, cancellationToken);
        }
        else
        {
            // The existing call is loaded and overwritten with the request values; a missing call
            // stops the post as it stops a patch.
            call = await _Context.Calls.FirstOrDefaultAsync(x => x.Id == request.Id, cancellationToken: cancellationToken);
            if (call == null)
            {
                throw new BaseExceptionHandling(application: string.Empty, user: string.Empty, device: null, version: string.Empty, source: string.Empty, target: string.Empty, hint: "Error in Call Checkdata: Call does not exit", stackTrace: null, parameters: null, innerMessage: null, innerStackTrace: null, innerSource: null);
            }
            // Copies the request onto the tracked entity; Update then marks the entity modified so
            // its mapped columns are written on save.
            request.Adapt(call);
            _Context.Calls.Update(call);
        }

        // One save covers either the insert or the update.
        await _Context.SaveChangesAsync(cancellationToken);

        // The classification is set after the call row is saved, using the call's Id, which a new
        // call now has.
        await setClassification(request.CompanyId, call!.Id, request.Classification, cancellationToken);
        
        // create response and return
        callResult.Call = call!;
        // StateChanged starts false and only the history insert below sets it to true.
        callResult.StateChanged = false;
        // The history check runs only when the saved call holds this one fixed state ID; in every
        // other case StateChanged stays false.
        if (call?.StateId == "0215A4B0A814")
        {
            var sql = @" SELECT COUNT(*) as Ant from V0_AnrufVerlaeufe where UserID = :UserID and AnrufID = :AnrufID and StateID ='0215A4B0A814'";
            // The count runs through the view context's connection with Dapper, synchronously,
            // while the insert below uses the master data connection; both use colon-prefixed
            // named parameters.
            IEnumerable<int> dbEntity = _ViewContext.Database.GetDbConnection().Query<int>(sql, new { UserID = userId, AnrufID = call.Id }).AsList();
            
            // An empty result also reads as zero. Example: the first post that leaves the call in
            // this state finds 0 rows, inserts one and reports StateChanged true; a repeat by the
            // same user finds 1 and reports false.
            if(dbEntity.FirstOrDefault() == 0)
            {
                callResult.StateChanged = true;
                sql = @"Insert Into V0_AnrufVerlaeufe (ID,UserID,AnrufID,StateID,Date,Time,Bemerkung,CreatedAuthorName,CreatedLocation,CreatedAt,UpdatedAuthorName,UpdatedLocation,UpdatedAt) values (:ID,:UserID,:AnrufID,:StateID,:Date,:Time,:Bemerkung,:CreatedAuthorName,:CreatedLocation,:CreatedAt,:UpdatedAuthorName,:UpdatedLocation,:UpdatedAt)";

                var ctx = _MasterDataContext.Database.GetDbConnection();

                // The history row gets a new upper-case 32-hex-digit GUID as its ID and copies the
                // call's Date and Time; the created and updated author names fall back to userId.
                var result = await ctx.ExecuteAsync(sql, new
                {
                    ID = Guid.NewGuid().ToString("N").ToUpper(),
                    UserID = userId,
                    AnrufID = call.Id,
                    StateID = "0215A4B0A814",
                    Date = call.Date,
                    Time = call.Time,
                    Bemerkung = string.Empty,
                    CreatedAuthorName = _CurrentUserResolverService.CurrentAuthor ?? userId,
                    CreatedLocation = _CurrentUserResolverService.CurrentMachine,
                    CreatedAt = DateTime.Now,
                    UpdatedAuthorName = _CurrentUserResolverService.CurrentAuthor ?? userId,
                    UpdatedLocation = _CurrentUserResolverService.CurrentMachine,
                    UpdatedAt = DateTime.Now
                });

            }
        }

        return callResult;
    }

    /// <summary>
    /// Patch path: unlike a post, the customer is checked only when given, and every ID is
    /// validated only when non-blank. The call is loaded first, and a missing call stops the patch
    /// before any check.
    /// </summary>
    public async Task<CallResponse> Handle(CallPatchCommand request, CancellationToken cancellationToken)
    {
        CallResponse callResult = new CallResponse
        {
        };

        var call = await _Context.Calls.FirstOrDefaultAsync(x => x.Id == request.Id, cancellationToken: cancellationToken);
        #region CheckData
        if (call == null)
        {
            throw new BaseExceptionHandling(application: string.Empty, user: string.Empty, device: null, version: string.Empty, source: string.Empty, target: string.Empty, hint: "Error in Call Checkdata: Call does not exit", stackTrace: null, parameters: null, innerMessage: null, innerStackTrace: null, innerSource: null);

        }
        // Each guard returns the ID to keep, and the record copy replaces the request, so the
        // later steps see the checked values.
        if (!string.IsNullOrWhiteSpace(request.CustomerId))
        {
            request = request with { CustomerId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_MasterDataContext.Kunden, request.CustomerId, name: "Customer", message: $"Customer not found with id:{request.CustomerId}")};
        }
        if (!string.IsNullOrWhiteSpace(request.StateId))
        {
            request = request with { StateId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.CallStati, request.StateId, name: "State", message: $"State not found with id:{request.StateId}")};
        }
        if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
        {
            request = request with { ShippingAddressId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_MasterDataContext.KundenZusatzAdressen, request.ShippingAddressId, name: "ShippingAddress", message: $"ShippingAddress not found with id:{request.ShippingAddressId}")};
        }
        if (!string.IsNullOrWhiteSpace(request.ContactId))
        {
            request = request with { ContactId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_MasterDataContext.Kontakte, request.ContactId, name: "Contact", message: $"Contact not found with id:{request.ContactId}")};
        }
        if (!string.IsNullOrWhiteSpace(request.ContactTypeId))
        {
            request = request with { ContactTypeId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.KontaktTypen, request.ContactTypeId, name: "ContactType", message: $"ContactType not found with id:{request.ContactTypeId}")};
        }
        if (!string.IsNullOrWhiteSpace(request.TeamId))
        {
            request = request with { TeamId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.Teams, request.TeamId, name: "Team", message: $"Team not found with id:{request.TeamId}")};
        }
        if (!string.IsNullOrWhiteSpace(request.PriorityId))
        {
            request = request with { PriorityId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.Prioritaeten, request.PriorityId, name: "Priority", message: $"Priority not found with id:{request.PriorityId}")};
        }
        if (!string.IsNullOrWhiteSpace(request.DesiredEmployeeId))
        {
            request = request with { DesiredEmployeeId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.Mitarbeiter, request.DesiredEmployeeId, name: "DesiredEmployee", message: $"DesiredEmployee not found with id:{request.DesiredEmployeeId}") };
        }
        if (!string.IsNullOrWhiteSpace(request.AssignedEmployeeId))
        {
            request = request with { AssignedEmployeeId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.Mitarbeiter, request.AssignedEmployeeId, name: "AssignedEmployee", message: $"AssignedEmployee not found with id:{request.AssignedEmployeeId}")};
        }
        
        // Classification runs before the request is mapped, using the call's stored CompanyId and
        // the request's Id as the call Id.
        await setClassification(call!.CompanyId, request.Id, request.Classification, cancellationToken);
        #endregion 
        
        // Adapt writes the patch values onto the tracked call, and the response returns this same
        // entity.
        request.Adapt(call);
        
        // create response and return
        callResult.Call = call!;
        callResult.StateChanged = false;
        // The check keys on the requested StateId, not on the call's current state, so a patch
        // that leaves StateId blank never adds a history row.
        if (request.StateId == "0215A4B0A814")
        {
            var sql = @" SELECT COUNT(*) as Ant from V0_AnrufVerlaeufe where UserID = :UserID and AnrufID = :AnrufID and StateID ='0215A4B0A814'";
            // Unlike the post path, the user here is only the resolver's user name, with no
            // fallback to a request value.
            IEnumerable<int> dbEntity = _ViewContext.Database.GetDbConnection().Query<int>(sql, new { UserID = _CurrentUserResolverService.CurrentUserName, AnrufID = request.Id }).AsList();

            if(dbEntity.FirstOrDefault() == 0)
            {
                callResult.StateChanged = true;

                sql = @"Insert Into V0_AnrufVerlaeufe (ID,UserID,AnrufID,StateID,Date,Time,Bemerkung,CreatedAuthorName,CreatedLocation,CreatedAt,UpdatedAuthorName,UpdatedLocation,UpdatedAt) values (:ID,:UserID,:AnrufID,:StateID,:Date,:Time,:Bemerkung,:CreatedAuthorName,:CreatedLocation,:CreatedAt,:UpdatedAuthorName,:UpdatedLocation,:UpdatedAt)";

                var ctx = _MasterDataContext.Database.GetDbConnection();

                var result = await ctx.ExecuteAsync(sql, new
                {
                    ID = Guid.NewGuid().ToString("N").ToUpper(),
                    UserID = _CurrentUserResolverService.CurrentUserName,
                    AnrufID = call.Id,
                    StateID = "0215A4B0A814",
                    Date = call.Date,
                    Time = call.Time,
                    Bemerkung = string.Empty,
                    CreatedAuthorName = _CurrentUserResolverService.CurrentAuthor ?? _CurrentUserResolverService.CurrentUserName,
                    CreatedLocation = _CurrentUserResolverService.CurrentMachine,
                    CreatedAt = DateTime.Now,
                    UpdatedAuthorName = _CurrentUserResolverService.CurrentAuthor ?? _CurrentUserResolverService.CurrentUserName,
                    UpdatedLocation = _CurrentUserResolverService.CurrentMachine,
                    UpdatedAt = DateTime.Now
                });

            }
        }

        return callResult;
    }
    
    /// <summary>
    /// Validates the post's referenced IDs against their tables: CustomerId always, every other ID
    /// only when non-blank, writing each returned value back onto the request. Example: a blank
    /// TeamId skips its lookup and stays blank.
    /// </summary>
    private async Task<CallCommand> CheckData(CallCommand request)
    {
        request.CustomerId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_MasterDataContext.Kunden, request.CustomerId, name: "Customer", message: $"Customer not found with id:{request.CustomerId}");
        if (!string.IsNullOrWhiteSpace(request.StateId))
        {
            request.StateId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.CallStati, request.StateId, name: "State", message: $"State not found with id:{request.StateId}");
        }
        if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
        {
            request.ShippingAddressId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_MasterDataContext.KundenZusatzAdressen, request.ShippingAddressId, name: "ShippingAddress", message: $"ShippingAddress not found with id:{request.ShippingAddressId}");
        }
        if (!string.IsNullOrWhiteSpace(request.ContactId))
        {
            request.ContactId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_MasterDataContext.Kontakte, request.ContactId, name: "Contact", message: $"Contact not found with id:{request.ContactId}");
        }
        if (!string.IsNullOrWhiteSpace(request.ContactTypeId))
        {
            request.ContactTypeId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.KontaktTypen, request.ContactTypeId, name: "ContactType", message: $"ContactType not found with id:{request.ContactTypeId}");
        }
        if (!string.IsNullOrWhiteSpace(request.TeamId))
        {
            request.TeamId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.Teams, request.TeamId, name: "Team", message: $"Team not found with id:{request.TeamId}");
        }
        if (!string.IsNullOrWhiteSpace(request.PriorityId))
        {
            request.PriorityId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.Prioritaeten, request.PriorityId, name: "Priority", message: $"Priority not found with id:{request.PriorityId}");
        }
        if (!string.IsNullOrWhiteSpace(request.DesiredEmployeeId))
        {
            request.DesiredEmployeeId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.Mitarbeiter, request.DesiredEmployeeId, name: "DesiredEmployee", message: $"DesiredEmployee not found with id:{request.DesiredEmployeeId}");
        }
        if (!string.IsNullOrWhiteSpace(request.AssignedEmployeeId))
        {
            request.AssignedEmployeeId = await Ardalis.GuardClauses.Guard.Against.InvalidRequiredIdAsync(_Context.Mitarbeiter, request.AssignedEmployeeId, name: "AssignedEmployee", message: $"AssignedEmployee not found with id:{request.AssignedEmployeeId}");
        }
        

        return request;
    }
    
    /// <summary>
    /// Deletes the classification when no code is given but an existing classification Id is;
    /// otherwise looks up the company's definition and sets the code on the call.
    /// </summary>
    private async Task setClassification(string companyId, string callId, CallClassification classification, CancellationToken cancellationToken)
    {
        // A blank code with a blank Id falls through to the else branch, so it is handled as a
        // set, not a delete.
        if (string.IsNullOrWhiteSpace(classification.ClassificationCode) && !string.IsNullOrWhiteSpace(classification.Id))
        {
            await CYNOVIK.MasterData.BL.Common.Helpers.ClassificationHelper.Delete(_MasterDataContext, _MasterDataContextReadOnly,
                                                                         ClassificationFkType.Ticket, classification.Id,
                                                                         cancellationToken: cancellationToken, useMapperInsert: false, useMapperUpdate: true);
        }
        else
        {
            // The requested definition code is trimmed and upper-cased before the comparison, for
            // example ' tkt ' becomes 'TKT', while the stored code is only trimmed.
            var definition = await _MasterDataContext.KlassifizierungsDef.Where(q =>
                    q.FirmaID == companyId &&
                    q.Kode.Trim() == classification.DefinitionCode.Trim().ToUpper())
                .Select(q => new { q.ID, q.Kode }).FirstOrDefaultAsync();
            
            // When no definition matches, the classification is left unchanged and no error is
            // raised.
            if (definition != null)
            {
                await CYNOVIK.MasterData.BL.Common.Helpers.ClassificationHelper.SetClassification(_MasterDataContext, _MasterDataContextReadOnly, _ViewContext, classification.Id,
                                                                                         callId, partitionId: "", definition.ID, classification.ClassificationCode,
                                                                                         cancellationToken: cancellationToken, useMapperInsert: false, useMapperUpdate: true);
            }
        }
    }
}
