/*
 * Creates, changes and deletes rows of ArtikelAlternativen, each linking an article to an
 * alternative article of the same company. Each handler first guards its ids and reads the company
 * from ICurrentUserResolverService. It then loads every row it needs with that company as a
 * filter, so an id belonging to another company counts as missing. The post handler also derives a
 * sequence before inserting. Failed guards throw before the try blocks and surface unchanged,
 * while errors inside a try come back as InvalidOperationException.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleAlternate;

/// <summary>
/// Handles create, change and delete of alternative articles; every lookup is filtered by the
/// signed-in user's company.
/// </summary>
public class ArticleAlternateCommandHandler :
    IRequestHandler<ArticleAlternatePostCommand, string>,
    IRequestHandler<ArticleAlternatePatchCommand, string>,
    IRequestHandler<ArticleAlternateDeleteCommand, bool>
{
    /// <summary>
    /// Writable context; each handler here calls SaveChangesAsync on it once per request.
    /// </summary>
    private readonly MasterDataContext _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleAlternateCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(ArticleAlternatePostCommand request, CancellationToken cancellationToken)
    {
        // Both ids must be non-blank, and the Ardalis guards throw before any query runs.
        Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
        Guard.Against.NullOrWhiteSpace(request.ArticleId_Alternate, nameof(request.ArticleId_Alternate));

        string companyId = _CurrentUserResolverService.GetCompanyID();

        // Only ID and FirmaID are read, and FirmaID of the new row is taken from here, which
        // equals companyId because of the filter.
        var article = await _Context.Artikel
            .Where(q => q.ID == request.ArticleId && q.FirmaID == companyId)
            .Select(q => new { q.ID, q.FirmaID })
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(article, nameof(article));

        var articleAlternate = await _Context.Artikel
            .Where(q => q.ID == request.ArticleId_Alternate && q.FirmaID == companyId)
            .Select(q => new { q.ID })
            .FirstOrDefaultAsync(cancellationToken);
        // An alternative that is missing, or that belongs to another company, throws
        // ArgumentNullException here.
        Guard.Against.Null(articleAlternate, nameof(articleAlternate));

        // Without a sequence the alternative goes after the last one of the article, as barcode
        // positions do.
        int sequence = 1;
        // A sent sequence is used as given, even when another alternative of the article already
        // has it.
        if (request.Sequence.HasValue)
        {
            sequence = request.Sequence.Value;
        }
        else if (await _Context.ArtikelAlternativen.AnyAsync(q => q.ArtID == article.ID, cancellationToken))
        {
            // AnyAsync runs first because Max over no rows fails for a non-nullable column. With
            // sequences 1, 2 and 5 stored, this yields 6; with none, the default of 1 stays.
            sequence = await _Context.ArtikelAlternativen
                .Where(q => q.ArtID == article.ID)
                .MaxAsync(q => q.Folge, cancellationToken) + 1;
        }

        try
        {
            // A missing IsSparePart becomes false and a missing Type becomes 0; Type is stored as
            // its integer value.
            var entity = new ArtikelAlternativenDb
            {
                FirmaID = article.FirmaID,
                ArtID = article.ID,
                ArtAltArtID = articleAlternate.ID,
                ErsatzArtikel = request.IsSparePart ?? false,
                Typ = request.Type.HasValue ? (int)request.Type.Value : 0,
                Folge = sequence
            };

            _Context.ArtikelAlternativen.Add(entity);
            await _Context.SaveChangesAsync(cancellationToken);

            // ID is read after SaveChangesAsync, so a key set during the save is what the caller
            // gets.
            return entity.ID;
        }
        catch (Exception ex)
        {
            // The new exception joins the message with the inner exception's text and carries no
            // InnerException, so the original stack trace is lost.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Only values the request carries are changed; the owning article stays.
    /// </summary>
    public async Task<string> Handle(ArticleAlternatePatchCommand request, CancellationToken cancellationToken)
    {
        // The row is looked up by its own id plus the company.
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        string companyId = _CurrentUserResolverService.GetCompanyID();

        var entity = await _Context.ArtikelAlternativen
            .Where(q => q.ID == request.Id && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(entity, nameof(entity));

        // A blank ArticleId_Alternate keeps the current link; a non-blank one must name an article
        // of the same company.
        if (!string.IsNullOrWhiteSpace(request.ArticleId_Alternate))
        {
            var articleAlternate = await _Context.Artikel
                .Where(q => q.ID == request.ArticleId_Alternate && q.FirmaID == companyId)
                .Select(q => new { q.ID })
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(articleAlternate, nameof(articleAlternate));

            entity.ArtAltArtID = articleAlternate.ID;
        }

        try
        {
            // IsSparePart and Sequence change only when sent, and Type is never touched by this
            // handler.
            if (request.IsSparePart.HasValue)
                entity.ErsatzArtikel = request.IsSparePart.Value;

            if (request.Sequence.HasValue)
                entity.Folge = request.Sequence.Value;

            // The entity was loaded with tracking, so its changed properties are saved without an
            // Update call.
            await _Context.SaveChangesAsync(cancellationToken);

            return entity.ID;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Returns true once the row is removed; an unknown id throws through the guard rather than
    /// returning false.
    /// </summary>
    public async Task<bool> Handle(ArticleAlternateDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        string companyId = _CurrentUserResolverService.GetCompanyID();

        var entity = await _Context.ArtikelAlternativen
            .Where(q => q.ID == request.Id && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(entity, nameof(entity));

        try
        {
            _Context.ArtikelAlternativen.Remove(entity);
            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
