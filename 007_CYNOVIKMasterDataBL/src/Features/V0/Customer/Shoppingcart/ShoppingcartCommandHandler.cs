/*
 * Adds and removes rows of the customer article list (KundenArtikelListen) for the current user's
 * company, in answer to two MediatR commands. Reads go through the read-only context and writes
 * through the writable one. A post first looks up the article for its unit, then saves a new row
 * with Typ 1 and returns the row's ID as read after saving. A delete finds the row by ID and
 * company and removes it. Failures inside either try block are rethrown as
 * InvalidOperationException.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer.Shoppingcart;

public class ShoppingcartCommandHandler :
    IRequestHandler<ShoppingcartPostCommand, string>,
    IRequestHandler<ShoppingcartDeleteCommand, bool>
{
    /// <summary>
    /// Writable context; both handlers add or remove list rows and save through it.
    /// </summary>
    private readonly MasterDataContext _Context;
    /// <summary>
    /// Used only for the article lookup, which never writes.
    /// </summary>
    private readonly MasterDataContextReadOnly _ContextReadOnly;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ShoppingcartCommandHandler(
        MasterDataContext context,
        MasterDataContextReadOnly contextReadOnly,
        ICurrentUserResolverService currentUserResolverService)
        => (_Context, _ContextReadOnly, _CurrentUserResolverService) = (context, contextReadOnly, currentUserResolverService);

    public async Task<string> Handle(ShoppingcartPostCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.Null(request, nameof(request));
        // These guards run outside the try block, so their exceptions reach the caller unwrapped.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));


        try
        {
            // Only ID and MassID are projected, because the handler needs nothing else from the
            // article.
            var artikel = await _ContextReadOnly.Artikel.Where(q => q.ID == request.ArticleId)
                .Select(q => new { q.ID, q.MassID })
                .FirstOrDefaultAsync(cancellationToken);

            // A missing article throws here, inside the try block, so the caller gets an
            // InvalidOperationException with this message.
            Guard.Against.Null(artikel, "artikel", "Article not found");

            // use provided unit if given; otherwise fall back to article's MassID
            var massId = string.IsNullOrWhiteSpace(request.UnitId) ? artikel.MassID : request.UnitId;

            // Company ID comes from the current user rather than the request, so a row always
            // belongs to the caller's company.
            var dbEntity = new KundenArtikelListenDb
            {
                FirmaID = companyId,
                Menge = request.Quantity,
                ArtID = request.ArticleId!,
                KunID = request.CustomerId,
                Typ = 1,
                Bezeichnung = request.Listname!,
                Notiz = request.Note!,
                ZeilenText = request.Description!,
                MassID = massId,
                StrOption1 = request.Option1!,
                StrOption2 = request.StoringpositionId!
            };

            _Context.KundenArtikelListen.Add(dbEntity);

            await _Context.SaveChangesAsync(cancellationToken);

            return dbEntity.ID;
        }
        catch (Exception e)
        {
            // Message has the form "<message> - <inner exception text>"; with no inner exception
            // the part after the dash is empty.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }

    public async Task<bool> Handle(ShoppingcartDeleteCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));
        // Id and company are checked before the try block, so these guard exceptions are not
        // wrapped.
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        try
        {

            // Filtering on FirmaID as well means a row of another company is not found, even with
            // a matching ID.
            var dbEntity = await _Context.KundenArtikelListen.Where(q => q.ID == request.Id && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken);

            _Context.KundenArtikelListen.Remove(dbEntity);

            await _Context.SaveChangesAsync(cancellationToken);

            return true;

        }
        catch (Exception e)
        {
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }

}
