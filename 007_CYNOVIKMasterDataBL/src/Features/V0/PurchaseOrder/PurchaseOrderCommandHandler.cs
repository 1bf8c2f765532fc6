/*
 * Handles two MediatR requests against a purchase database context: creating a purchase order with
 * its movement lines, and deleting an order by ID. Creation validates the request and opens a
 * transaction. It then calls the injected package service to create the order header and then each
 * movement in position order. Project fields and notes are patched onto the tracked entities, the
 * changes are saved once and the transaction is committed. Error strings returned by the package
 * service are turned into exceptions, so the catch block rolls the whole order back.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.V0.PurchaseOrder;

/// <summary>
/// A single instance serves both commands through the same context, so the create handler's
/// transaction, package calls and entity lookups all share one connection.
/// </summary>
public class PurchaseOrderCommandHandler(PurchaseContext context,
        IPackBestellungen1 packBestellungen1,
        ICurrentUserResolverService currentUserResolverService
    ) : IRequestHandler<PurchaseOrderPostCommand, PurchaseOrderPostResponse>,
        IRequestHandler<PurchaseOrderDeleteCommand, bool>
{
        private readonly PurchaseContext _Context = context;
        private readonly IPackBestellungen1 _PackBestellungen1 = packBestellungen1;
        private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

        public async Task<PurchaseOrderPostResponse> Handle(PurchaseOrderPostCommand request, CancellationToken cancellationToken)
        {
                var companyId = _CurrentUserResolverService.GetCompanyID();
                var userId = _CurrentUserResolverService.GetUserID();

                // Both fields start as empty strings, so the caller gets empty strings rather than
                // null when no order row is found or no warnings arise.
                var response = new PurchaseOrderPostResponse()
                {
                        PurchaseOrderId = "",
                        Warning = "",
                };

                // These guards run before any database work; SupplierId, CustomerId and the other
                // optional IDs are not checked here.
                Guard.Against.NullOrWhiteSpace(companyId);
                Guard.Against.NullOrWhiteSpace(request.RegisterId);
                Guard.Against.NullOrWhiteSpace(request.DepositId);

                if (request.Movements == null || request.Movements.Count == 0)
                {
                        throw new InvalidOperationException("No movements");
                }

                // A missing date is written back onto the request as today's date with a zero time
                // part.
                if (request.DocumentDate == null)
                {
                        request.DocumentDate = DateTime.Today;
                }

                // The transaction spans every package call and the final save, and the using
                // declaration disposes it when the method exits.
                using var dbTransaction = await _Context.Database.BeginTransactionAsync(cancellationToken);

                try
                {
                        // Both strings are passed empty to the header call and to every movement
                        // call.
                        string strriccreateuserid = "";
                        string strrutabgrule = "";

                        // Arguments are positional, and the nulls fill slots that the command does
                        // not supply.
                        var resultCreatebestellung = await _PackBestellungen1.CreatebestellungAsync
                                (_Context,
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
                                strriccreateuserid,
                                strrutabgrule);
                        // A non-blank error string aborts the order; the throw lands in the catch
                        // block, which rolls back.
                        if (!string.IsNullOrWhiteSpace(resultCreatebestellung.p_Errorstring))
                        {
                                throw new InvalidOperationException(resultCreatebestellung.p_Errorstring);
                        }

                        response.Warning = resultCreatebestellung.p_Warningstring;

                        // The created row is read back through the same context to reach its
                        // document. If no row is found, no movements are created and
                        // PurchaseOrderId stays empty, yet the save and commit still run.
                        var bestellung = await _Context.Bestellungen.FirstOrDefaultAsync(q => q.ID == resultCreatebestellung.strbesid, cancellationToken);

                        if (bestellung != null)
                        {
                                var dokument = await _Context.Dokumente.FirstOrDefaultAsync(q => q.ID == bestellung.DokID, cancellationToken);

                                if (dokument != null)
                                {
                                        // Project fields are only overwritten when the request
                                        // value is non-blank.
                                        if (request.ProjectId != null && !string.IsNullOrWhiteSpace(request.ProjectId))
                                        {
                                                dokument.PrjID = request.ProjectId;
                                        }

                                        if (request.ProjectShippingAddressId != null && !string.IsNullOrWhiteSpace(request.ProjectShippingAddressId))
                                        {
                                                dokument.ProjektKZusAdrID = request.ProjectShippingAddressId;
                                        }
                                }


                                // Movements are created in ascending Position order, whatever
                                // order they have in the request.
                                foreach (var item in request.Movements.OrderBy(q => q.Position))
                                {
                                        // A null Quantity becomes 1 for both quantity arguments.
                                        var resultCreatebestbew = await _PackBestellungen1.Createbestbew1Async(_Context,
                                                companyId,
                                                bestellung.ID,
                                                item.Articleid,
                                                "",
                                                item.Quantity ?? 1,
                                                item.Quantity ?? 1,
                                                1,
                                                "",
                                                userId,
                                                strriccreateuserid,
                                                strrutabgrule,
                                                0);

                                        if (!string.IsNullOrWhiteSpace(resultCreatebestbew.strError))
                                        {
                                                throw new InvalidOperationException(resultCreatebestbew.strError);
                                        }

                                        // Warnings are joined with newlines: a header warning "A"
                                        // followed by a line warning "B" gives "A" newline "B". An
                                        // empty line warning still appends a newline once earlier
                                        // text exists.
                                        response.Warning = string.IsNullOrWhiteSpace(response.Warning) ? resultCreatebestbew.strWarning : response.Warning + Environment.NewLine + resultCreatebestbew.strWarning;

                                        // The note is only set when the movement row is found and
                                        // the note is non-blank; SaveChangesAsync below persists
                                        // it.
                                        var bestellungBewegung = await _Context.BestellungenBewegungen.FirstOrDefaultAsync(q => q.ID == resultCreatebestbew.strbewid, cancellationToken);

                                        if (bestellungBewegung != null && !string.IsNullOrWhiteSpace(item.Note))
                                        {
                                                bestellungBewegung.Bemerkung = item.Note;
                                        }
                                }

                                response.PurchaseOrderId = bestellung.ID;
                        }

                        // This single save flushes the document and note edits made on tracked
                        // entities.
                        await _Context.SaveChangesAsync(cancellationToken);

                        await dbTransaction.CommitAsync(cancellationToken);

                        return response;
                }
                catch (Exception ex)
                {
                        // After the rollback, the caller only sees an InvalidOperationException
                        // whose message joins the original message with the inner exception's
                        // text, which is empty when there is none.
                        await dbTransaction.RollbackAsync(cancellationToken);

                        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
                }
        }

        /// <summary>
        /// The delete runs without an explicit transaction. It returns true on success and
        /// otherwise throws, so it never returns false.
        /// </summary>
        public async Task<bool> Handle(PurchaseOrderDeleteCommand request, CancellationToken cancellationToken)
        {
                Guard.Against.NullOrWhiteSpace(request.Id);

                try
                {

                        var bestellung = await _Context.Bestellungen.FirstOrDefaultAsync(q => q.ID == request.Id, cancellationToken);

                        if (bestellung == null)
                        {
                                // This throw is inside the try, so it is rewrapped and the message
                                // becomes "Purchase order not found! - ".
                                throw new InvalidOperationException("Purchase order not found!");
                        }

                        _Context.Bestellungen.Remove(bestellung);

                        await _Context.SaveChangesAsync(cancellationToken);

                        return true;
                }
                catch (Exception ex)
                {
                        // This uses the same wrapping as the create handler, so every failure
                        // surfaces as InvalidOperationException with the original type dropped.
                        throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
                }
        }
}
