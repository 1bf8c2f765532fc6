/*
 * Handles two MediatR requests that change one delivery note line, found by its ID together with
 * the current user's company ID. A patch copies only the supplied fields onto the line and saves
 * it. It then runs the pack calculation for the parent document inside a database transaction,
 * commits, and finally makes the stock booking call. A delete removes the line and saves, with no
 * transaction and no further calls.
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

namespace CYNOVIK.MasterData.BL.Features.V0.DeliveryNote;

/// <summary>
/// Removes one movement line. Id must not be blank, or the guard throws before any database access.
/// </summary>
public class DeliveryNoteMovementDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}

/// <summary>
/// Partial update: a null or whitespace string, or a null Quantity, leaves that field unchanged, so
/// a description cannot be cleared to empty this way.
/// </summary>
public class DeliveryNoteMovementPatchCommand : IRequest<bool>
{
    public string Id { get; set; }
    public string Articleid { get; set; }
    public string Description { get; set; }
    public decimal? Quantity { get; set; }
}
public class DeliveryNoteMovementCommandHandler : IRequestHandler<DeliveryNoteMovementPatchCommand, bool>, IRequestHandler<DeliveryNoteMovementDeleteCommand, bool>
{
    private readonly SalesContext _Context;
    private readonly IPackBerechnungen _PackBerechnungen;
    private readonly IPackVerkauf _PackVerkauf;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public DeliveryNoteMovementCommandHandler(SalesContext context, MasterDataContext masterdataContext, IPackBerechnungen packBerechnungen, IPackVerkauf packVerkauf, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _PackBerechnungen = packBerechnungen;
        _PackVerkauf = packVerkauf;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<bool> Handle(DeliveryNoteMovementPatchCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
        var companyId = _CurrentUserResolverService.GetCompanyID();
        // The save and the calculation share this transaction, so a failure in either one before
        // the commit undoes both.
        using var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
        try
        {
            // The company filter makes a line that belongs to another company look the same as a
            // missing one.
            var vkLieferscheineBewegung = await _Context.VKLieferscheineBewegungen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            if (vkLieferscheineBewegung == null)
            {
                throw new InvalidOperationException("DeliveryNoteMovement not found!");
            }
            // Loads the parent delivery note's company and document ID, which the calculation and
            // the stock booking below need.
            var v = await _Context.VKLieferscheine.Where(q => q.ID == vkLieferscheineBewegung.VKLfsID).Select(q => new { q.FirmaID, q.ID, q.DokID, q.Dokumente.KorrSprID }).FirstOrDefaultAsync(cancellationToken);
            if (!string.IsNullOrWhiteSpace(request.Articleid))
            {
                vkLieferscheineBewegung.ArtID = request.Articleid;
            }
            if (!string.IsNullOrWhiteSpace(request.Description))
            {
                vkLieferscheineBewegung.ZeilenTextNoHTML = request.Description;
            }
            if (request.Quantity != null)
            {
                // Quantity is cast from decimal to double for storage, for example 2.5m becomes
                // 2.5; zero is applied, unlike null.
                vkLieferscheineBewegung.Menge = (double)request.Quantity.Value;
            }
            // The edited line is written within the transaction before the same context is passed
            // to the calculation.
            await _Context.SaveChangesAsync(cancellationToken);
            await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context,v.FirmaID,v.DokID);
            await transaction.CommitAsync(cancellationToken);
            // This runs after the commit, so its work is not covered by the transaction above.
            await _PackVerkauf.CreatelagerbuchungAsync(_Context, v.DokID);
            return true;
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync(cancellationToken);
            // Every failure, including "not found", reaches the caller as an
            // InvalidOperationException whose message joins the original message with the inner
            // exception's text.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
    public async Task<bool> Handle(DeliveryNoteMovementDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
        var companyId = _CurrentUserResolverService.GetCompanyID();
        try
        {
            var saleLieferscheineBewegung = await _Context.VKLieferscheineBewegungen.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            
            if (saleLieferscheineBewegung == null)
            {
                throw new InvalidOperationException("DeliveryNoteMovement not found!");
            }
            // Unlike the patch, deleting neither opens a transaction nor runs the calculation or
            // stock booking for the parent document.
            _Context.VKLieferscheineBewegungen.Remove(saleLieferscheineBewegung);
            await _Context.SaveChangesAsync(cancellationToken);
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
