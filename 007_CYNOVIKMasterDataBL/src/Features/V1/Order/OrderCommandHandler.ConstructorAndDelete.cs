/*
 * Handles the MediatR requests to create, patch and delete orders. One constructor receives the
 * sales, master-data, view and read-only purchase contexts, the package services and the
 * current-user resolver, and stores each of them in fields. Deleting looks up the order within the
 * caller's company, removes it and its linked document from the sales context, and saves both
 * removals in one call.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    public partial class OrderCommandHandler :
        IRequestHandler<OrderPostCommand, OrderResponse>,
        IRequestHandler<OrderPatchCommand, OrderResponse>,
        IRequestHandler<OrderDeleteCommand, bool>
    {
        // The post handler (OrderCommandHandler.Post.cs) and the patch handler (OrderCommandHandler.cs)
        // name the same services differently; both names are set from the one constructor.
        private readonly SalesContext _salesContext;
        private readonly SalesContext salesContext;
        private readonly MasterDataContext _masterDataContext;
        private readonly MasterDataContext mdContext;
        private readonly ViewContext _viewsContext;
        private readonly ViewContext viewContext;
        private readonly PurchaseContextReadOnly _purchaseContextReadOnly;
        private readonly IPackAuftraege1 _packAuftraege1;
        private readonly IPackBerechnungen _packAuftraege;
        private readonly IPackBerechnungen _documentBL;
        private readonly IPackPreise _packPreise;
        private readonly ICurrentUserResolverService _currentRequestService;
        private readonly ICurrentUserResolverService imProvider;

        /// <summary>
        /// packBerechnungen is assigned to both _packAuftraege and _documentBL, so those two fields
        /// hold the same object.
        /// </summary>
        public OrderCommandHandler(
            SalesContext context,
            MasterDataContext masterDataContext,
            ViewContext viewContext,
            PurchaseContextReadOnly purchaseContextReadOnly,
            IPackAuftraege1 packAuftraege1,
            IPackBerechnungen packBerechnungen,
            IPackPreise packPreise,
            ICurrentUserResolverService currentUserResolverService)
        {
            _salesContext = context;
            salesContext = context;
            _masterDataContext = masterDataContext;
            mdContext = masterDataContext;
            _viewsContext = viewContext;
            this.viewContext = viewContext;
            _purchaseContextReadOnly = purchaseContextReadOnly;
            _packAuftraege1 = packAuftraege1;
            _packAuftraege = packBerechnungen;
            _documentBL = packBerechnungen;
            _packPreise = packPreise;
            _currentRequestService = currentUserResolverService;
            imProvider = currentUserResolverService;
        }

        /// <summary>
        /// Deletes the order given by Id or DocumentId together with its document.
        /// </summary>
        public async Task<bool> Handle(OrderDeleteCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // The company id limits the search, so an order of another company counts as not
                // found even when its id matches.
                var companyId = _currentRequestService.GetCompanyID();

                // A row matches when either its ID equals Id or its DokID equals DocumentId, so a
                // request may carry just one of them. If both are given and match different
                // orders, whichever row is returned first is the one deleted.
                var auftrag = await _salesContext.Auftraege
                    .Where(q => q.FirmaID == companyId && (q.ID == request.Id || q.DokID == request.DocumentId))
                    .FirstOrDefaultAsync(cancellationToken);
                if (auftrag == null)
                    throw new InvalidOperationException("Order not found!");

                // The document id is read before the order is removed, so the linked document can
                // still be looked up afterwards.
                var dokId = auftrag.DokID;

                _salesContext.Auftraege.Remove(auftrag);

                var dokument = await _salesContext.Dokumente
                    .Where(q => q.ID == dokId)
                    .FirstOrDefaultAsync(cancellationToken);

                // A missing document is not an error, and the order is still deleted.
                if (dokument != null)
                    _salesContext.Dokumente.Remove(dokument);

                // Nothing reaches the database before this call, and both removals are written
                // here together.
                await _salesContext.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                // Every exception is rethrown as InvalidOperationException with the inner
                // exception text appended, including the not-found one and a cancellation. For
                // not-found, InnerException is null, so the message becomes "Order not found! - ".
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
