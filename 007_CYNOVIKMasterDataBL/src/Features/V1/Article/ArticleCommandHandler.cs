/*
 * Creates and partly updates article records (ArtikelDb) for the signed-in user's company. Both
 * handlers first read the company id, then check their input. Create builds a new entity and
 * update loads an existing one, and both pass it to SetArticleValues, which copies the optional
 * values and resolves producer, warranty and Intrastat codes to ids. Create also sets the units
 * and data sheets before saving, and only then sends one article price command per price. Failures
 * inside the try blocks are rethrown as InvalidOperationException, with the original message and
 * inner exception joined into one text.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Article.ArticlePrice;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using ArticleBaseCommand = CYNOVIK.MasterData.BL.Features.Article.ArticleBaseCommand;
using ArticlePatchCommand = CYNOVIK.MasterData.BL.Features.Article.ArticlePatchCommand;
using ArticlePostCommand = CYNOVIK.MasterData.BL.Features.Article.ArticlePostCommand;

namespace CYNOVIK.MasterData.BL.Features.V1.Article;

/// <summary>
/// Creates and updates articles of the current user's company (the article commands live in
/// Features.Article). Units, descriptions and data sheets go through ArticleHelper, prices through
/// the article price command.
/// </summary>
public class ArticleCommandHandler : IRequestHandler<ArticlePostCommand, string>,
                                     IRequestHandler<ArticlePatchCommand, string>
{
    private readonly IMediator _mediator;
    private readonly ArticleContext _context;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public ArticleCommandHandler(IMediator mediator, ArticleContext context, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<string> Handle(ArticlePostCommand request, CancellationToken cancellationToken)
    {
        // Every lookup below is limited to this company id, and a blank id makes the guard throw
        // before anything is read.
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.NullOrWhiteSpace(request.Code, nameof(request.Code));

        string measurementUnitId = null;
        // The unit is optional, but a unit code that is given must resolve, otherwise the guard
        // below stops the create.
        if (!string.IsNullOrWhiteSpace(request.MeasurementUnitCode))
        {
            // The stored code is only trimmed, while the request code is trimmed and upper-cased,
            // so " kg " is looked for as "KG".
            measurementUnitId = await _context.Masseinheiten.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.MeasurementUnitCode.Trim().ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            // This check runs outside the try block, so an unknown unit code raises the guard's
            // own exception rather than the wrapped InvalidOperationException.
            Guard.Against.NullOrWhiteSpace(measurementUnitId, "MeasurementUnit", $"Measurement unit not found with code: {request.MeasurementUnitCode}");
        }

        // Everything from here on, including the not-found guards in SetArticleValues and the
        // price commands, ends up in the catch below.
        try
        {
            // The search text comes from Searchtext when it is not blank, otherwise from the
            // trimmed code, and both go through ArticleHelper.GetSearchText. The serial-number
            // creation mode and the article type are stored as their int enum values.
            var articleDb = new ArtikelDb
            {
                FirmaID = companyId,
                Kode = request.Code.Trim(),
                SuchText = ArticleHelper.GetSearchText(!string.IsNullOrWhiteSpace(request.Searchtext) ? request.Searchtext : request.Code.Trim()),
                MassID = measurementUnitId,
                Seriennummer = request.IsSerialnumberActiv,
                SNProduktionsNr = request.IsLottoSerialnumber,
                SNAutomatisch = (int)request.CreateSerialnumber,
                SNVorspann = request.SerialnumberPrefix,
                Artikeltyp = (int)request.Articletype,
                LagerBewegung = request.IsStockmovement
            };

            // The entity is added to the context before SetArticleValues and the helpers fill in
            // the rest of it.
            _context.Artikel.Add(articleDb);

            await SetArticleValues(request, articleDb, companyId, cancellationToken);

            // The article's own unit is listed among its units unless the request lists it.
            var measurementUnits = request.MeasurementUnits ?? new List<V0.MeasurementUnit.MeasurementUnitDto>();
            // Example: the unit code is "kg" and resolves to id U. If the request lists no unit
            // with id U or code "KG", U is added. A listed "Kg" entry counts as a match, because
            // both sides are trimmed and upper-cased.
            if (!string.IsNullOrWhiteSpace(measurementUnitId) && !measurementUnits.Any(q => q.Id == measurementUnitId || (!string.IsNullOrWhiteSpace(q.Code) && q.Code.Trim().ToUpper() == request.MeasurementUnitCode.Trim().ToUpper())))
            {
                // The unit goes in at position 0. When the request carried its own list, it is
                // inserted into that same list object.
                measurementUnits.Insert(0, new V0.MeasurementUnit.MeasurementUnitDto { Id = measurementUnitId, Code = request.MeasurementUnitCode });
            }
            // Units and data sheets are tied to the new article through articleDb.ID.
            await ArticleHelper.SetMeasurementUnits(_context, measurementUnits, companyId, articleDb.ID);
            await ArticleHelper.SetArticlesheets(_context, request.Articlesheets, companyId, articleDb.ID);

            // The tracked changes, including the new article, are saved before any price command
            // is sent.
            await _context.SaveChangesAsync(cancellationToken);

            // Prices are stored through the article price command once the article exists.
            if (request.Prices?.Count > 0)
            {
                foreach (var price in request.Prices)
                {
                    // Prices are sent one command at a time, in request order. The first one that
                    // throws ends the loop and is wrapped by the catch, and at that point the
                    // article has already been saved.
                    await _mediator.Send(new ArticlePricePostCommand
                    {
                        ArticleId = articleDb.ID,
                        Pricekey = price.Pricekey,
                        Currency = price.Currency,
                        ValidFrom = price.ValidFrom,
                        ValidUntil = price.ValidUntil,
                        Amount = price.Amount,
                        Rounding = price.Rounding,
                        Unit = price.Unit,
                        SurchargeDebit = price.SurchargeDebit,
                        Dependancytype = price.Dependancytype,
                        DependancyPricekey = price.DependancyPricekey
                    }, cancellationToken);
                }
            }

            return articleDb.ID;
        }
        catch (Exception ex)
        {
            // The original message and inner exception are joined with " - ". For example, an
            // exception with message "X" and no inner exception becomes "X - ".
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Partial update: only the values the request carries change.
    /// </summary>
    public async Task<string> Handle(ArticlePatchCommand request, CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();

        Guard.Against.Null(request, nameof(request));
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        // Only the id is required, and the article must belong to the caller's company.
        Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

        var articleDb = await _context.Artikel.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
        if (articleDb == null)
        {
            // This throw sits outside the try block, so a missing article is reported as "Article
            // not found" without the " - " suffix.
            throw new InvalidOperationException("Article not found");
        }

        try
        {
            // A blank search text keeps the stored one. Unlike create, nothing falls back to the
            // code here, and the code itself is never changed by a patch.
            if (!string.IsNullOrWhiteSpace(request.Searchtext))
            {
                articleDb.SuchText = ArticleHelper.GetSearchText(request.Searchtext);
            }

            await SetArticleValues(request, articleDb, companyId, cancellationToken);

            await _context.SaveChangesAsync(cancellationToken);

            return articleDb.ID;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Shared by create and update: every value the request carries is written, a null value
    /// leaves the stored one untouched. Producer, warranty group and Intrastat group are codes of
    /// the company.
    /// </summary>
    private async Task SetArticleValues(ArticleBaseCommand request, ArtikelDb articleDb, string companyId, CancellationToken cancellationToken)
    {
        // Only null leaves a value as it is. An empty string is written, so Barcode "" clears the
        // stored barcode.
        if (request.Barcode != null) articleDb.Barcode = request.Barcode;
        if (request.Model != null) articleDb.Modell = request.Model;

        // A blank code leaves the stored producer unchanged, so this path can replace a producer
        // but not clear it. The same holds for the warranty group and the Intrastat group below.
        if (!string.IsNullOrWhiteSpace(request.Producer))
        {
            // The lookup uses the same trimmed, upper-cased match as the unit. The guard throws
            // inside the caller's try block, so the error surfaces wrapped.
            articleDb.HerstellID = await _context.Hersteller.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Producer.Trim().ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(articleDb.HerstellID, "Producer", $"Producer not found with code: {request.Producer}");
        }

        if (!string.IsNullOrWhiteSpace(request.WarrantyCustomer))
        {
            articleDb.KundeGarGrpID = await _context.GarantieGruppen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.WarrantyCustomer.Trim().ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(articleDb.KundeGarGrpID, "WarrantyCustomer", $"Warranty group not found with code: {request.WarrantyCustomer}");
        }

        if (!string.IsNullOrWhiteSpace(request.IntrastatGroup))
        {
            articleDb.IntraGrpID = await _context.Intrastatgruppen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.IntrastatGroup.Trim().ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(articleDb.IntraGrpID, "IntrastatGroup", $"Intrastat group not found with code: {request.IntrastatGroup}");
        }

        // Nullable flags and numbers follow the same rule: a value is written only when it is
        // present.
        if (request.Inactive != null) articleDb.Inaktiv = request.Inactive.Value;
        if (request.Blocked != null) articleDb.Gesperrt = request.Blocked.Value;
        if (request.IsDiscontinued != null) articleDb.Auslaufartikel = request.IsDiscontinued.Value;
        // The minimum order quantity and the Intrastat conversion are converted to double for
        // storage.
        if (request.MinimumOrderQuantitySales != null) articleDb.MindestBestellMengeVerkauf = (double)request.MinimumOrderQuantitySales.Value;
        if (request.PriceUnit != null) articleDb.PreisEinheit = request.PriceUnit.Value;
        if (request.IntrastatTypeOfMovement != null) articleDb.IntraArtBewegung = (int)request.IntrastatTypeOfMovement.Value;
        if (request.IntrastatOriginCountry != null) articleDb.IntraUrsprungsLand = request.IntrastatOriginCountry;
        if (request.IntrastatConversion != null) articleDb.IntraUmrechnung = (double)request.IntrastatConversion.Value;
        if (request.DescriptionNumberOffer != null) articleDb.AngebotBezNr = request.DescriptionNumberOffer.Value;
        if (request.DescriptionNumberOrder != null) articleDb.AuftragBezNr = request.DescriptionNumberOrder.Value;
        if (request.DescriptionNumberDeliveryNote != null) articleDb.LieferscheinBezNr = request.DescriptionNumberDeliveryNote.Value;
        if (request.DescriptionNumberInvoice != null) articleDb.RechnungBezNr = request.DescriptionNumberInvoice.Value;
        if (request.DescriptionNumberArticle != null) articleDb.ArtikelBezNr = request.DescriptionNumberArticle.Value;
        if (request.DescriptionNumberPurchaseOrder != null) articleDb.BestellungBezNr = request.DescriptionNumberPurchaseOrder.Value;
        if (request.DescriptionNumberCatalog != null) articleDb.KatalogBezNr = request.DescriptionNumberCatalog.Value;

        // Descriptions are the article texts with number 1 in each language given.
        await ArticleHelper.SetDescriptions(_context, request.Descriptions?.Select(q => new DescriptionWithNumber
        {
            Language = q.Language,
            Text = q.Text
        }).ToList(), companyId, articleDb.ID);
    }
}
