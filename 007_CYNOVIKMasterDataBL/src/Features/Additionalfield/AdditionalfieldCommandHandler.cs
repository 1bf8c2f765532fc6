/*
 * Handles MediatR commands that create, update and delete additional field values attached to an
 * owning record identified by FkId. Each handler checks its ids with guard clauses and passes the
 * work to AdditionalfieldHelper. It then calls SaveChangesAsync once, so all changes from one
 * command are committed in a single save. The put commands treat a null Value as a request to
 * delete. Any exception raised in the try blocks is rethrown as an InvalidOperationException whose
 * message joins the original message and inner exception.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield
{
  public class AdditionalfieldCommandHandler : IRequestHandler<AdditionalfieldPostCommand, string>,
     IRequestHandler<AdditionalfieldsPostCommand, bool>,
     IRequestHandler<AdditionalfieldPutCommand, string>,
     IRequestHandler<AdditionalfieldsPutCommand, string>,
     IRequestHandler<AdditionalfieldDeleteCommand, bool>
  {
    private readonly MasterDataContext _Context;
    /// <summary>
    /// The read-only context is passed only to AdditionalfieldHelper.Delete calls.
    /// </summary>
    private readonly MasterDataContextReadOnly _ContextReadOnly;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public AdditionalfieldCommandHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly,
      ICurrentUserResolverService currentUserResolverService)
    {
      _Context = context;
      _ContextReadOnly = contextReadOnly;
      _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(AdditionalfieldPostCommand request, CancellationToken cancellationToken)
    {
      Guard.Against.NullOrWhiteSpace(request.FkId, nameof(request.FkId));
      Guard.Against.NullOrWhiteSpace(request.DefinitionId, nameof(request.DefinitionId));

      try
      {
        // An empty id is passed here. The Id of the entity the helper returns becomes the
        // handler's result once the save succeeds.
        var requestAdditionalfield =
          await AdditionalfieldHelper.SetAdditionalfield(_Context, string.Empty, request.FkId, request.DefinitionId,
            request.Value, cancellationToken, true);

        await _Context.SaveChangesAsync(cancellationToken);

        return requestAdditionalfield.Id;
      }
      catch (Exception ex)
      {
        // The guard checks run outside the try, so their argument exceptions reach the caller
        // without being wrapped here.
        throw new InvalidOperationException($"{ex?.Message} - {ex?.InnerException}", ex);
      }
    }

    public async Task<bool> Handle(AdditionalfieldsPostCommand request, CancellationToken cancellationToken)
    {
      Guard.Against.NullOrWhiteSpace(request.FkId, nameof(request.FkId));

      try
      {
        // An empty list still reaches SaveChangesAsync and returns true. A null list throws inside
        // the try and is wrapped.
        foreach (var requestAdditionalfield in request.Additionalfields)
          await AdditionalfieldHelper.SetAdditionalfield(_Context, string.Empty, request.FkId,
            requestAdditionalfield.DefinitionId, requestAdditionalfield.Value, cancellationToken, true);

        await _Context.SaveChangesAsync(cancellationToken);

        return true;
      }
      catch (Exception ex)
      {
        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
      }
    }


    public async Task<string> Handle(AdditionalfieldPutCommand request, CancellationToken cancellationToken)
    {
      Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

      try
      {
        // Only null deletes. An empty string is not null, so it goes to SetAdditionalfield like
        // any other value. The delete call passes FkId and a one-item list holding DefinitionId.
        if (request.Value == null)
          await AdditionalfieldHelper.Delete(_Context, _ContextReadOnly, request.Id, request.FkId,
            new List<string> { request.DefinitionId }, cancellationToken);
        else
          await AdditionalfieldHelper.SetAdditionalfield(_Context, request.Id, request.FkId, request.DefinitionId,
            request.Value, cancellationToken, true);

        await _Context.SaveChangesAsync(cancellationToken);

        return request.Id;
      }
      catch (Exception ex)
      {
        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
      }
    }

    public async Task<string> Handle(AdditionalfieldsPutCommand request, CancellationToken cancellationToken)
    {
      Guard.Against.NullOrWhiteSpace(request.FkId, nameof(request.FkId));

      try
      {
        foreach (var requestAdditionalfield in request.Additionalfields)
        {
          // Each item either sets its value or deletes by its own Id. All of them are saved
          // together afterwards.
          if (requestAdditionalfield.Value != null)
            await AdditionalfieldHelper.SetAdditionalfield(_Context, requestAdditionalfield.Id, request.FkId,
              requestAdditionalfield.DefinitionId, requestAdditionalfield.Value, cancellationToken, true);
          else
          {
            // Items with a null value and no Id are skipped rather than passed to Delete.
            if (string.IsNullOrWhiteSpace(requestAdditionalfield.Id))
              continue;

            // Unlike the single put, this passes an empty FkId and no definition list, so the
            // delete relies on the item Id alone.
            await AdditionalfieldHelper.Delete(_Context, _ContextReadOnly, requestAdditionalfield.Id, string.Empty, null,
              cancellationToken);
          }
        }

        await _Context.SaveChangesAsync(cancellationToken);

        // Returns the owner's FkId, not the ids of the individual fields.
        return request.FkId;
      }
      catch (Exception ex)
      {
        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
      }
    }

    public async Task<bool> Handle(AdditionalfieldDeleteCommand request, CancellationToken cancellationToken)
    {
      Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

      try
      {
        // Deletes by Id only, with an empty FkId and no definition list.
        await AdditionalfieldHelper.Delete(_Context, _ContextReadOnly, request.Id, string.Empty, null,
          cancellationToken);

        await _Context.SaveChangesAsync(cancellationToken);

        return true;
      }
      catch (Exception ex)
      {
        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
      }
    }
  }
}
