/*
 * Patches, posts and deletes sales delivery notes, each scoped to the company of the current user.
 * Patch and post look up the note by id or document id. Inside a transaction they update the
 * linked document's state and comment. Patch then runs a calculation. Post instead books each
 * requested movement through the sales package and gathers related records through another
 * package. After the commit, both read the formatted note number from the read-only context.
 * Delete removes the note and its document in a single save, with no explicit transaction.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.DeliveryNote;

public class DeliveryNoteCommandHandler
    : IRequestHandler<DeliveryNotePostCommand, DeliveryNoteResponse>
    , IRequestHandler<DeliveryNotePatchCommand, DeliveryNoteResponse>
    , IRequestHandler<DeliveryNoteDeleteCommand, bool>
{
    /// <summary>
    /// All reads and writes go through this context; the read-only context below is used only to
    /// fetch the formatted number after a commit.
    /// </summary>
    private readonly SalesContext _Context;
    private readonly SalesContextReadOnly _ContextReadOnly;
    private readonly MasterDataContext _MasterDataContext;
    private readonly IPackVerkauflfs _PackVerkauflfs;
    private readonly IPack704 _Pack704;
    private readonly IPackBerechnungen _PackBerechnungen;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public DeliveryNoteCommandHandler(
        SalesContext context,
        SalesContextReadOnly contextReadOnly,
        MasterDataContext masterdataContext,
        IPackVerkauflfs packVerkauflfs,
        IPack704 pack704,
        IPackBerechnungen packBerechnungen,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ContextReadOnly = contextReadOnly;
        _MasterDataContext = masterdataContext;
        _PackVerkauflfs = packVerkauflfs;
        _Pack704 = pack704;
        _PackBerechnungen = packBerechnungen;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<DeliveryNoteResponse> Handle(DeliveryNotePatchCommand request, CancellationToken cancellationToken)
    {
        // The guard sits outside the try block, so a missing company id surfaces as the guard's
        // own exception, not a wrapped InvalidOperationException.
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        Guard.Against.NullOrWhiteSpace(companyId);

        // Every field starts as an empty string, so callers never see null, even when the number
        // lookup finds no document.
        var response = new DeliveryNoteResponse
        {
            DeliveryNoteId = "",
            DeliveryNoteNumber = "",
            DocumentId = "",
            Warning = ""
        };

        // With await using, disposing an uncommitted transaction rolls it back, which also covers
        // exceptions thrown by the catch block itself.
        await using var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
        try
        {
            // Either identifier may match, restricted to the caller's company; if Id and
            // DocumentId point to different notes, whichever row the database returns first is
            // used.
            var vkLieferschein = await _Context.VKLieferscheine.FirstOrDefaultAsync(q => (q.ID == request.Id || q.DokID == request.DocumentId) && q.FirmaID == companyId, cancellationToken);
            if (vkLieferschein == null)
            {
                throw new InvalidOperationException("Delivery note not found!");
            }

            var dokument = await _Context.Dokumente.FirstOrDefaultAsync(q => q.ID == vkLieferschein.DokID);
            if (dokument == null)
            {
                throw new InvalidOperationException("Document not created!");
            }

            // Blank or whitespace values leave the existing state and comment unchanged, so a
            // patch with neither field only triggers the calculation.
            if (!string.IsNullOrWhiteSpace(request.DocumentStateId))
            {
                dokument.DokZustandID = request.DocumentStateId;
            }

            if (!string.IsNullOrWhiteSpace(request.Comment))
            {
                dokument.Bemerkung = request.Comment;
            }

            // Flushes the document edits inside the open transaction before the calculation
            // receives the same context and document id.
            await _Context.SaveChangesAsync(cancellationToken);

            await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context, companyId, dokument.ID);

            await transaction.CommitAsync(cancellationToken);

            response.DeliveryNoteId = vkLieferschein.ID;
            response.DocumentId = vkLieferschein.DokID;
            // Runs after the commit, on the read-only context. Worked example: register code "VK
            // ", Kjahr "1234…" and Nummer 56 give "VK-1234-56". Kjahr needs at least four
            // characters for Substring.
            var dokuments = await _ContextReadOnly.Dokumente
                .Where(q => q.ID == vkLieferschein.DokID)
                .Select(q => new { q.Register_DokEKVKRegID.Kode, q.Kjahr, q.Nummer })
                .FirstOrDefaultAsync(cancellationToken);

            if (dokuments != null)
            {
                response.DeliveryNoteNumber = $"{dokuments.Kode.Trim()}-{dokuments.Kjahr.Substring(0, 4)}-{dokuments.Nummer}";
            }

            return response;
        }
        catch (Exception ex)
        {
            // Rolls back, then rethrows with only the original message; the original exception
            // type and stack trace are not kept.
            await transaction.RollbackAsync(cancellationToken);
            throw new InvalidOperationException(ex.Message);
        }
    }

    public async Task<DeliveryNoteResponse> Handle(DeliveryNotePostCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        Guard.Against.NullOrWhiteSpace(companyId);

        var response = new DeliveryNoteResponse
        {
            DeliveryNoteId = "",
            DeliveryNoteNumber = "",
            DocumentId = "",
            Warning = ""
        };

        await using var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
        try
        {
            var vkLieferschein = await _Context.VKLieferscheine.FirstOrDefaultAsync(q => (q.ID == request.Id || q.DokID == request.DocumentId) && q.FirmaID == companyId, cancellationToken);
            if (vkLieferschein == null)
            {
                throw new InvalidOperationException("Delivery note not found!");
            }

            // The note id is captured once from the initial lookup and passed unchanged to every
            // movement call.
            var vklfsId = vkLieferschein.ID;
            var vklfsBewId = "";

            var dokument = await _Context.Dokumente.FirstOrDefaultAsync(q => q.ID == vkLieferschein.DokID, cancellationToken);
            if (dokument == null)
            {
                throw new InvalidOperationException("Document not created!");
            }

            // A single list is shared across all loop iterations and handed to each
            // GetBewegungenByVKLfsBewegung call.
            var dokumentbeleg = new List<DokumentBelegDb>();

            if (!string.IsNullOrWhiteSpace(request.DocumentStateId))
            {
                dokument.DokZustandID = request.DocumentStateId;
            }

            if (!string.IsNullOrWhiteSpace(request.Comment))
            {
                dokument.Bemerkung = request.Comment;
            }

            // A null Movements list skips booking entirely, leaving only the state and comment
            // edits to save.
            if (request.Movements != null)
            {
                foreach (var qMovement in request.Movements)
                {
                    // Looks for an existing movement on this note with the requested id and item;
                    // when none matches, vklfsBewId becomes empty.
                    var innerJoinQuery =
                        from c in _Context.VKLieferscheineBewegungen
                        join e in _Context.VKLieferscheine
                            on c.VKLfsID equals e.ID
                        where e.ID == vkLieferschein.ID
                            && c.ID == qMovement.Id
                            && c.ArtikelstammID == qMovement.ItemId
                        select new
                        {
                            VK_LFS_Bewegungen = c,
                        };

                    var q = innerJoinQuery.FirstOrDefault();
                    vklfsBewId = q != null ? q.VK_LFS_Bewegungen.ID : "";

                    // Receives the requested movement id (not vklfsBewId) with fixed flags: empty
                    // user id, passprice true, calcLines false, close true, recalculate false.
                    await _PackVerkauflfs.DeliveryNoteMovementWithoutCommitAsync(_Context, _MasterDataContext, companyId,
                        userId: "", vklfsId, qMovement.Id, qMovement.ItemId, qMovement.Quantity, qMovement.Price, passprice: true,
                        qMovement.WarehouseId, qMovement.BestBatch, packageUnitId: qMovement.PackageUnitId, qMovement.PackageQty, calcLines: false, close: true, recalculate: false,
                        qMovement.OrderPosId);

                    // Uses the id found before booking, so a movement that did not exist before
                    // the call is passed an empty id here.
                    await _Pack704.GetBewegungenByVKLfsBewegung(_Context, companyId, vklfsBewId, dokumentbeleg);

                    // Re-checks, after booking, whether the movement found earlier still belongs
                    // to this note.
                    var movementQuery =
                        from c in _Context.VKLieferscheineBewegungen
                        join e in _Context.VKLieferscheine
                            on c.VKLfsID equals e.ID
                        where e.ID == vkLieferschein.ID
                            && c.ID == vklfsBewId
                        select new
                        {
                            VK_LFS_Bewegungen_ID = c.ID
                        };

                    var movement = movementQuery.FirstOrDefault();
                    // If it does, the note is re-fetched by its id; otherwise the current instance
                    // is kept. The next iteration recomputes vklfsBewId at the top anyway.
                    vkLieferschein = movement != null ? _Context.VKLieferscheine.FirstOrDefault(x => x.ID == vkLieferschein.ID) : vkLieferschein;
                    vklfsBewId = movement != null ? movement.VK_LFS_Bewegungen_ID : "";
                }
            };

            // One save after all movements; the package calls were given the context directly
            // inside the same transaction.
            await _Context.SaveChangesAsync(cancellationToken);

            await transaction.CommitAsync(cancellationToken);

            // The null-coalescing keeps the response fields non-null.
            response.DeliveryNoteId = vkLieferschein?.ID ?? "";
            response.DocumentId = vkLieferschein?.DokID ?? "";
            var dokuments = await _ContextReadOnly.Dokumente
                .Where(q => q.ID == vkLieferschein.DokID)
                .Select(q => new { DokEKVKRegID = q.Register_DokEKVKRegID.Kode, q.Kjahr, q.Nummer })
                .FirstOrDefaultAsync(cancellationToken);

            if (dokuments != null)
            {
                response.DeliveryNoteNumber = $"{dokuments.DokEKVKRegID.Trim()}-{dokuments.Kjahr.Substring(0, 4)}-{dokuments.Nummer}";
            }

            return response;
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync(cancellationToken);
            throw new InvalidOperationException(ex.Message);
        }
    }

    public async Task<bool> Handle(DeliveryNoteDeleteCommand request, CancellationToken cancellationToken)
    {
        // These guards run outside the try block, so their exceptions reach the caller unwrapped.
        Guard.Against.Null(request);
        Guard.Against.NullOrWhiteSpace(request.Id, "DeliveryNoteId");
        var companyId = _CurrentUserResolverService.GetCompanyID()!;
        Guard.Against.NullOrWhiteSpace(companyId);

        try
        {
            // Unlike patch and post, delete matches on Id alone, still restricted to the caller's
            // company.
            var vkLieferschein = await _Context.VKLieferscheine.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            if (vkLieferschein == null)
            {
                throw new InvalidOperationException("DeliveryNote not found!");
            }

            var dokId = vkLieferschein.DokID;

            // Only marks the entity for removal; nothing reaches the database until the
            // SaveChangesAsync below.
            _Context.VKLieferscheine.Remove(vkLieferschein);

            var dokument = await _Context.Dokumente.FirstOrDefaultAsync(q => q.ID == dokId, cancellationToken);
            // A missing document is tolerated here, whereas patch and post throw in that case.
            if (dokument != null)
            {
                _Context.Dokumente.Remove(dokument);
            }

            // Both removals are sent in a single SaveChangesAsync call.
            await _Context.SaveChangesAsync(cancellationToken);

            // Never returns false; every failure is rethrown as an InvalidOperationException.
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException(ex.Message);
        }
    }
}
