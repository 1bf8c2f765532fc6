/*
 * Creates, updates and deletes article barcodes, always limited to the company that the
 * current-user resolver returns. Each handler checks its input with guard clauses and loads rows
 * through MasterDataContext filtered by that company. It then enforces a unique barcode per
 * company and a unique position per article, and saves. A record that is not found raises a guard
 * exception instead of returning null. Exceptions during saving are rethrown as
 * InvalidOperationException carrying the message and inner exception text.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleBarcode;

/// <summary>
/// One class serves three MediatR request types, and MediatR picks the Handle overload by request
/// type. Post and patch return the barcode ID, and delete returns a bool.
/// </summary>
public class ArticleBarcodeCommandHandler : IRequestHandler<ArticleBarcodePostCommand, string>, IRequestHandler<ArticleBarcodePatchCommand, string>, IRequestHandler<ArticleBarcodeDeleteCommand, bool>
{
    /// <summary>
    /// All three handlers share this context; tracked changes reach the database only through the
    /// SaveChangesAsync call at the end of each handler.
    /// </summary>
    private readonly MasterDataContext _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ArticleBarcodeCommandHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }
    
    public async Task<string> Handle(
        ArticleBarcodePostCommand request, CancellationToken cancellationToken)
    {
        // The company ID scopes every lookup below, so an article or barcode of another company
        // behaves as if it did not exist.
        var companyId = _CurrentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
        Guard.Against.NullOrWhiteSpace(request.Barcode, nameof(request.Barcode));

        // Artikel-Basisdaten holen
        var article = await _Context.Artikel
                          .Where(q => q.ID == request.ArticleId && q.FirmaID == companyId)
                          .Select(q => new { q.ID, q.FirmaID })
                          .FirstOrDefaultAsync(cancellationToken);

        // Throws when the article is missing or belongs to another company; past this point
        // article.FirmaID equals companyId.
        Guard.Against.Null(article, nameof(article));

        // Doppelten Barcode je Firma untersagen
        if (await _Context.ArtikelBarcode
                .Where(q => q.FirmaID == article.FirmaID && q.Barcode == request.Barcode)
                .Select(q => new { q.ID, q.FirmaID })
                .FirstOrDefaultAsync(cancellationToken) != null)
            throw new InvalidOperationException("Barcode bereits vorhanden");

        // Position bestimmen
        int position = 1;
        // A supplied position is used as given, without a range check. Otherwise the next free
        // slot after the highest existing one is used: with positions 1 and 3 the new one gets 4,
        // and with no barcodes on the article it stays 1.
        if (request.Position.HasValue)
        {
            position = request.Position.Value;
        }
        else if (await _Context.ArtikelBarcode
                     .FirstOrDefaultAsync(q => q.ArtID == request.ArticleId, cancellationToken) != null)
        {
            // The existence check above keeps MaxAsync from running on an empty set, where it
            // would throw.
            var max = await _Context.ArtikelBarcode
                .Where(q => q.ArtID == article.ID)
                .MaxAsync(q => q.Position, cancellationToken);

            position = max + 1;
        }

        // Doppelte Position am selben Artikel verhindern
        if (await _Context.ArtikelBarcode
                .Where(q => q.ArtID == article.ID && q.Position == position)
                .Select(q => new { q.ID, q.FirmaID })
                .FirstOrDefaultAsync(cancellationToken) != null)
            throw new InvalidOperationException("Barcode-Position bereits vorhanden");

        try
        {
            // New barcodes are always created active, with BarcodeTyp set to 1.
            var entity = new ArtikelBarcodeDb
            {
                FirmaID = article.FirmaID,
                ArtID = article.ID,
                Position = position,
                Barcode = request.Barcode,
                BarcodeTyp = 1,
                Inaktiv = false
            };

            _Context.ArtikelBarcode.Add(entity);
            await _Context.SaveChangesAsync(cancellationToken);

            // The ID is read after saving, so a value assigned during the save is included.
            return entity.ID;
        }
        catch (Exception ex)
        {
            // Any save failure reaches the caller as InvalidOperationException, with the original
            // exception reduced to text in the message.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
    
    public async Task<string> Handle(
        ArticleBarcodePatchCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        // bestehenden Eintrag laden
        var artikelBarcode = await _Context.ArtikelBarcode
            .Where(q => q.ID == request.Id && q.FirmaID == companyId)
            .FirstOrDefaultAsync(cancellationToken);

        // Throws when the barcode is missing or belongs to another company.
        Guard.Against.Null(artikelBarcode, nameof(artikelBarcode));
        
        // Doppelte Position verhindern (nur wenn Position gesetzt)
        if (request.Position != null)
        {
            // The record itself is excluded, so re-sending its current position does not count as
            // a duplicate.
            var dupPos = await _Context.ArtikelBarcode
                .Where(q => q.ArtID == artikelBarcode.ArtID
                            && q.Position == request.Position!.Value
                            && q.ID != artikelBarcode.ID)
                .Select(q => new { q.ID, q.FirmaID })
                .FirstOrDefaultAsync(cancellationToken);

            if (dupPos != null)
                throw new InvalidOperationException("Barcode-Position bereits vorhanden");
        }

        // Doppelten Barcode je Firma untersagen (nur wenn Barcode gesetzt)
        if (!string.IsNullOrWhiteSpace(request.Barcode))
        {
            // The same self-exclusion applies here: re-sending the unchanged barcode passes.
            var dupBarcode = await _Context.ArtikelBarcode
                .Where(q => q.FirmaID == artikelBarcode.FirmaID
                            && q.Barcode == request.Barcode
                            && q.ID != artikelBarcode.ID)
                .Select(q => new { q.ID, q.FirmaID })
                .FirstOrDefaultAsync(cancellationToken);

            if (dupBarcode != null)
                throw new InvalidOperationException("Barcode bereits vorhanden");
        }

        try
        {
            // Änderungen übernehmen
            if (!string.IsNullOrWhiteSpace(request.Barcode))
                artikelBarcode.Barcode = request.Barcode;

            // A blank barcode leaves the stored value untouched, so a patch cannot clear a
            // barcode. A null position likewise keeps the existing one.
            if (request.Position.HasValue)
                artikelBarcode.Position = request.Position.Value;

            // The entity is tracked from the query above, so only the changed properties are
            // written.
            await _Context.SaveChangesAsync(cancellationToken);

            return artikelBarcode.ID;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
    
    public async Task<bool> Handle(ArticleBarcodeDeleteCommand request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        var artikelBarcode = await _Context.ArtikelBarcode
                                 .Where(q => q.ID == request.Id && q.FirmaID == companyId)
                                 .FirstOrDefaultAsync(cancellationToken);

        // A missing record throws here, so this handler never returns false.
        Guard.Against.Null(artikelBarcode, nameof(artikelBarcode));

        try
        {
            _Context.ArtikelBarcode.Remove(artikelBarcode);
            await _Context.SaveChangesAsync(cancellationToken);
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }
}
