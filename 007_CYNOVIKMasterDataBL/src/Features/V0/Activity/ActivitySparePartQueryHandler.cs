/*
 * Loads the spare-part lines of activities for the current user's company, filtered by one
 * activity, a set of line ids, or both. A single query maps each line, with its depot, unit,
 * invoicing type, article and serial numbers, into a DTO. A second query on the article view
 * supplies article descriptions in the user's language, which are attached in memory. Lines come
 * back ordered by activity and then by position.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity;

/// <summary>
/// Reads the spare-part lines of activities of the current user's company. A request with neither
/// an activity nor ids returns no lines.
/// </summary>
public class ActivitySparePartQueryHandler(
    ServicemanagementContextReadOnly contextReadOnly,
    ViewContext viewContext,
    ICurrentUserResolverService currentUserResolverService) : IRequestHandler<ActivitySparePartQuery, List<ActivitySparePartDto>>
{
    private readonly ServicemanagementContextReadOnly _ContextReadOnly = contextReadOnly;
    private readonly ViewContext _ViewContext = viewContext;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

    public async Task<List<ActivitySparePartDto>> Handle(ActivitySparePartQuery request, CancellationToken cancellationToken)
    {
        // An empty but non-null Ids list passes this check and then filters every line out, so it
        // also yields an empty result, only after a database query.
        if (string.IsNullOrWhiteSpace(request.ActivityId) && request.Ids == null)
        {
            return new List<ActivitySparePartDto>();
        }

        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();
        // The user's language is turned into the language id that the article view is keyed by.
        var sprId = CommonHelper.GetRadixSprId(language);

        // The company filter always applies; the activity and id filters below add to it with AND.
        var query = _ContextReadOnly.AktErsatzteile.Where(q => q.FirmaID == companyId);

        if (!string.IsNullOrWhiteSpace(request.ActivityId))
        {
            query = query.Where(q => q.AktID == request.ActivityId);
        }

        if (request.Ids != null)
        {
            // Contains on the id list is translated into an IN condition, so the whole list is
            // sent to the database.
            query = query.Where(q => request.Ids.Contains(q.ID));
        }

        // Missing related rows give empty strings for codes and texts, but null for the unit's
        // decimals, the invoicing type and the serial-number dates. Every text read from a related
        // row is trimmed. Richtung is cast straight to SparePartDirectionType by its number.
        // Seriennummer is compared with true, so only an explicit true marks serial numbers as
        // active.
        var result = await query
            .OrderBy(q => q.AktID)
            .ThenBy(q => q.Position)
            .Select(q => new ActivitySparePartDto
            {
                Id = q.ID,
                ActivityId = q.AktID,
                DepositId = q.DepotID,
                DepositCode = q.Depots != null ? q.Depots.Kode.Trim() : "",
                DepositDescription = q.Depots != null && q.Depots.Adressen != null ? q.Depots.Adressen.Bezeichnung.Trim() : "",
                Direction = (SparePartDirectionType)q.Richtung,
                Date = q.BuchungsDatum,
                Description = q.TextNoHTML,
                MeasurementUnitId = q.MassID,
                MeasurementUnit = q.Masseinheiten != null ? q.Masseinheiten.Kode.Trim() : "",
                MeasurementDecimals = q.Masseinheiten != null ? (decimal?)q.Masseinheiten.Dezimalstellen : null,
                InvoicingTypeId = q.SMFakArtID,
                InvoicingType = q.SMFakturierArten == null ? null : string.Format("{0} - {1}", q.SMFakturierArten.Kode.Trim(), CommonHelper.GetLanguageDescription(language, q.SMFakturierArten.Bezeichnung1, q.SMFakturierArten.Bezeichnung2, q.SMFakturierArten.Bezeichnung3)),
                // The line is booked in the article's unit, so the stock quantity is the line
                // quantity.
                Quantity = q.Menge,
                StockQuantity = q.Menge,
                Price = q.BetragOW,
                ArticleId = q.ArtID,
                ArticleCode = q.Artikel != null ? q.Artikel.Kode.Trim() : "",
                ArticleSearchtext = q.Artikel != null ? q.Artikel.SuchText.Trim() : "",
                ArticleModel = q.Artikel != null ? q.Artikel.Modell.Trim() : "",
                IsWarehouseMovementActive = q.Artikel != null && q.Artikel.LagerBewegung,
                IsSerialnumberActive = q.Artikel != null && q.Artikel.Seriennummer == true,
                IsLottoSerialnumberActive = q.Artikel != null && q.Artikel.SNProduktionsNr,
                SerialnumberId = q.Snid,
                Serialnumber = q.Seriennummern != null ? q.Seriennummern.Seriennummer.Trim() : "",
                SerialnumberLocation = q.Seriennummern != null ? q.Seriennummern.Standort.Trim() : "",
                SerialnumberNumberManufactor = q.Seriennummern != null ? q.Seriennummern.HerstellerSeriennummer.Trim() : "",
                SerialnumberOutgoingDate = q.Seriennummern != null ? q.Seriennummern.Ausgangsdatum : null,
                SerialnumberWarrantyCustomerUntil = q.Seriennummern != null ? q.Seriennummern.KundeGarantieEnde : null,
                SerialnumberIdParent = q.VaterSNID,
                SerialnumberParent = q.Seriennummern_VaterSNID != null ? q.Seriennummern_VaterSNID.Seriennummer.Trim() : "",
                SerialnumberNumberManufactorParent = q.Seriennummern_VaterSNID != null ? q.Seriennummern_VaterSNID.HerstellerSeriennummer.Trim() : "",
                ArticleSearchtextParent = q.Seriennummern_VaterSNID != null && q.Seriennummern_VaterSNID.Artikel != null ? q.Seriennummern_VaterSNID.Artikel.SuchText.Trim() : ""
            })
            .ToListAsync(cancellationToken);

        // Skipped for an empty result, which saves the view query.
        if (result.Count > 0)
        {
            // Article descriptions in the user's language, loaded once for all lines.
            var articleIds = result.Select(q => q.ArticleId).Distinct().ToList();
            // Distinct works on article id and description together; if the view holds several
            // different descriptions for one article and language, the first one found below is
            // used.
            var descriptions = await _ViewContext.ViewArtikel
                .Where(q => q.Sprid == sprId && articleIds.Contains(q.Artid))
                .Select(q => new { q.Artid, q.Artbezeichnungnohtml })
                .Distinct()
                .ToListAsync(cancellationToken);

            foreach (var item in result)
            {
                // Null when the view has no row for the article in this language; the lookup scans
                // the loaded descriptions once for each line.
                item.ArticleDescription = descriptions.Where(q => q.Artid == item.ArticleId).Select(q => q.Artbezeichnungnohtml).FirstOrDefault();
            }
        }

        return result;
    }
}
