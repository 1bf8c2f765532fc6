/*
 * Handles create, update and delete commands for purchase orders, dispatched through MediatR.
 * Create checks the register, document date and movements, resolves deposits by id or code, calls
 * CreatebestellungAsync, then edits the new Bestellungen and Dokumente rows, sends each movement
 * as its own MediatR request and saves. Update finds an existing order by id or document id,
 * checks the customer, supplier, address and deposit references against _masterdataContext, saves,
 * then calls BerechnungwithoutcommitAsync. Both read the order number from a view in _viewContext.
 * Delete removes one Bestellungen row. Most failures inside the try blocks are rethrown as
 * InvalidOperationException carrying the message and inner exception text.
 */
using System.Net.Mime;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Common;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

public class PurchaseOrderCommandHandler : IRequestHandler<PurchaseOrderPostCommand, PurchaseOrderResponse>,
    IRequestHandler<PurchaseOrderPatchCommand, PurchaseOrderResponse>,
    IRequestHandler<PurchaseOrderDeleteCommand, bool>
{
    /// <summary>
    /// _context holds Bestellungen and Dokumente and is passed to the pack calls.
    /// _masterdataContext is used for registers, depots, customers and suppliers. _viewContext is
    /// only read, for the order number.
    /// </summary>
    private IMediator _mediator;
    private PurchaseContext _context;
    private MasterDataContext _masterdataContext;
    private ViewContext _viewContext;
    private readonly IPackBestellungen1 _packBestellungen1;
    private readonly IPackBerechnungen _packBerechnungen;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public PurchaseOrderCommandHandler(IMediator mediator, PurchaseContext context, MasterDataContext masterdataContext,
        ViewContext viewContext, IPackBestellungen1 packBestellungen1,
        IPackBerechnungen packBerechnungen, ICurrentUserResolverService currentUserResolverService)
    {
        _mediator = mediator;
        _context = context;
        _masterdataContext = masterdataContext;
        _viewContext = viewContext;
        _packBestellungen1 = packBestellungen1;
        _packBerechnungen = packBerechnungen;
        _currentUserResolverService = currentUserResolverService;
    }


    /// <summary>
    /// Creates an order. Validation happens before the try block, so those exceptions reach the
    /// caller unwrapped. Everything from CreatebestellungAsync onward is wrapped by the catch at
    /// the end.
    /// </summary>
    public async Task<PurchaseOrderResponse> Handle(PurchaseOrderPostCommand request,
        CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();
        var userId = _currentUserResolverService.GetUserID();

        // Empty strings rather than nulls, so a caller gets empty ids if the created order row
        // cannot be found afterwards.
        PurchaseOrderResponse result = new()
        {
            PurchaseOrderId = "", Warning = "", DocumentId = "", PurchaseOrderNumber = ""
        };
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        Guard.Against.Null(request.Register, "request.Register");
        // At least one of Id or Code is required. GetRegister receives only the non-blank values,
        // each as a one-element list, and null for a blank one.
        if (string.IsNullOrWhiteSpace(request.Register.Id) &&
            string.IsNullOrWhiteSpace(request.Register.Code))
            throw new InvalidOperationException("Register Id or Code must be set");
        // A missing date defaults to today. The range check then allows from 100 days back up to
        // tomorrow, so a date 101 days old or two days ahead is rejected.
        if (!request.DocumentDate.HasValue) request.DocumentDate = DateTime.Today;
        Guard.Against.OutOfRange(request.DocumentDate.Value, nameof(request.DocumentDate), DateTime.Today.AddDays(-100),
            DateTime.Today.AddDays(1), "Document date is not valid");
        if (request.Movements == null || request.Movements.Count == 0)
            throw new InvalidOperationException("No movements");

        // The 403 argument is passed to GetRegister as it stands. A null register stops the
        // request at the guard below.
        var register = await RadixHelper.GetRegister(_masterdataContext, 403,
            string.IsNullOrWhiteSpace(request.Register.Id)
                ? null
                : new()
                {
                    request.Register.Id
                },
            string.IsNullOrWhiteSpace(request.Register.Code)
                ? null
                : new()
                {
                    request.Register.Code
                }, _currentUserResolverService, cancellationToken);
        Guard.Against.Null(register, "Register", "Register not found");
        // An explicit Id wins. The code lookup runs only when Id is blank and Code is set, and a
        // code with no match throws. When both are blank, depositId stays null and is passed on as
        // null.
        string? depositId = request.Deposit?.Id;
        if (string.IsNullOrWhiteSpace(depositId) && !string.IsNullOrWhiteSpace(request.Deposit?.Code))
        {
            // The stored code is trimmed and the request code is upper-cased before comparing. The
            // match is also limited to the caller's company.
            depositId = await _masterdataContext.Depots.Where(q =>
                    q.FirmaID == companyId &&
                    q.Kode.Trim() == request.Deposit.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(depositId,
                "Deposit", $"Deposit not found with code: {request.Deposit.Code}");
        }

        // Resolved the same way as the deposit above, from DepositContra.
        string? contraDepositId = request.DepositContra?.Id;
        if (string.IsNullOrWhiteSpace(contraDepositId) && !string.IsNullOrWhiteSpace(request.DepositContra?.Code))
        {
            contraDepositId = await _masterdataContext.Depots.Where(q =>
                    q.FirmaID == companyId &&
                    q.Kode.Trim() == request.DepositContra.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(contraDepositId,
                "Deposit", $"Contra-Deposit not found with code: {request.DepositContra.Code}");
        }
        try
        {
            // The result is a large tuple. Item1 is the new row's ID, looked up below. Rest.Item3
            // carries an error text and Rest.Item4 a warning.
            var resultCreatebestellung =
                await _packBestellungen1.CreatebestellungAsync(_context,
                    companyId,
                    register.ID,
                    request.SupplierId,
                    null,
                    request.SupplierShippingAddressId,
                    request.CustomerId,
                    null,
                    request.CustomerShippingAddressId,
                    null,
                    request.DocumentDate.Value,
                    null,
                    depositId,
                    contraDepositId,
                    userId, "", "");

            // A non-empty error text aborts the request. It is thrown inside the try block, so the
            // catch below rewraps it with " - " appended.
            if (!string.IsNullOrWhiteSpace(resultCreatebestellung.Rest.Item3))
            {
                throw new InvalidOperationException(resultCreatebestellung.Rest.Item3);
            }

            else
            {
                // The creation warning starts the combined warning; movement warnings are appended
                // to it below.
                result.Warning = resultCreatebestellung.Rest.Item4;
                // The order is reloaded through _context so that later edits are tracked and
                // stored by the SaveChangesAsync at the end.
                var purchaseOrderDb =
                    await _context.Bestellungen.Where(q => q.ID == resultCreatebestellung.Item1)
                        .FirstOrDefaultAsync(cancellationToken);

                if (purchaseOrderDb != null)
                {
                    var documentDb =
                        await _context.Dokumente.Where(q => q.ID == purchaseOrderDb.DokID)
                            .FirstOrDefaultAsync(cancellationToken);

                    if (documentDb != null)
                    {
                        // Project fields are overwritten only when the request gives a non-blank
                        // value. A blank value leaves whatever the creation step stored.
                        if (!string.IsNullOrWhiteSpace(request.ProjectId))
                            documentDb.PrjID = request.ProjectId;
                        if (!string.IsNullOrWhiteSpace(request.ProjectShippingAddressId))
                            documentDb.ProjektKZusAdrID = request.ProjectShippingAddressId;
                    }


                    // Setting a delivery date also fills the year and the week number derived from
                    // the same date.
                    if (request.DeliveryDate.ImHasValue())
                    {
                        purchaseOrderDb.TerminDatum = request.DeliveryDate.Value;
                        purchaseOrderDb.TerminKWJahr = request.DeliveryDate.Value.Year;
                        purchaseOrderDb.TerminKW = DateHelper.GetIso8601WeekOfYear(request.DeliveryDate.Value);
                    }
                    if (request.ConfirmedOnDate.ImHasValue())
                        purchaseOrderDb.BestaetigtDatum = request.ConfirmedOnDate.Value;
                    if (!string.IsNullOrWhiteSpace(request.ConfirmedNumber))
                        purchaseOrderDb.BestaetigtNummer =
                            request.ConfirmedNumber;


                    // Movements are sent in ascending Position order, each stamped with the new
                    // order's ID first. Warnings join with newlines: an order warning "A" and
                    // movement warnings "B", "" and "C" give "A\nB\nC".
                    foreach (var q in request.Movements.OrderBy(q => q.Position))
                    {
                        q.PurchaseOrderId = purchaseOrderDb.ID;
                        // Each movement is a separate MediatR request. An exception from any of
                        // them skips the SaveChangesAsync below and ends in the catch.
                        var responseMovement = await _mediator.Send(q, cancellationToken);

                        if (responseMovement != null)
                        {
                            if (!string.IsNullOrWhiteSpace(responseMovement.Warning))
                                if (!string.IsNullOrWhiteSpace(result.Warning))
                                    result.Warning += "\n" + responseMovement.Warning;
                                else
                                    result.Warning = responseMovement.Warning;
                        }
                    }

                    result.PurchaseOrderId = purchaseOrderDb.ID;
                    result.DocumentId = purchaseOrderDb.DokID;

                    //Anhand ID von DOkID von Vollständig und zurückgeben mit purchseordernumber
                    var purchaseOrderNumber = await _viewContext.ViewBestellungen_Dokumente.Where(q => q.Dokid == purchaseOrderDb.DokID)
                        .Select(q => q.Bestkey)
                        .FirstOrDefaultAsync(cancellationToken);

                    result.PurchaseOrderNumber = purchaseOrderNumber;
                }

                // This runs even when the order row was not found, in which case only pending
                // movement changes, if any, are saved.
                await _context.SaveChangesAsync(cancellationToken);
            }
        }
        catch (Exception e)
        {
            // Any exception is replaced with an InvalidOperationException whose text is the
            // message, " - " and the inner exception's text (empty when there is none). The
            // original type and stack trace are not kept as an inner exception.
            throw new InvalidOperationException(
                $"{e.Message} - {e.InnerException}");
        }

        return result;
    }

    /// <summary>
    /// Updates only the fields the request fills; blank or missing values leave the stored data
    /// unchanged.
    /// </summary>
    public async Task<PurchaseOrderResponse> Handle(PurchaseOrderPatchCommand request,
        CancellationToken cancellationToken)
    {
        try
        {
            // This guard sits outside the inner try block, so its exception passes through the
            // outer catch unchanged.
            var companyId = _currentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            PurchaseOrderResponse result = new()
            {
                PurchaseOrderId = "", Warning = "", DocumentId = "", PurchaseOrderNumber = ""
            };
            try
            {
                // The order matches on either its ID or its document ID. When both are given and
                // point to different rows, whichever row the database returns first is used.
                var purchaseOrderDb =
                    await _context.Bestellungen.Where(q => q.ID == request.Id || q.DokID == request.DocumentId)
                        .FirstOrDefaultAsync(cancellationToken);
                if (purchaseOrderDb == null)
                    throw new InvalidOperationException("Order not found!");

                var documentDb =
                    await _context.Dokumente.Where(q => q.ID == purchaseOrderDb.DokID)
                        .FirstOrDefaultAsync(cancellationToken);
                if (documentDb == null)
                    throw new InvalidOperationException("Document not found!");


                // The customer must exist, but only its ID is copied to the document. Nummer and
                // AdrID are selected and left unused.
                if (!string.IsNullOrWhiteSpace(request.CustomerId))
                {
                    var kundId = await _masterdataContext.Kunden.Where(q => q.ID == request.CustomerId)
                        .Select(q => new
                        {
                            q.ID,
                            q.Nummer,
                            q.AdrID
                        }).FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.Null(kundId, "Customer",
                        "Customer not found with id:" + request.CustomerId);
                    documentDb.KunID = kundId.ID;
                }

                if (!string.IsNullOrWhiteSpace(request.CustomerShippingAddressId))
                {
                    // The shipping address must belong to documentDb.KunID. Because the customer
                    // step above runs first, a new customer and that customer's address can change
                    // in one request.
                    var kundenAdressId = await _masterdataContext.KundenZusatzAdressen
                        .Where(q => q.ID == request.CustomerShippingAddressId &&
                                    q.KunID == documentDb.KunID)
                        .Select(q => new
                        {
                            q.ID,
                            q.AdrID
                        })
                        .FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.Null(kundenAdressId, "Shipping address",
                        "Shippingaddress not found with id:" + request.CustomerShippingAddressId);
                    documentDb.KzusAdrID = kundenAdressId.ID;
                }

                if (!string.IsNullOrWhiteSpace(request.SupplierId))
                {
                    // Same check as for the customer, against Lieferanten.
                    var suppId = await _masterdataContext.Lieferanten.Where(q => q.ID == request.SupplierId)
                        .Select(q => new
                        {
                            q.ID,
                            q.Nummer,
                            q.AdrID
                        }).FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.Null(suppId, "Supplier",
                        "Supplier not found with id:" + request.SupplierId);
                    documentDb.LiefID = suppId.ID;
                }

                if (!string.IsNullOrWhiteSpace(request.SupplierShippingAddressId))
                {
                    // The address must belong to documentDb.LiefID, which the supplier step above
                    // may already have replaced.
                    var supplierAdressId = await _masterdataContext.LieferantenZusatzAdressen
                        .Where(q => q.ID == request.SupplierShippingAddressId &&
                                    q.LiefID == documentDb.LiefID)
                        .Select(q => new
                        {
                            q.ID,
                            q.AdrID
                        })
                        .FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.Null(supplierAdressId, "Shipping address",
                        "Shippingaddress not found with id:" + request.SupplierShippingAddressId);
                    documentDb.LzusAdrID = supplierAdressId.ID;
                }

                // Resolved the same way as in create, but here a non-blank result is also written
                // to the document's DepotID.
                string? depositId = request.Deposit?.Id;
                if (string.IsNullOrWhiteSpace(depositId) && !string.IsNullOrWhiteSpace(request.Deposit?.Code))
                {
                    depositId = await _masterdataContext.Depots.Where(q =>
                            q.FirmaID == companyId &&
                            q.Kode.Trim() == request.Deposit.Code.ToUpper())
                        .Select(q => q.ID)
                        .FirstOrDefaultAsync(cancellationToken);

                    Guard.Against.NullOrWhiteSpace(depositId,
                        "Deposit", $"Deposit not found with code: {request.Deposit.Code}");
                }
                if (!string.IsNullOrWhiteSpace(depositId))
                    documentDb.DepotID = depositId;

                // Written to GegenDepotID only when an id was given or a code was resolved.
                string? contraDepositId = request.DepositContra?.Id;
                if (string.IsNullOrWhiteSpace(contraDepositId) && !string.IsNullOrWhiteSpace(request.DepositContra?.Code))
                {
                    contraDepositId = await _masterdataContext.Depots.Where(q =>
                            q.FirmaID == companyId &&
                            q.Kode.Trim() == request.DepositContra.Code.ToUpper())
                        .Select(q => q.ID)
                        .FirstOrDefaultAsync(cancellationToken);

                    Guard.Against.NullOrWhiteSpace(contraDepositId,
                        "Deposit", $"Contra-Deposit not found with code: {request.DepositContra.Code}");
                }
                if (!string.IsNullOrWhiteSpace(contraDepositId))
                    documentDb.GegenDepotID = contraDepositId;

                if (!string.IsNullOrWhiteSpace(request.ProjectId))
                    documentDb.PrjID = request.ProjectId;
                if (!string.IsNullOrWhiteSpace(request.ProjectShippingAddressId))
                    documentDb.ProjektKZusAdrID = request.ProjectShippingAddressId;


                //Kopf Patchen

                if (request.DeliveryDate.ImHasValue())
                {
                    purchaseOrderDb.TerminDatum = request.DeliveryDate.Value;
                    purchaseOrderDb.TerminKWJahr = request.DeliveryDate.Value.Year;
                    purchaseOrderDb.TerminKW = DateHelper.GetIso8601WeekOfYear(request.DeliveryDate.Value);
                }


                if (request.ConfirmedOnDate.ImHasValue())
                    purchaseOrderDb.BestaetigtDatum = request.ConfirmedOnDate.Value;
                if (!string.IsNullOrWhiteSpace(request.ConfirmedNumber))
                    purchaseOrderDb.BestaetigtNummer =
                        request.ConfirmedNumber;


                // Header and document edits are saved before the calculation call, which is given
                // the same context and the document ID.
                await _context.SaveChangesAsync(cancellationToken);

                // No SaveChangesAsync follows this call within this method.
                await _packBerechnungen.BerechnungwithoutcommitAsync(_context, companyId, documentDb.ID);

                result.PurchaseOrderId = purchaseOrderDb.ID;
                result.DocumentId = purchaseOrderDb.DokID;

                var purchaseOrderNumber = await _viewContext.ViewBestellungen_Dokumente
                    .Where(q => q.Dokid == purchaseOrderDb.DokID).Select(q => q.Bestkey).FirstOrDefaultAsync(cancellationToken);
                result.PurchaseOrderNumber = purchaseOrderNumber;

                return result;
            }
            catch (InvalidOperationException e)
            {
                // Both catch branches rewrap the same way, as in create. This includes guard
                // exceptions such as a missing customer or deposit, which become
                // InvalidOperationException.
                throw new InvalidOperationException(
                    $"{e.Message} - {e.InnerException}");
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(
                    $"{e.Message} - {e.InnerException}");
            }
        }
        catch
        {
            // Rethrows unchanged. Exceptions from the inner block arrive here already wrapped.
            throw;
        }
    }

    /// <summary>
    /// Returns true on success. A missing order throws rather than returning false, so the method
    /// never returns false.
    /// </summary>
    public async Task<bool> Handle(PurchaseOrderDeleteCommand request, CancellationToken cancellationToken)
    {
        // A blank id fails before the try block, so this error is not wrapped.
        Guard.Against.NullOrWhiteSpace(request.Id, "request.Id");
        try
        {
            var purchaseOrder =
                await _context.Bestellungen.Where(q => q.ID == request.Id)
                    .FirstOrDefaultAsync(cancellationToken);
            // The not-found error is caught below and rethrown with " - " appended to its message.
            if (purchaseOrder == null)
                throw new InvalidOperationException("Purchase order not found!");
            // Only the Bestellungen row is marked for removal here; SaveChangesAsync then applies
            // it.
            _context.Bestellungen.Remove(purchaseOrder);

            await _context.SaveChangesAsync(cancellationToken);
            return true;
        }
        catch (InvalidOperationException e)
        {
            throw new InvalidOperationException(
                $"{e.Message} - {e.InnerException}");
        }
        catch (Exception e)
        {
            // Same message-and-inner-text wrapping as the branch above.
            throw new InvalidOperationException(
                $"{e.Message} - {e.InnerException}");
        }
    }
}
