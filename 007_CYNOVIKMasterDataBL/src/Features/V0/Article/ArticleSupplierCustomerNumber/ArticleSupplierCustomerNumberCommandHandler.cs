/*
 * Creates, updates and deletes ArtikelNummern rows, which link an article to a supplier or
 * customer number, through MediatR. Each handler reads the company id from
 * ICurrentUserResolverService and adds it to every lookup, so rows of another company count as not
 * found. Guard checks run before the try block, so their exceptions reach the caller unchanged.
 * Failures while writing or saving are rethrown as InvalidOperationException with the message and
 * inner exception text joined. Post returns the new row's ID, Patch the updated row's ID, and
 * Delete returns true.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleSupplierCustomerNumber;

public class ArticleSupplierCustomerNumberCommandHandler :
IRequestHandler<ArticleSupplierCustomerNumberPostCommand, string>,
IRequestHandler<ArticleSupplierCustomerNumberPatchCommand, string>,
IRequestHandler<ArticleSupplierCustomerNumberDeleteCommand, bool>
{
    private readonly MasterDataContext _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleSupplierCustomerNumberCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(ArticleSupplierCustomerNumberPostCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));

        string companyId = _CurrentUserResolverService.GetCompanyID();

        // Only ID and FirmaID are read, and only for an article of the caller's company, so an
        // article of another company gives null and the next guard throws.
        var article = await _Context.Artikel
            .Where(q => q.ID == request.ArticleId && q.FirmaID == companyId)
            .Select(q => new { q.ID, q.FirmaID })
            .FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(article, nameof(article));

        try
        {
            // SatzTyp is always 1, Nummer and NummerSchablone both get the same code, and a null
            // MainSupplier is stored as false. CustomerId and SupplierId are copied as given, so
            // either may be null.
            var articleNumberDb = new ArtikelNummernDb
            {
                FirmaID = article.FirmaID,
                ArtID = article.ID,
                KunID = request.CustomerId,
                LiefID = request.SupplierId,
                Nummer = request.Code,
                NummerSchablone = request.Code,
                SatzTyp = 1,
                HauptLieferant = request.MainSupplier ?? false
            };

            _Context.ArtikelNummern.Add(articleNumberDb);

            await _Context.SaveChangesAsync(cancellationToken);

            // The ID is read after SaveChangesAsync, so it is the value of the entity as saved.
            return articleNumberDb.ID;
        }
        catch (Exception ex)
        {
            // The inner exception is written into the message text, giving an empty part when it
            // is null.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    public async Task<string> Handle(ArticleSupplierCustomerNumberPatchCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        string companyId = _CurrentUserResolverService.GetCompanyID();

        var articleNumberDb = await _Context.ArtikelNummern
            .Where(q => q.ID == request.Id && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(articleNumberDb, nameof(articleNumberDb));

        try
        {
            // A null, empty or whitespace code leaves the stored number and template unchanged, so
            // Patch cannot clear a code. Only Code and MainSupplier are applied here, so supplier
            // and customer ids cannot be changed.
            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                articleNumberDb.Nummer = request.Code;
                articleNumberDb.NummerSchablone = request.Code;
            }

            // A null MainSupplier keeps the stored flag, while an explicit false clears it.
            if (request.MainSupplier.HasValue)
                articleNumberDb.HauptLieferant = request.MainSupplier.Value;

            // The row was loaded through this context and is tracked, so the property changes
            // above are written without calling Update.
            await _Context.SaveChangesAsync(cancellationToken);

            return articleNumberDb.ID;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    public async Task<bool> Handle(ArticleSupplierCustomerNumberDeleteCommand request, CancellationToken cancellationToken)
    {
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        string companyId = _CurrentUserResolverService.GetCompanyID();

        var articleNumberDb = await _Context.ArtikelNummern
            .Where(q => q.ID == request.Id && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);

        Guard.Against.Null(articleNumberDb, nameof(articleNumberDb));

        try
        {
            // A missing id has already thrown in the guard, so this handler never returns false.
            _Context.ArtikelNummern.Remove(articleNumberDb);

            await _Context.SaveChangesAsync(cancellationToken);

            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
