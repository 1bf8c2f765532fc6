/*
 * Loads the current company's ticket article rows, optionally narrowed to given ids and one
 * ticket, and projects each row into a TicketArticleDto with article and serial number fields.
 * After the query, the DTOs are enriched in memory: article description text in the user's
 * language, the warranty group label in place of its code, a monitoring state from two day-count
 * settings, and active contracts from a ServicemanagementContractQueryHandler. Row and view reads
 * use the read-only context and the view context. The writable context is passed only to the
 * settings lookup.
 */
using global::JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using global::CYNOVIK.MasterData.BL.Common.Enums;
using global::CYNOVIK.MasterData.BL.Common.Helpers;
using global::CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract;
using global::CYNOVIK.MasterData.BL.Infrastructure.Packages;
using global::CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using global::CYNOVIK.MasterData.BL.Infrastructure.Views;
using global::MediatR;
using global::Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Feature.Ticket {
  public class TicketArticlesQueryHandler : IRequestHandler<TicketArticlesQuery, List<TicketArticleDto>> {
    private readonly ServicemanagementContextReadOnly _ContextReadOnly;
    /// <summary>
    /// Used only as the context argument when reading the monitoring day settings.
    /// </summary>
    private readonly ServicemanagementContext _Context;
    private readonly ViewContext _ViewContext;
    private readonly IPackAcslib _PackAcslib;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public TicketArticlesQueryHandler(
      ServicemanagementContextReadOnly contextReadOnly,
      ServicemanagementContext context,
      ViewContext viewContext,
      IPackAcslib packAcslib,
      ICurrentUserResolverService currentUserResolverService
      ) {
      _ContextReadOnly = contextReadOnly;
      _Context = context;
      _ViewContext = viewContext;
      _PackAcslib = packAcslib;
      _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<TicketArticleDto>> Handle(TicketArticlesQuery request, CancellationToken cancellationToken) {
      // The company id scopes the article rows, the settings and the warranty groups. The language
      // selects the text variant.
      var companyId = _CurrentUserResolverService.GetCompanyID();
      var lang = _CurrentUserResolverService.GetUserLanguage();

      // A single Id becomes a one-item Ids list only when Ids is null. An empty Ids list is kept
      // as it is, so Id is then ignored.
      if (request.Ids == null && !string.IsNullOrWhiteSpace(request.Id)) request.Ids = new List<string>() { request.Id };

      var query = _ContextReadOnly.TicketsArtikel
        .Where(q => q.FirmaID == companyId);

      // A null or empty Ids list adds no id filter, so every article of the company, or of the
      // ticket below, is returned.
      if (request.Ids != null && request.Ids.Any()) query = query.Where(q => request.Ids.Contains(q.ID));

      // This ticket filter is combined with the id filter, so a row must match both.
      if (!string.IsNullOrWhiteSpace(request.TicketId)) query = query.Where(q => q.TckID == request.TicketId);

      // Projektion
      var items = await query
        .Select(q => new TicketArticleDto() {
          Id = q.ID,
          TicketId = q.TckID,
          ArticleId = q.ArtID,
          ArticleCode = q.Artikel != null ? q.Artikel.Kode.Trim() : "",
          ArticleSearchtext = q.Artikel != null ? q.Artikel.SuchText.Trim() : "",
          ArticleModel = q.Artikel != null ? q.Artikel.Modell.Trim() : "",
          SerialnumberId = q.Snid,
          Serialnumber = q.Seriennummern != null ? q.Seriennummern.Seriennummer.Trim() : "",
          SerialnumberLocation = q.Seriennummern != null ? q.Seriennummern.Standort.Trim() : "",
          SerialnumberNumberManufactor = q.Seriennummern != null ? q.Seriennummern.HerstellerSeriennummer.Trim() : "",
          SerialnumberTonerDeliveryAutomatically = q.Seriennummern != null && q.Seriennummern.MonitoringAutoTonerlieferung,
          SerialnumberCustomerWarranty = q.Seriennummern != null && q.Seriennummern.GarantieGruppen_KundeGarGrpID != null ? q.Seriennummern.GarantieGruppen_KundeGarGrpID.Kode.Trim() : null,
          SerialnumberCustomerWarrantyStart = q.Seriennummern != null ? q.Seriennummern.KundeGarantieStart : null,
          SerialnumberCustomerWarrantyEnd = q.Seriennummern != null ? q.Seriennummern.KundeGarantieEnde : null,
          SerialnumberMonitoring = q.Seriennummern != null ? ServicemanagementHelper.GetMonitoringType(q.Seriennummern.Monitoring) : MonitoringType.None,
          SerialnumberMonitoringLastDate = q.Seriennummern != null ? q.Seriennummern.MonitoringLetztesDatum : DateTime.MinValue,
          SerialnumberMonitoringState = MonitoringStateType.None,
          SerialnumberOutgoingDate = q.Seriennummern != null ? q.Seriennummern.Ausgangsdatum : DateTime.MinValue,
          CustomerId = q.Tickets.Dokumente.KunID,
          AddressId = q.Tickets.Dokumente.Kunden != null ? q.Tickets.Dokumente.Kunden.AdrID : null,
          ContactId = q.Seriennummern.Kontakte != null ? q.Seriennummern.Kontakte.ID : null,
          Contracts = new(),
        }).ToListAsync(cancellationToken);

      // With no rows, the settings, view and contract lookups are skipped and an empty list is
      // returned.
      if (items.Any()) {
        var sprid = CommonHelper.GetRadixSprId(lang);
        var artIds = items.Select(q => q.ArticleId).Distinct().ToList();

        // Blank or missing settings leave the thresholds at 0. Non-numeric text makes
        // Convert.ToInt32 throw.
        var days1_str = await _PackAcslib.GeteinstellungenstringAsync(_Context, companyId, "Monitoring", "StatusGruenInTagen", "", "");
        var days2_str = await _PackAcslib.GeteinstellungenstringAsync(_Context, companyId, "Monitoring", "StatusGelbInTagen", "", "");
        int days1 = 0, days2 = 0;

        if (!string.IsNullOrWhiteSpace(days1_str)) days1 = Convert.ToInt32(days1_str.Trim());
        if (!string.IsNullOrWhiteSpace(days2_str)) days2 = Convert.ToInt32(days2_str.Trim());

        // Garantiegruppen
        var garantiegruppenQuery = _ViewContext.ViewGarantiegruppen
          .Where(q => q.Firmaid == companyId && q.Sprid == sprid);

        // All warranty groups for the company and language are loaded once, then matched in memory
        // for each article.
        var items_gg = await garantiegruppenQuery.
          Select(q => new {
            q.Gargrpkode,
            q.Gargrpbezeichnung
          }).ToListAsync(cancellationToken);

        // ArticleDescriptions
        var articleDescriptionsQuery = _ViewContext.ViewArtikeltexte_Ws
          .Where(q => artIds.Contains(q.Artid) && q.Arttxtnummer == 1 && q.Sprid == sprid);

        // Only description text number 1 is read for each article.
        var items_ws = await articleDescriptionsQuery.
          Select(q => new {
            q.Artid,
            q.Arttxttextnohtml
          }).ToListAsync(cancellationToken);

        // One contract handler is shared by the loop. It runs one awaited contract query per
        // qualifying article, one after another.
        var _contractHandler = new ServicemanagementContractQueryHandler(_ContextReadOnly, _ViewContext, _CurrentUserResolverService);
        // For each DTO, the loop sets the description and swaps the warranty code for its label.
        // The code match trims both sides and ignores case. With no match, FirstOrDefault leaves
        // the warranty null.
        foreach (var ticketarticle in items) {

          // Fill ArticleDescription
          var itemws = items_ws.FirstOrDefault(q => q.Artid == ticketarticle.ArticleId);
          // Without a matching text, ArticleDescription keeps its default.
          if (itemws != null) ticketarticle.ArticleDescription = itemws.Arttxttextnohtml;

          // Fill CustomerWarranty
          if (!string.IsNullOrWhiteSpace(ticketarticle.SerialnumberCustomerWarranty))
            ticketarticle.SerialnumberCustomerWarranty = items_gg.Where(q => q.Gargrpkode.Trim().ToUpper() == ticketarticle.SerialnumberCustomerWarranty.Trim().ToUpper()).Select(q => q.Gargrpbezeichnung).FirstOrDefault();

          // Fill MonitoringState
          if (ticketarticle.SerialnumberMonitoring != null && ticketarticle.SerialnumberMonitoring != MonitoringType.None) {
            // Red is the fallback for any monitored serial number whose last date is older than
            // both thresholds.
            ticketarticle.SerialnumberMonitoringState = MonitoringStateType.Red;

            // With days1 = 3 and days2 = 7, a last date within the past 3 days gives Green, 4 to 7
            // days ago gives Yellow, and older gives Red. Green is tested first, so Yellow never
            // applies when days2 <= days1.
            if (ticketarticle.SerialnumberMonitoringLastDate >= DateTime.Today.AddDays(days1 * -1)) ticketarticle.SerialnumberMonitoringState = MonitoringStateType.Green;

            else if (ticketarticle.SerialnumberMonitoringLastDate >= DateTime.Today.AddDays(days2 * -1)) ticketarticle.SerialnumberMonitoringState = MonitoringStateType.Yellow;
          }

          // Without a serial number or customer, Contracts stays the empty list set in the
          // projection.
          if (string.IsNullOrWhiteSpace(ticketarticle.SerialnumberId) || string.IsNullOrWhiteSpace(ticketarticle.CustomerId)) continue;

          // OnlyActive limits the result to active contracts for this customer and serial number.
          ticketarticle.Contracts = await _contractHandler.Handle(new ServicemanagementContractQuery() { CustomerId = ticketarticle.CustomerId, SerialnumberId = ticketarticle.SerialnumberId, OnlyActive = true }, cancellationToken);

        }
      }

      return items;
    }

  }
}
