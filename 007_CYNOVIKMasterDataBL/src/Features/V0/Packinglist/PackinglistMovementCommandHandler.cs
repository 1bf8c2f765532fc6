/*
 * Adds and edits positions (movements) on sales delivery documents through two MediatR commands.
 * Post checks that the document exists, has _PackVerkauflfs create the movement, then fills in
 * tare weight and stock position. Patch loads an existing movement and applies whichever of
 * article, stock position and picking state the request carries, copying an article change onto
 * the linked order movement and reservation detail. Both handlers change only entities tracked by
 * _SalesContext, use the other contexts for lookups, and run BerechnungwithoutcommitAsync for the
 * document before the single SaveChangesAsync call.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

public class PackinglistMovementCommandHandler : IRequestHandler<PackinglistMovementPostCommand, string>, IRequestHandler<PackinglistMovementPatchCommand, bool>
{
    /// <summary>
    /// The only context whose entities are changed and saved here; the read-only and view contexts
    /// serve lookups alone.
    /// </summary>
    private readonly SalesContext _SalesContext;
    private readonly SalesContextReadOnly _SalesContextReadOnly;
    private readonly MasterDataContextReadOnly _MasterDataContextReadOnly;
    private readonly ViewContext _ViewContext;
    private readonly IPackVerkauflfs _PackVerkauflfs;
    private readonly IPackBerechnungen _PackBerechnungen;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PackinglistMovementCommandHandler(SalesContext salesContext, SalesContextReadOnly salesContextReadOnly, MasterDataContextReadOnly masterDataContextReadOnly, ViewContext viewContext, IPackVerkauflfs packVerkauflfs, IPackBerechnungen packBerechnungen, ICurrentUserResolverService currentUserResolverService)
    {
        _SalesContext = salesContext;
        _SalesContextReadOnly = salesContextReadOnly;
        _MasterDataContextReadOnly = masterDataContextReadOnly;
        _ViewContext = viewContext;
        _PackVerkauflfs = packVerkauflfs;
        _PackBerechnungen = packBerechnungen;
        _CurrentUserResolverService = currentUserResolverService;
    }

    #region Post
    public async Task<string> Handle(PackinglistMovementPostCommand request, CancellationToken cancellationToken)
    {
        // An ID that exists only under another document kind counts as a missing packing list.
        List<int> dokarts = new()
        {
            13, //Lieferschein
            15, //Rechnung
            16  //Gutschrift
        };

        // DokID is kept because the recalculation after the insert is keyed by it, not by the
        // document ID.
        var vkLieferschein = await _SalesContextReadOnly.VKLieferscheine
            .Where(q => q.ID==request.PackinglistId && dokarts.Contains((int)q.DokumentArt))
            .Select(q => new { q.FirmaID, ID = q.ID, q.DokID })
            .FirstOrDefaultAsync(cancellationToken);
        if (vkLieferschein == null)
        {
            // This throw sits before the try block, so it reaches the caller as-is rather than
            // wrapped in InvalidOperationException.
            throw new NotImplementedException("Packinglist not exists");
        }

        try
        {
            // The write context is passed in so the movement belongs to the same context that is
            // saved below. A null, empty or whitespace ID sends Post to the final empty-string
            // return, skipping recalculation and SaveChangesAsync.
            string vklfsbewId = await _PackVerkauflfs.Addvklfsbewegung3Async
                (
                    _SalesContext,
                    vkLieferschein.FirmaID,
                    vkLieferschein.ID,
                    request.ArticleId,
                    "",
                    request.Quantity,
                    decimal.One,
                    request.Description,
                    null,
                    decimal.Zero
                );
            if (!string.IsNullOrWhiteSpace(vklfsbewId))
            {
                // Re-reads the new row by its returned ID to get a tracked entity whose tare and
                // stock fields can be set before saving.
                VKLieferscheineBewegungenDb vkLieferscheineBewegung = await _SalesContext.VKLieferscheineBewegungen.Where(q => q.ID==vklfsbewId).FirstOrDefaultAsync();
                if (vkLieferscheineBewegung == null)
                {
                    throw new NotImplementedException("Position not created");
                }
                // Stays 0 when no sales unit is found, and a zero tare is never written, so the
                // movement keeps whatever tare the add call gave it.
                double tara = 0;
                // The stock position block is nested inside this check, so a movement created
                // without an article ID ignores request.StockpositionId.
                if (!string.IsNullOrWhiteSpace(vkLieferscheineBewegung.ArtID))
                {
                    // Uses the article's unit flagged for sales as the source of the tare weight.
                    var vk = await _MasterDataContextReadOnly.ArtikelMasseinheiten.Where(q => q.ArtID==vkLieferscheineBewegung.ArtID && q.Verkauf==true)
                                                                                  .Select(q => new { q.ID, q.GewichtTara })
                                                                                  .FirstOrDefaultAsync(cancellationToken);
                    if (vk != null)
                    {
                        tara = vk.GewichtTara;
                    }
                    if (tara > 0 || !string.IsNullOrWhiteSpace(request.StockpositionId))
                    {
                        if (tara > 0)
                        {
                            vkLieferscheineBewegung.GewichtTara = tara;
                        }
                        if (!string.IsNullOrWhiteSpace(request.StockpositionId))
                        {
                            var stockposition = await _MasterDataContextReadOnly.Stellplaetze
                                                                                .Where(q => q.ID==request.StockpositionId)
                                                                                .Select(q => new { q.ID, q.DepotID })
                                                                                .FirstOrDefaultAsync(cancellationToken);
                            // An unknown stock position ID is skipped without an error, leaving
                            // StplID and DepotID as created.
                            if (stockposition != null)
                            {
                                vkLieferscheineBewegung.StplID = stockposition.ID;
                                vkLieferscheineBewegung.DepotID = stockposition.DepotID;
                            }
                        }
                    }
                }
                // Runs after tare and stock position are set so the document's calculation sees
                // the finished position.
                await _PackBerechnungen.BerechnungwithoutcommitAsync(_SalesContext, vkLieferschein.FirmaID, vkLieferschein.DokID);
                await _SalesContext.SaveChangesAsync(cancellationToken);
                return vkLieferscheineBewegung.ID;
            }
            return "";
        }
        catch (Exception e)
        {
            // Any failure inside the try, including "Position not created", becomes an
            // InvalidOperationException whose text joins the message and the inner exception's
            // text; the caught exception is not attached as InnerException.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }
    #endregion
    #region Patch
    /// <summary>
    /// Each request field is optional: an empty ArticleId or StockpositionId, or a State outside 1
    /// to 5, leaves that part of the movement as it is. Returns true on success and throws
    /// otherwise.
    /// </summary>
    public async Task<bool> Handle(PackinglistMovementPatchCommand request, CancellationToken cancellationToken)
    {
        try
        {
            // Loaded through the write context so the changes below are tracked and saved.
            VKLieferscheineBewegungenDb vkLieferscheineBewegung = await _SalesContext.VKLieferscheineBewegungen.Where(q => q.ID==request.PackinglistmovementId).FirstOrDefaultAsync();
            if (vkLieferscheineBewegung == null)
            {
                throw new NotImplementedException("Position not exists");
            }
            // Besides FirmaID and DokID for the recalculation, the parent document supplies
            // KorrSprID, the language used to pick the article text.
            var vkLieferschein = await _SalesContextReadOnly.VKLieferscheine.Where(q => q.ID==vkLieferscheineBewegung.VKLfsID)
                                                                            .Select(q => new { q.FirmaID, q.ID, q.DokID, q.Dokumente.KunID, q.Dokumente.KorrSprID })
                                                                            .FirstOrDefaultAsync(cancellationToken);

            if (!string.IsNullOrWhiteSpace(request.ArticleId))
            {
                var artikel = await _MasterDataContextReadOnly.Artikel.Where(q => q.ID==request.ArticleId)
                                                                      .Select(q => new { q.ID, q.MassID })
                                                                      .FirstOrDefaultAsync(cancellationToken);
                if (artikel == null)
                {
                    throw new NotImplementedException("Article not exists");
                }
                // Changing the article also takes the article's master unit.
                vkLieferscheineBewegung.ArtID = artikel.ID;
                vkLieferscheineBewegung.MassID = artikel.MassID;
                // Despite its name, this holds the article's sales unit; it supplies both tare
                // weight and MassIDVPK1. With no sales unit both fields keep their old values.
                var tara = await _MasterDataContextReadOnly.ArtikelMasseinheiten.Where(q => q.ArtID==vkLieferscheineBewegung.ArtID && q.Verkauf==true)
                                                                                .Select(q => new { q.ID, q.GewichtTara, q.MassID })
                                                                                .FirstOrDefaultAsync(cancellationToken);
                if (tara != null)
                {
                    vkLieferscheineBewegung.GewichtTara = tara.GewichtTara;
                    vkLieferscheineBewegung.MassIDVPK1 = tara.MassID;
                }
                // Both language IDs are trimmed, so a value stored with trailing spaces still
                // matches. With no text in that language the old line text stays.
                var asp = await _ViewContext.ViewArtikeltexte_Ws.Where(q => q.Artid==request.ArticleId && q.Sprid.Trim()==vkLieferschein.KorrSprID.Trim())
                                                                .Select(q => new { q.Arttxttext, q.Arttxttextnohtml })
                                                                .FirstOrDefaultAsync(cancellationToken);
                if (asp != null)
                {
                    vkLieferscheineBewegung.ZeilenText = asp.Arttxttext;
                    vkLieferscheineBewegung.ZeilenTextNoHTML = asp.Arttxttextnohtml;
                }
                // A movement linked to an order movement through AufBewID gets that order movement
                // updated too, so both carry the same article, units and text. GewichtTara is not
                // copied.
                if (!string.IsNullOrWhiteSpace(vkLieferscheineBewegung.AufBewID))
                {
                    var auftraegeBewegung = await _SalesContext.AuftraegeBewegungen.Where(q => q.ID==vkLieferscheineBewegung.AufBewID).FirstOrDefaultAsync();
                    if (auftraegeBewegung != null)
                    {
                        auftraegeBewegung.ArtID = vkLieferscheineBewegung.ArtID;
                        auftraegeBewegung.MassID = vkLieferscheineBewegung.MassID;
                        auftraegeBewegung.MassIDVPK1 = vkLieferscheineBewegung.MassIDVPK1;
                        auftraegeBewegung.ZeilenText = vkLieferscheineBewegung.ZeilenText;
                        auftraegeBewegung.ZeilenTextNoHTML = vkLieferscheineBewegung.ZeilenTextNoHTML;
                        // Only the first reservation detail found for the order movement has its
                        // article switched.
                        var artikelReservierungenDetail = await _SalesContext.ArtikelReservierungenDetail.Where(q => q.AufBewID==auftraegeBewegung.ID).FirstOrDefaultAsync(cancellationToken);
                        if (artikelReservierungenDetail != null)
                        {
                            artikelReservierungenDetail.ArtID = vkLieferscheineBewegung.ArtID;
                        }
                    }
                }
            }
            // Unlike Post, the stock position is applied here whether or not the movement has an
            // article.
            if (!string.IsNullOrWhiteSpace(request.StockpositionId))
            {
                var stockposition = await _MasterDataContextReadOnly.Stellplaetze.Where(q => q.ID==request.StockpositionId)
                                                                                 .Select(q => new { q.ID, q.DepotID })
                                                                                 .FirstOrDefaultAsync(cancellationToken);
                if (stockposition != null)
                {
                    vkLieferscheineBewegung.StplID = stockposition.ID;
                    vkLieferscheineBewegung.DepotID = stockposition.DepotID;
                }
            }
            // A null State makes both comparisons false, so it is skipped like 0 or 6; only 1 to 5
            // reach KommStatus.
            if (request.State > 0 && request.State <= 5)
            {
                vkLieferscheineBewegung.KommStatus = request.State.Value;
            }
            // Recalculates the document after all field changes and before the save, as Post does.
            await _PackBerechnungen.BerechnungwithoutcommitAsync(_SalesContext, vkLieferschein.FirmaID, vkLieferschein.DokID);
            await _SalesContext.SaveChangesAsync(cancellationToken);
            return true;
        }
        catch (Exception e)
        {
            // Wraps "Position not exists" and "Article not exists" as well, unlike Post's
            // missing-document error.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }
    #endregion
}
