/*
 * Looks up tips, rows of the Hinweise set, for the current user's company and returns them as
 * TipDto objects. TipsQueryHandler first checks the company and the request type, then builds one
 * IQueryable step by step: a company filter, then either an exact Id match or a match of one or
 * more master ids against the link column that Type selects, then an equality filter for each flag
 * the caller set. The database is read only at the final ToListAsync, where each row is projected
 * and its Type and MasterId are derived from whichever link column holds a value.
 */
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0;
using CYNOVIK.MasterData.BL.Features.V0.Tip;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using System.Collections.Generic;
using MediatR;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Tip
{
    /// <summary>
    /// A null flag means no filter on that column, while true or false demands an exact match.
    /// </summary>
    public class TipQuery : IRequest<List<TipDto>>
    {
        /// <summary>
        /// When non-blank, selects a single tip and overrides MasterId.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Must not be None or the handler throws; together with MasterId it chooses the link
        /// column to match.
        /// </summary>
        public TipType Type { get; set; }

        /// <summary>
        /// One id, or several joined by semicolons such as "A1;A2"; ignored whenever Id is set.
        /// </summary>
        public string MasterId { get; set; }

        public int? Position { get; set; }

        public bool? Displayed { get; set; }

        public bool? Printing { get; set; }

        public bool? OnlyInRadix { get; set; }

        public bool? Offer { get; set; }

        public bool? Order { get; set; }

        public bool? Packinglist { get; set; }

        public bool? Billing { get; set; }

        public bool? Accounting { get; set; }

        public bool? PurchaseOrder { get; set; }

        public bool? Purchasing { get; set; }

        public bool? Warehouse { get; set; }

        public bool? Production { get; set; }

        public bool? WorkOrder { get; set; }

        public bool? TourPlanning { get; set; }

        public bool? Servicemanagement { get; set; }

        public bool? Info { get; set; }

        public bool? Web { get; set; }

        public bool? SalesDeliveryNote { get; set; }

        public bool? SalesInvoice { get; set; }

        public bool? CashDocuments { get; set; }

        public bool? Project { get; set; }

        public bool? Request { get; set; }

        public bool? PurchaseDeliveryNote { get; set; }

        public bool? PurchaseInvoice { get; set; }

        /// <summary>
        /// TipDto has no matching property, so this flag only narrows the result and is not
        /// reported back.
        /// </summary>
        public bool? MobileWarehouse { get; set; }
    }

    /// <summary>
    /// Every row it returns is limited to the current user's company by the FirmaID filter.
    /// </summary>
    public class TipsQueryHandler : IRequestHandler<TipQuery, List<TipDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public TipsQueryHandler(MasterDataContextReadOnly context,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<TipDto>> Handle(TipQuery request, CancellationToken cancellationToken)
        {
            // The company comes from the current user rather than from the request, so each
            // returned CompanyId equals this value.
            var companyId = _CurrentUserResolverService.GetCompanyID();

            // The guard throws when the user has no company, so the FirmaID filter below never
            // compares against a null or blank value.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // Checked before the empty-criteria shortcut, so Type None throws even when only Id is
            // given or nothing is asked for.
            if (request.Type == TipType.None)
            {
                throw new InvalidOperationException("Type must be set");
            }

            // With neither an Id nor a master id there is nothing to look up, so an empty list is
            // returned without touching the database.
            if (string.IsNullOrWhiteSpace(request.Id) && string.IsNullOrWhiteSpace(request.MasterId))
            {
                return new();
            }

            // Base query that every later Where is appended to; chained Where calls combine as
            // AND.
            var hinweiseQuery = _Context.Hinweise
                .Where(q => q.FirmaID == companyId);

            // Id wins over MasterId: when both are set only the Id filter applies, and the
            // returned Type comes from the row, not from the request.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.ID == request.Id);
            }
            else if (!string.IsNullOrWhiteSpace(request.MasterId))
            {
                // Kept as a list so Contains can match several ids at once, which Entity Framework
                // turns into an IN list.
                List<string> masterIds = new();

                // Split keeps empty pieces and does not trim, so "A1;;A2" yields A1, an empty
                // string and A2, and " A2" keeps its space. Without a semicolon the whole value is
                // the single id.
                if (request.MasterId.Contains(';'))
                {
                    masterIds.AddRange(request.MasterId.Split(";").ToList());
                }
                else
                {
                    masterIds.Add(request.MasterId);
                }
            
                // Type picks the link column, e.g. Customer with "K1;K2" keeps rows whose KunID is
                // K1 or K2. A non-None type outside these four cases adds no master filter, so
                // every company tip passes on to the flag filters.
                switch (request.Type)
                {
                    case TipType.Customer:
                        hinweiseQuery = hinweiseQuery
                            .Where(q => masterIds.Contains(q.KunID));
                        break;
                    case TipType.CustomerShippingAddress:
                        hinweiseQuery = hinweiseQuery
                            .Where(q => masterIds.Contains(q.KzusAdrID));
                        break;
                    case TipType.Document:
                        hinweiseQuery = hinweiseQuery
                            .Where(q => masterIds.Contains(q.DokID));
                        break;
                    case TipType.Article:
                        hinweiseQuery = hinweiseQuery
                            .Where(q => masterIds.Contains(q.ArtID));
                        break;
                }
            }

            // Each optional filter below is applied only when its value is set; since the null
            // check comes first, the GetValueOrDefault fallback is never used and the value is
            // compared as given.
            if (request.Position is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Position == request.Position.GetValueOrDefault(0));
            }

            // Printing true keeps rows whose Drucken is true, false keeps those where it is false;
            // with Offer false also set, a row must meet both.
            if (request.Printing is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Drucken == request.Printing.GetValueOrDefault(true));
            }

            if (request.Displayed is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Anzeigen == request.Displayed.GetValueOrDefault(true));
            }

            if (request.OnlyInRadix is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.NurInRadix == request.OnlyInRadix.GetValueOrDefault(true));
            }

            if (request.Offer is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Angebot == request.Offer.GetValueOrDefault(true));
            }

            if (request.Order is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Auftrag == request.Order.GetValueOrDefault(true));
            }

            if (request.Packinglist is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Ladeliste == request.Packinglist.GetValueOrDefault(true));
            }

            if (request.Billing is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Fakturierung == request.Billing.GetValueOrDefault(true));
            }

            if (request.Accounting is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Buchhaltung == request.Accounting.GetValueOrDefault(true));
            }

            if (request.PurchaseOrder is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Bestellung == request.PurchaseOrder.GetValueOrDefault(true));
            }

            if (request.Purchasing is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Einkauf == request.Purchasing.GetValueOrDefault(true));
            }

            if (request.Warehouse is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Lager == request.Warehouse.GetValueOrDefault(true));
            }

            if (request.Production is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Produktion == request.Production.GetValueOrDefault(true));
            }

            if (request.WorkOrder is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Arbeitsauftrag == request.WorkOrder.GetValueOrDefault(true));
            }

            if (request.TourPlanning is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Tourenplanung == request.TourPlanning.GetValueOrDefault(true));
            }

            if (request.Info is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Info == request.Info.GetValueOrDefault(true));
            }

            if (request.Servicemanagement is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.ServiceManagment == request.Servicemanagement.GetValueOrDefault(true));
            }

            if (request.Web is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Internet == request.Web.GetValueOrDefault(true));
            }

            if (request.SalesDeliveryNote is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.VKLieferscheine == request.SalesDeliveryNote.GetValueOrDefault(true));
            }

            if (request.SalesInvoice is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.VKRechnungen == request.SalesInvoice.GetValueOrDefault(true));
            }

            if (request.CashDocuments is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Kassenbelege == request.CashDocuments.GetValueOrDefault(true));
            }

            if (request.PurchaseDeliveryNote is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.EKLieferscheine == request.PurchaseDeliveryNote.GetValueOrDefault(true));
            }

            if (request.PurchaseInvoice is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.EKRechnungen == request.PurchaseInvoice.GetValueOrDefault(true));
            }

            if (request.Project is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Projekt == request.Project.GetValueOrDefault(true));
            }

            if (request.Request is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.Anfrage == request.Request.GetValueOrDefault(true));
            }

            if (request.MobileWarehouse is not null)
            {
                hinweiseQuery = hinweiseQuery
                    .Where(q => q.MobileWarehouse == request.MobileWarehouse.GetValueOrDefault(true));
            }

            // The query runs here, once, honouring the cancellation token. MasterId and Type
            // follow the same order, customer, shipping address, document, article, so they always
            // name the same column: a row with KunID null, KzusAdrID empty and DokID "D7" gets
            // MasterId "D7" and Type Document, and a row with none set gets "" and None.
            return await hinweiseQuery
                .Select(q => new TipDto
                {
                    Id = q.ID,
                    CompanyId = q.FirmaID,
                    Text = q.Text,
                    Position = q.Position,
                    Displayed = q.Anzeigen,
                    Printing = q.Drucken,
                    OnlyInRadix = q.NurInRadix,
                    Offer = q.Angebot,
                    Order = q.Auftrag,
                    Packinglist = q.Ladeliste,
                    Billing = q.Fakturierung,
                    Accounting = q.Buchhaltung,
                    PurchaseOrder = q.Bestellung,
                    Purchasing = q.Einkauf,
                    Warehouse = q.Lager,
                    Production = q.Produktion,
                    WorkOrder = q.Arbeitsauftrag,
                    TourPlanning = q.Tourenplanung,
                    Info = q.Info,
                    Servicemanagement = q.ServiceManagment,
                    Web = q.Internet,
                    SalesDeliveryNote = q.VKLieferscheine,
                    SalesInvoice = q.VKRechnungen,
                    CashDocuments = q.Kassenbelege,
                    PurchaseDeliveryNote = q.EKLieferscheine,
                    PurchaseInvoice = q.EKRechnungen,
                    Project = q.Projekt,
                    Request = q.Anfrage,
                    MasterId = !string.IsNullOrEmpty(q.KunID) ? q.KunID :
                        !string.IsNullOrEmpty(q.KzusAdrID) ? q.KzusAdrID :
                        !string.IsNullOrEmpty(q.DokID) ? q.DokID :
                        !string.IsNullOrEmpty(q.ArtID) ? q.ArtID : "",
                    Type =
                        !string.IsNullOrEmpty(q.KunID) ? TipType.Customer :
                            !string.IsNullOrEmpty(q.KzusAdrID) ? TipType.CustomerShippingAddress :
                            !string.IsNullOrEmpty(q.DokID) ? TipType.Document :
                            !string.IsNullOrEmpty(q.ArtID) ? TipType.Article : TipType.None,
                })
                .ToListAsync(cancellationToken);
        }
    }
}
