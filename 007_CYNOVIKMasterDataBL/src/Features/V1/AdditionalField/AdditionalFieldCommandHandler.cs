/*
 * Handles the MediatR commands that create, update and delete additional field values attached to
 * a record identified by FkId. Each handler checks its key with a guard. When only a definition
 * code is given, it looks up the definition ID through the read-only context. It then stages
 * changes on the writable context through AdditionalfieldHelper and calls SaveChangesAsync once at
 * the end, so a whole batch is saved in one call. Patch commands treat a null Value as a request
 * to delete the entry, and every exception, including guard failures, is rethrown as an
 * InvalidOperationException.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField;

public class AdditionalFieldCommandHandler : IRequestHandler<AdditionalFieldPostCommand, string>,
    IRequestHandler<AdditionalFieldsPostCommand, bool>, 
    IRequestHandler<AdditionalFieldPatchCommand, string>, 
    IRequestHandler<AdditionalFieldsPatchCommand, string>, 
    IRequestHandler<AdditionalFieldDeleteCommand, bool>
{
    /// <summary>
    /// Writable context that collects the staged changes; each handler ends by saving it.
    /// </summary>
    private readonly MasterDataContext _Context;
    /// <summary>
    /// Passed to the lookup of definition IDs by code and to the helper's Delete.
    /// </summary>
    private readonly MasterDataContextReadOnly _ContextReadOnly;
    /// <summary>
    /// Supplies the company ID that scopes definition-code lookups.
    /// </summary>
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public AdditionalFieldCommandHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ContextReadOnly = contextReadOnly;
        _CurrentUserResolverService = currentUserResolverService;
    }
    
    public async Task<string> Handle(AdditionalFieldPostCommand request, CancellationToken cancellationToken)
    {
        try
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            
            Guard.Against.NullOrWhiteSpace(request.FkId);
            
            // SetValue passes an empty ID to the helper, and the ID of the stored entry is read
            // from the returned IdInfo.
            var idInfo = await SetValue(companyId, request.DefinitionId, request.DefinitionCode, request.FkId,
                request.Value, cancellationToken);

            await _Context.SaveChangesAsync(cancellationToken);

            return idInfo.Id;
        }
        catch (Exception x)
        {
            // Keeps the caught exception as the inner exception and also folds its message and
            // inner exception text into the new message.
            throw new InvalidOperationException($"{x?.Message} - {x?.InnerException}", x);
        }
    }

    public async Task<bool> Handle(AdditionalFieldsPostCommand request, CancellationToken cancellationToken)
    {
        try
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            
            Guard.Against.NullOrWhiteSpace(request.FkId);
            
            // A null list gives null > 0, which is false, so null and empty lists skip the loop
            // but still save and return true.
            if (request.AdditionalFields?.Count > 0)
            {
                foreach (var additionalField in request.AdditionalFields)
                {
                    // Every entry shares the request's FkId, and each is only staged here before
                    // the single save below.
                    await SetValue(companyId, additionalField.DefinitionId, additionalField.DefinitionCode, request.FkId,
                        additionalField.Value, cancellationToken);
                }    
            }
            
            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception x)
        {
            throw new InvalidOperationException($"{x.Message} - {x.InnerException}");
        }
    }

    public async Task<string> Handle(AdditionalFieldPatchCommand request, CancellationToken cancellationToken)
    {
        try
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            
            Guard.Against.NullOrWhiteSpace(request.Id);
            
            // A null Value means remove, so the entry with request.Id is deleted instead of
            // written.
            if (request.Value != null)
            {
                var definitionId = request.DefinitionId;
                // An explicit DefinitionId wins. DefinitionId "" with DefinitionCode "X" triggers
                // a lookup, while both blank passes the blank ID on.
                if (string.IsNullOrWhiteSpace(definitionId) && !string.IsNullOrWhiteSpace(request.DefinitionCode))
                {
                    definitionId = await AdditionalfieldHelper.GetZusatzfeldDefldFromKode(_ContextReadOnly, companyId, 
                        request.DefinitionCode, cancellationToken);
                    
                }
                
                await AdditionalfieldHelper.SetAdditionalfield(_Context, request.Id, request.FkId, definitionId, request.Value, cancellationToken);    
            }
            else if(!string.IsNullOrWhiteSpace(request.Id))
            {
                await AdditionalfieldHelper.Delete(_Context, _ContextReadOnly, request.Id, string.Empty, null, cancellationToken: cancellationToken);
            }

            await _Context.SaveChangesAsync(cancellationToken);

            // Returns the ID the caller sent, not one produced by the helper.
            return request.Id;
        }
        catch (Exception x)
        {
            throw new InvalidOperationException($"{x.Message} - {x.InnerException}");
        }
    }

    public async Task<string> Handle(AdditionalFieldsPatchCommand request, CancellationToken cancellationToken)
    {
        try
        {
            Guard.Against.NullOrWhiteSpace(request.FkId);
            
            if (request.AdditionalFields?.Count > 0)
            {
                foreach (var additionalField in request.AdditionalFields)
                {
                    // Example: an item with Value null and Id "abc" is deleted, while one with
                    // Value null and a blank Id is skipped.
                    if (additionalField.Value != null)
                    {
                        var definitionId = additionalField.DefinitionId;
                        if (string.IsNullOrWhiteSpace(definitionId) && !string.IsNullOrWhiteSpace(additionalField.DefinitionCode))
                        {
                            // Unlike the single patch, the company ID is read for each item inside
                            // the loop.
                            definitionId = await AdditionalfieldHelper.GetZusatzfeldDefldFromKode(_ContextReadOnly, _CurrentUserResolverService.GetCompanyID(), 
                                additionalField.DefinitionCode, cancellationToken);
                        }
                        
                        await AdditionalfieldHelper.SetAdditionalfield(_Context, additionalField.Id, request.FkId, definitionId, additionalField.Value, cancellationToken);    
                    }
                    else if(!string.IsNullOrWhiteSpace(additionalField.Id))
                    {
                        await AdditionalfieldHelper.Delete(_Context, _ContextReadOnly, additionalField.Id, string.Empty, null, cancellationToken: cancellationToken);
                    }    
                }    
            }
            
            await _Context.SaveChangesAsync(cancellationToken);

            // Returns the parent key, because the items may have been written or deleted.
            return request.FkId;
        }
        catch (Exception x)
        {
            throw new InvalidOperationException($"{x.Message} - {x.InnerException}");
        }
    }

    public async Task<bool> Handle(AdditionalFieldDeleteCommand request, CancellationToken cancellationToken)
    {
        try
        {
            Guard.Against.NullOrWhiteSpace(request.Id);

            await AdditionalfieldHelper.Delete(_Context, _ContextReadOnly, request.Id, string.Empty, null, cancellationToken: cancellationToken);
            
            await _Context.SaveChangesAsync(cancellationToken);

            // True whenever no exception was thrown by the guard, the delete or the save.
            return true;
        }
        catch (Exception x)
        {
            throw new InvalidOperationException($"{x.Message} - {x.InnerException}");
        }
    }

    /// <summary>
    /// Shared by both post handlers: resolves the definition ID from the code when needed, writes
    /// with an empty ID, and leaves saving to the caller.
    /// </summary>
    private async Task<IdInfo> SetValue(string companyId, string definitionId, string definitionCode, string fkId, object value, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(definitionId) && !string.IsNullOrWhiteSpace(definitionCode))
        {
            definitionId = await AdditionalfieldHelper.GetZusatzfeldDefldFromKode(_ContextReadOnly, companyId, definitionCode, cancellationToken);
        }

        return await AdditionalfieldHelper.SetAdditionalfield(_Context, "", fkId, definitionId,value, cancellationToken);
    }
}
