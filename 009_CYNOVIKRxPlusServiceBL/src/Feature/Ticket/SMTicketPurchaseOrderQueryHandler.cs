/*
 * Answers a query for the positions of one purchase order, named either directly by order id or
 * through a ticket that points to it. The order id is resolved from the ticket when needed, and
 * the company's unit codes for the user's language are loaded. The order positions are then read
 * in position order and finished in memory: the document code is cleaned up, the unit text is
 * replaced by the short unit code, and the id of a ticket linked to the order is attached.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketPurchaseOrderQueryHandler : IRequestHandler<SMTicketPurchaseOrderQuery, List<SMTicketPurchaseOrderDto>>
    {
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        private readonly PurchaseContextReadOnly _PurchaseContextReadOnly;
        private readonly ServicemanagementViewContext _ViewContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        public SMTicketPurchaseOrderQueryHandler(ServicemanagementContextReadOnly contextReadOnly, ServicemanagementViewContext viewContext, PurchaseContextReadOnly purchaseContextReadOnly, ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _PurchaseContextReadOnly = purchaseContextReadOnly;
            _ViewContext = viewContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<SMTicketPurchaseOrderDto>> Handle(SMTicketPurchaseOrderQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID(null)!;
            var language = _CurrentUserResolverService.GetUserLanguage();
            var sprId = CommonHelper.GetRadixSprId(language);

            // The ticket id is used only when no order id was given; the ticket's BestID is then
            // written into request.Id, so the request object itself is changed.
            if (String.IsNullOrWhiteSpace(request.Id) && !String.IsNullOrWhiteSpace(request.TicketId))
            {
                request.Id = await _ContextReadOnly.Tickets.Where(q => q.ID == request.TicketId).Select(q => q.BestID).FirstOrDefaultAsync(cancellationToken);
            }

            // An empty list is returned when no order id was supplied or the ticket has none, so
            // the position query never runs.
            if (String.IsNullOrWhiteSpace(request.Id))
            {
                return new List<SMTicketPurchaseOrderDto>();
            }

            // Each unit code prefers the short form Masskuerzel and falls back to Masskode when
            // that is null or empty, limited to the current company and the language-derived
            // sprId.
            var massidItems = await _ViewContext.ViewMasseinheiten.Where(q => q.Firmaid == companyId && q.Sprid == sprId).Select(q => new
            {
                Massid = q.Massid,
                Masskode = !String.IsNullOrEmpty(q.Masskuerzel) ? q.Masskuerzel : q.Masskode
            }).ToListAsync(cancellationToken);

            // Code joins the register code, fiscal year and document number with hyphens, as
            // register-year-number. The translated MeasurementUnit set here is replaced later by
            // the unit code.
            var items = await _PurchaseContextReadOnly.BestellungenBewegungen.Where(q => q.BestID == request.Id).OrderBy(q => q.Position).Select(q => new SMTicketPurchaseOrderDto()
            {
                PurchaseOrderId = q.Bestellungen!.ID!,
                PurchaseOrderPositionId = q.ID!,
                TicketId = null,
                Code = $"{q.Bestellungen!.Dokumente!.Register_DokEKVKRegID.Kode}-{q.Bestellungen!.Dokumente!.Kjahr}-{q.Bestellungen!.Dokumente!.EKVKNummer}",
                Date = q.Bestellungen!.Dokumente!.Datum,
                ArticleCode = q.Artikel != null ? q.Artikel.Kode!.Trim() : null,
                ArticleSearchtext = q.Artikel != null ? q.Artikel.SuchText!.Trim() : null,
                Quantity = (Decimal)q.Menge!,
                MeasurementUnitId = q.MassID!,
                MeasurementUnit = q.Masseinheiten != null ? CommonHelper.GetLanguageDescription(language, q.Masseinheiten!.Bezeichnung1, q.Masseinheiten!.Bezeichnung2, q.Masseinheiten!.Bezeichnung3) : null,
                Note = q.Bemerkung!
            }).ToListAsync(cancellationToken);

            if (items != null)
            {
                var purchaseOrderIds = items.Select(q => q.PurchaseOrderId).Distinct().ToList();
                // Tickets for all distinct order ids are fetched in one query rather than one
                // query per position.
                var tickets = await _ContextReadOnly.Tickets.Where(q => purchaseOrderIds.Contains(q.BestID)).Select(q => new
                {
                    ID = q.ID!,
                    BestID = q.BestID!
                }).ToListAsync(cancellationToken);
                foreach (var purchaseOrder in items)
                {
                    purchaseOrder.Code = RadixHelper.GetCodeWithoutDoubleYear(purchaseOrder.Code);
                    // This overwrites the translated description from the query, and leaves null
                    // when no loaded unit has this MeasurementUnitId.
                    purchaseOrder.MeasurementUnit = massidItems.Where(q => q.Massid == purchaseOrder.MeasurementUnitId).Select(q => q.Masskode).FirstOrDefault();
                    // If several tickets reference the same order, Find takes the first in list
                    // order; with none, TicketId stays null.
                    purchaseOrder.TicketId = tickets.Find(q => q.BestID == purchaseOrder.PurchaseOrderId)?.ID;
                }
            }

            return items;
        }
    }
}
