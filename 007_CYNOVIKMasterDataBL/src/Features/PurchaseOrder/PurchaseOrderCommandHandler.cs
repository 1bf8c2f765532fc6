/*
 * Handles MediatR commands that create and delete purchase orders through the shared
 * PurchaseContext. Creation runs inside one database transaction. The package call creates the
 * order header, and the stored document gets optional project fields. Each movement then becomes a
 * line in position order, and warnings from every package call are collected into the response.
 * Company and user identity come from the current-user resolver. Deletion removes the order row by
 * ID and saves without an explicit transaction.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.PurchaseOrder
{
    public class PurchaseOrderCommandHandler
        : IRequestHandler<PurchaseOrderPostCommand, PurchaseOrderPostResponse>,
        IRequestHandler<PurchaseOrderDeleteCommand, bool>
    {
        /// <summary>
        /// The same context is handed to every package call and owns the transaction opened in the
        /// post handler.
        /// </summary>
        private readonly PurchaseContext _Context;
        private readonly IPackBestellungen1 _PackBestellungen1;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PurchaseOrderCommandHandler(
            PurchaseContext context,
            IPackBestellungen1 packBestellungen1,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _PackBestellungen1 = packBestellungen1;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Returns the new order ID and any accumulated warnings; failures after the transaction
        /// starts are rolled back and rethrown as InvalidOperationException.
        /// </summary>
        public async Task<PurchaseOrderPostResponse> Handle(PurchaseOrderPostCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();
            // Both fields start empty, so the caller gets an empty ID if no order row is found
            // after creation.
            var _result = new PurchaseOrderPostResponse() { PurchaseOrderId = "", Warning = "" };

            // These guards and the movement check run before the transaction starts, so their
            // exceptions reach the caller without being wrapped.
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.RegisterId);
            Guard.Against.NullOrWhiteSpace(request.DepositId);

            if (request.Movements == null || request.Movements.Count == 0) { throw new InvalidOperationException("No movements"); }
            // A missing document date defaults to today and is written back into the request
            // object.
            if (!request.DocumentDate.HasValue) { request.DocumentDate = DateTime.Today; }

            using var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
            try
            {
                // Create Order
                string documentId = "";
                // documentId and deliveryId are passed empty to both package calls.
                string deliveryId = "";
                var resultCreatebestellung = await _PackBestellungen1.CreatebestellungAsync(
                    _Context,
                    companyId,
                    request.RegisterId,
                    request.SupplierId,
                    null,
                    null,
                    request.CustomerId,
                    null,
                    request.CustomerShippingAddressId,
                    null,
                    request.DocumentDate.Value,
                    null,
                    request.DepositId,
                    request.DepositIdContra,
                    userId,
                    documentId,
                    deliveryId);

                // The package reports failure as text in Rest.Item3 rather than by throwing; a
                // non-blank value aborts and is rolled back by the catch block.
                if (!string.IsNullOrWhiteSpace(resultCreatebestellung.Rest.Item3))
                {
                    throw new InvalidOperationException(resultCreatebestellung.Rest.Item3);
                }

                // Rest.Item4 seeds the warning text that each movement's warning is appended to.
                _result.Warning = resultCreatebestellung.Rest.Item4;

                // Item1 of the package result is matched against the order ID, and the order row
                // is re-read so that its document can be updated.
                var bestellung = await _Context.Bestellungen.Where(q => q.ID == resultCreatebestellung.Item1).FirstOrDefaultAsync(cancellationToken);
                if (bestellung != null)
                {
                    var doc = await _Context.Dokumente.Where(q => q.ID == bestellung.DokID).FirstOrDefaultAsync(cancellationToken);
                    if (doc != null)
                    {
                        if (!string.IsNullOrWhiteSpace(request.ProjectId))
                        {
                            doc.PrjID = request.ProjectId;
                        }
                        if (!string.IsNullOrWhiteSpace(request.ProjectShippingAddressId))
                        {
                            doc.ProjektKZusAdrID = request.ProjectShippingAddressId;
                        }
                    }

                    // Lines are created in ascending Position order, whatever order they arrive
                    // in.
                    foreach (var movement in request.Movements.OrderBy(q => q.Position))
                    {
                        // Create Bestbew
                        var result = await _PackBestellungen1.CreatebestbewAsync(
                                _Context,
                                companyId,
                                bestellung.ID,
                                movement.Articleid,
                                "",
                                movement.Quantity ?? 1.0M,
                                movement.Quantity ?? 1.0M,
                                1,
                                "",
                                userId,
                                documentId,
                                deliveryId,
                                0);

                        if (!string.IsNullOrWhiteSpace(result.Item2))
                        {
                            throw new InvalidOperationException(result.Item2);
                        }
                        // Example: Warning "Low stock" and Item3 "Price changed" give "Low stock",
                        // a newline, then "Price changed"; when Warning is blank, Item3 replaces
                        // it outright.
                        _result.Warning = !string.IsNullOrWhiteSpace(_result.Warning)
                            ? $"{_result.Warning}{Environment.NewLine}{result.Item3}"
                            : result.Item3;
                    }

                    _result.PurchaseOrderId = bestellung.ID;
                }


                // Saves the project fields set on the document before the commit.
                await _Context.SaveChangesAsync(cancellationToken);

                await transaction.CommitAsync(cancellationToken);
                return _result;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync(cancellationToken);
                // The new message joins the original message and the inner exception's text; with
                // no inner exception it ends in " - ".
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Deletes only the order row, without opening a transaction, and returns true on success.
        /// </summary>
        public async Task<bool> Handle(PurchaseOrderDeleteCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id);
            try
            {
                var order = await _Context.Bestellungen.Where(q => q.ID == request.Id)
                    .FirstOrDefaultAsync(cancellationToken);

                if (order == null)
                {
                    throw new InvalidOperationException($"Purchase order not found!");
                }

                _Context.Bestellungen.Remove(order);

                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, including the not-found case, is rethrown with only its message,
                // so the original stack trace and inner exception are not carried over.
                throw new InvalidOperationException(ex.Message);
            }
        }
    }
}
