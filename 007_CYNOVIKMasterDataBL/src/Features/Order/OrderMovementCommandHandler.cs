/*
 * Handles three MediatR commands that add, change and remove one movement line of an order. Adding
 * loads the order and its document, resolves the article and price unit, lets IPackAuftraege1
 * create the line, and then sets extra fields on the created entity. Changing loads an existing
 * line and overwrites only the fields the request supplies. Each handler saves through
 * SalesContext first and only then calls BerechnungwithoutcommitAsync for the order's document.
 * Post and patch run inside one database transaction that is rolled back on any exception; delete
 * opens none.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Order;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Order
{
    /// <summary>
    /// One handler class serves all three commands, so the post, patch and delete paths share the
    /// same contexts and package services injected below.
    /// </summary>
    public class OrderMovementCommandHandler : IRequestHandler<OrderMovementPostCommand, OrderMovementResponse>, IRequestHandler<OrderMovementPatchCommand, OrderMovementResponse>, IRequestHandler<OrderMovementDeleteCommand, bool>
    {
        /// <summary>
        /// Sales-side context that holds orders, documents and movement lines, and owns the
        /// transaction that post and patch open.
        /// </summary>
        private readonly SalesContext _Context;
        /// <summary>
        /// Master-data context, used only for lookups: article codes and the ids for VAT, account,
        /// cost type and cost level.
        /// </summary>
        private readonly MasterDataContext _MasterDataContext;
        /// <summary>
        /// Creates the movement line on the post path from firm, order, article, quantity, price
        /// unit and discount values.
        /// </summary>
        private readonly IPackAuftraege1 _PackAuftraege1;
        /// <summary>
        /// Recalculates the order's document after each change; every handler calls it only after
        /// SaveChangesAsync has written the line changes.
        /// </summary>
        private readonly IPackBerechnungen _PackBerechnungen;
        /// <summary>
        /// Used on the post path only, to look up a price unit when the request gives none.
        /// </summary>
        private readonly IPackPreise _PackPreise;
        /// <summary>
        /// Injected and stored, but no handler below reads it.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public OrderMovementCommandHandler(SalesContext context,
                                        MasterDataContext masterdataContext,
            IPackAuftraege1 packAuftraege1,
            IPackBerechnungen packBerechnungen,
            IPackPreise packPreise,
                                        ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _MasterDataContext = masterdataContext;
            _PackBerechnungen = packBerechnungen;
            _PackAuftraege1 = packAuftraege1;
            _PackPreise = packPreise;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Creates the specified <see cref="OrderMovementPostCommand"/>.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns><see cref="OrderMovementResponse"/>Save result</returns>
        public async Task<OrderMovementResponse> Handle(OrderMovementPostCommand request, CancellationToken cancellationToken)
        {
            // An order id is required; a null, empty or whitespace id throws before any
            // transaction is opened.
            Guard.Against.NullOrWhiteSpace(request.OrderId);

            // Both fields start as empty strings, so a caller gets "" rather than null when no
            // line was created or no warning arose.
            var result = new OrderMovementResponse { OrderMovementId = "", Warning = "" };

            // Joins warnings with Environment.NewLine: adding "A" and then "B" yields "A" +
            // NewLine + "B", while the first warning is stored alone with no leading separator.
            void AddWarning(string text)
            {
                if (!string.IsNullOrWhiteSpace(result.Warning))
                {
                    result.Warning = result.Warning + Environment.NewLine + text;
                    return;
                }
                result.Warning = text;
            }

            // The creation call, the field edits, the save and the recalculation all share this
            // transaction, so a failure in any of them undoes the line creation too.
            using var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
            try
            {
                // Only the id, firm and document id are projected, and the firm and document id
                // are all the later steps need. A missing order throws and is rolled back by the
                // catch.
                var auftrag = await _Context.Auftraege.Where(q => q.ID == request.OrderId).Select(q => new { q.ID, q.FirmaID, q.DokID }).FirstOrDefaultAsync(cancellationToken);
                if (auftrag == null)
                {
                    throw new InvalidOperationException("Order not found!");
                }

                // Currency, price-scheme id and date come from the order's document and feed the
                // price-unit lookup below.
                var auftragsdokument = await _Context.Dokumente.Where(q => q.ID == auftrag.DokID).Select(q => new { q.ID, q.WaehrID, q.PreisSchlID, q.Datum }).FirstOrDefaultAsync(cancellationToken);
                if (auftragsdokument == null)
                {
                    throw new InvalidOperationException("Order-document not found!");
                }

                // An explicit ArticleId wins. The code lookup runs only when no id is given, and
                // it is limited to the order's firm.
                string MaterialID = request.ArticleId;
                if (string.IsNullOrWhiteSpace(MaterialID) && !string.IsNullOrWhiteSpace(request.ArticleCode))
                {
                    // The stored Kode is trimmed but request.ArticleCode is not, so a request code
                    // with spaces around it finds nothing. On no match MaterialID keeps the
                    // request's blank value, which is passed on to the creation call as it is.
                    var article = await _MasterDataContext.Artikel.Where(q => q.FirmaID == auftrag.FirmaID && q.Kode.Trim() == request.ArticleCode).Select(q => new { q.ID, q.Kode }).FirstOrDefaultAsync(cancellationToken);
                    if (article != null)
                    {
                        MaterialID = article.ID;
                    }
                }

                decimal RabPreis = 0;
                decimal Rab1 = 0;
                decimal Rab2 = 0;
                decimal Rab3 = 0;
                decimal Rab4 = 0;
                decimal Rab5 = 0;

                // A null PriceUnit becomes 0, which is what triggers the lookup in the else
                // branch.
                decimal? Einheit = request.PriceUnit ?? 0;
                // A manual price applies only when PriceOrigin is -1 and the price rounded to five
                // places is nonzero. For example, Price 12.345678 gives RabPreis 12.34568, while
                // Price 0.000004 rounds to 0 and falls through to the price-unit branch.
                if ((request.PriceOrigin ?? 0) == -1 && Math.Round(request.Price ?? 0, 5) != 0)
                {
                    RabPreis = Math.Round(request.Price ?? 0, 5);
                    Rab1 = request.Discount1 ?? 0;
                    Rab2 = request.Discount2 ?? 0;
                    Rab3 = request.Discount3 ?? 0;
                    Rab4 = request.Discount4 ?? 0;
                    Rab5 = request.Discount5 ?? 0;
                    request.Discount1 = 0;
                    request.Discount1 = 0;
                }
                else if (Einheit == 0)
                {
                    // Runs only when no manual price applies and no unit was given. It uses the
                    // document's currency and price scheme and the document date, or today when
                    // that date is null.
                    Einheit = (decimal?)await _PackPreise.GetpreiseinheitAsync(_Context,
                                         auftrag.FirmaID,
                                         MaterialID,
                                         auftragsdokument.WaehrID,
                                         auftragsdokument.PreisSchlID,
                                         auftragsdokument.Datum ?? DateTime.Today,
                                         1);
                }

                (var movementId, string waringText1, string warningText2) =
                    await _PackAuftraege1.Addaufbewegungpreismitrabatte1Async(_Context,
                                                                              auftrag.FirmaID,
                                                                              auftrag.ID,
                                                                              MaterialID,
                                                                              "",
                                                                              request.Quantity ?? 0,
                                                                              request.Additional,
                                                                              "",
                                                                              "",
                                                                              0,
                                                                              RabPreis,
                                                                              Einheit,
                                                                              0,
                                                                              (request.PriceIncludingVat ?? true) ? 1.0m : 0,
                                                                              (int)(request.MaterialDiscount ?? Common.Enums.MaterialDiscountType.None),
                                                                              Rab1, Rab2, Rab3, Rab4, Rab5,
                                                                              0,
                                                                              "",
                                                                              0
                                                                             );

                // Set before any optional field edits, so the response carries whatever id the
                // creation call returned, even an empty one.
                result.OrderMovementId = movementId;
                if (!string.IsNullOrWhiteSpace(waringText1))
                {
                    AddWarning(waringText1);
                }
                if (!string.IsNullOrWhiteSpace(warningText2))
                {
                    AddWarning(warningText2);
                }

                if (!string.IsNullOrWhiteSpace(movementId))
                {
                    var auftragsbewegung = await _Context.AuftraegeBewegungen.Where(q => q.ID == movementId).FirstOrDefaultAsync();
                    if (auftragsbewegung != null)
                    {
                        if (!string.IsNullOrWhiteSpace(request.Description))
                        {
                            auftragsbewegung.ZeilenText = request.Description;
                            auftragsbewegung.ZeilenTextNoHTML = request.Description;
                        }
                        // Only positive positions are applied; null, 0 or negative values keep the
                        // position set by the creation call.
                        if (request.Position != null && request.Position > 0)
                        {
                            auftragsbewegung.Position = request.Position ?? 0;
                        }
                        // An explicit VAT id wins over a VAT code. When neither yields an id, the
                        // line keeps its existing MwStID.
                        string VatId = request.VatId;
                        if (string.IsNullOrWhiteSpace(VatId) && !string.IsNullOrWhiteSpace(request.VatCode))
                        {
                            VatId = await CommonHelper.GetMwStKodeId(_MasterDataContext, auftrag.FirmaID, request.VatCode, cancellationToken);
                        }
                        if (!string.IsNullOrWhiteSpace(VatId))
                        {
                            auftragsbewegung.MwStID = VatId;
                        }
                        // Unlike VAT, these three codes are looked up and assigned whenever they
                        // are present, whatever the helper returns.
                        if (!string.IsNullOrWhiteSpace(request.AccountCode))
                        {
                            auftragsbewegung.KontoID = await CommonHelper.GetKontoId(_MasterDataContext, auftrag.FirmaID, request.AccountCode, cancellationToken);
                        }
                        if (!string.IsNullOrWhiteSpace(request.CostTypeCode))
                        {
                            auftragsbewegung.KoaID = await CommonHelper.GetKostenartId(_MasterDataContext, auftrag.FirmaID, request.CostTypeCode, cancellationToken);
                        }
                        if (!string.IsNullOrWhiteSpace(request.CostLevelCode))
                        {
                            auftragsbewegung.KoeID = await CommonHelper.GetKostenebeneId(_MasterDataContext, auftrag.FirmaID, request.CostLevelCode, cancellationToken); ;
                        }
                        // A state code is resolved against SalesContext, not master data. The
                        // result is written back into request.DocumentStateId before it is
                        // applied.
                        if (string.IsNullOrWhiteSpace(request.DocumentStateId) && !string.IsNullOrWhiteSpace(request.DocumentStateCode))
                        {
                            request.DocumentStateId = await CommonHelper.GetDokumenteZustaendeId(_Context, auftrag.FirmaID, request.DocumentStateCode, cancellationToken);
                        }
                        if (!string.IsNullOrWhiteSpace(request.DocumentStateId))
                        {
                            auftragsbewegung.DokZustandID = request.DocumentStateId;
                        }
                        if (!string.IsNullOrWhiteSpace(request.Note))
                        {
                            auftragsbewegung.Bemerkung = request.Note;
                        }

                        // This adjusts the created line once more for a manual price origin. With
                        // a zero rounded price, every price and discount column is cleared and
                        // HerkunftPreis is set to -1. Otherwise only a positive Rab1 or Rab2 is
                        // written back, rounded to five places and stored as double.
                        if ((request.PriceOrigin ?? 0) == -1)
                        {
                            if (Math.Round(request.Price ?? 0, 5) == 0)
                            {
                                auftragsbewegung.HerkunftPreis = -1;
                                auftragsbewegung.PreisOW = 0;
                                auftragsbewegung.PreisHW = 0;
                                auftragsbewegung.PreisInklOW = 0;
                                auftragsbewegung.PreisInklHW = 0;
                                auftragsbewegung.ZeilenRabatt1 = 0;
                                auftragsbewegung.ZeilenRabatt2 = 0;
                                auftragsbewegung.ZeilenRabatt3 = 0;
                                auftragsbewegung.ZeilenRabatt4 = 0;
                                auftragsbewegung.ZeilenRabatt5 = 0;
                                auftragsbewegung.ZeilenRabattAbsOW = 0;
                            }
                            else if (Math.Round(Rab1, 5) > 0 || Math.Round(Rab2, 5) > 0)
                            {
                                if (Math.Round(Rab1, 5) > 0)
                                {
                                    auftragsbewegung.ZeilenRabatt1 = Math.Round((double)Rab1, 5);
                                }
                                if (Math.Round(Rab2, 5) > 0)
                                {
                                    auftragsbewegung.ZeilenRabatt2 = Math.Round((double)Rab2, 5);
                                }
                            }
                        }

                        // Each option field is applied to the tracked line in list order. A null
                        // list leaves the line's option fields unchanged.
                        if (request.Optionfields != null)
                        {
                            foreach (var optionfield in request.Optionfields)
                            {
                                OrderHelper.SetMovementOptionfield(auftragsbewegung, optionfield);
                            }
                        }
                    }
                }
                // The line edits must be saved before the recalculation so that it works on the
                // saved line data inside the still-open transaction.
                await _Context.SaveChangesAsync(cancellationToken);

                // Recalculates the whole order document by firm and document id; this call does
                // not commit.
                await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context, auftrag.FirmaID, auftrag.DokID);

                // The commit happens only after the recalculation succeeds, so the new line and
                // the recalculated document are written together.
                await transaction.CommitAsync(cancellationToken);

                return result;
            }
            catch (Exception ex)
            {
                // Any failure rolls back everything, including the line created by the package
                // call. Only the message text is carried into the new exception.
                await transaction.RollbackAsync(cancellationToken);
                throw new InvalidOperationException(ex.Message);
            }
        }

        /// <summary>
        /// Updates the specified <see cref="OrderMovementPatchCommand"/>.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns><see cref="OrderMovementResponse"/>Save result</returns>
        public async Task<OrderMovementResponse> Handle(OrderMovementPatchCommand request, CancellationToken cancellationToken)
        {
            // The movement id is required; "OrdermovementId" is the parameter name the guard
            // reports.
            Guard.Against.NullOrWhiteSpace(request.Id, "OrdermovementId");

            OrderMovementResponse result = new OrderMovementResponse();
            result.OrderMovementId = "";
            result.Warning = "";

            using var transaction = await _Context.Database.BeginTransactionAsync(cancellationToken);
            try
            {
                // The line is loaded tracked, so each assignment below becomes part of the update
                // written by SaveChangesAsync.
                var auftragsbewegung = await _Context.AuftraegeBewegungen.Where(q => q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);
                if (auftragsbewegung == null)
                {
                    throw new InvalidOperationException("Ordermovement not found!");
                }

                // The line's own firm id scopes all code lookups on this path, not the order's
                // firm.
                string FirmaID = auftragsbewegung.FirmaID;

                var auftrag = await _Context.Auftraege.Where(q => q.ID == auftragsbewegung.AufID).Select(q => new { q.FirmaID, q.ID, q.DokID, q.Dokumente!.KorrSprID }).FirstOrDefaultAsync(cancellationToken);

                result.OrderMovementId = auftragsbewegung.ID;
                if (!string.IsNullOrWhiteSpace(request.Description))
                {
                    auftragsbewegung.ZeilenText = request.Description;
                    auftragsbewegung.ZeilenTextNoHTML = request.Description;
                }
                // As on the post path, a position is applied only when it is greater than zero.
                if (request.Position != null && request.Position > 0)
                {
                    auftragsbewegung.Position = request.Position ?? 0;
                }

                // The explicit VAT id takes precedence; the code is resolved only when the id is
                // blank.
                string VatId = request.VatId;
                if (string.IsNullOrWhiteSpace(VatId) && !string.IsNullOrWhiteSpace(request.VatCode))
                {
                    VatId = await CommonHelper.GetMwStKodeId(_MasterDataContext, FirmaID, request.VatCode, cancellationToken);
                }
                if (!string.IsNullOrWhiteSpace(VatId))
                {
                    auftragsbewegung.MwStID = VatId;
                }

                if (!string.IsNullOrWhiteSpace(request.AccountCode))
                {
                    auftragsbewegung.KontoID = await CommonHelper.GetKontoId(_MasterDataContext, FirmaID, request.AccountCode, cancellationToken);
                }
                if (!string.IsNullOrWhiteSpace(request.CostTypeCode))
                {
                    auftragsbewegung.KoaID = await CommonHelper.GetKostenartId(_MasterDataContext, FirmaID, request.CostTypeCode, cancellationToken);
                }
                if (!string.IsNullOrWhiteSpace(request.CostLevelCode))
                {
                    auftragsbewegung.KoeID = await CommonHelper.GetKostenebeneId(_MasterDataContext, FirmaID, request.CostLevelCode, cancellationToken); ;
                }
                if (string.IsNullOrWhiteSpace(request.DocumentStateId) && !string.IsNullOrWhiteSpace(request.DocumentStateCode))
                {
                    request.DocumentStateId = await CommonHelper.GetDokumenteZustaendeId(_Context, FirmaID, request.DocumentStateCode, cancellationToken);
                }
                if (!string.IsNullOrWhiteSpace(request.DocumentStateId))
                {
                    auftragsbewegung.DokZustandID = request.DocumentStateId;
                }
                if (!string.IsNullOrWhiteSpace(request.Note))
                {
                    auftragsbewegung.Bemerkung = request.Note;
                }
                // The three dates are overwritten only when supplied; a null leaves the stored
                // date unchanged, and there is no way to clear a date here.
                if (request.DesiredDate != null)
                {
                    auftragsbewegung.WunschTerminDatum = request.DesiredDate.Value;
                }
                if (request.ConfirmationDate != null)
                {
                    auftragsbewegung.BestaetigtTerminDatum = request.ConfirmationDate.Value;
                }
                if (request.DeliveryDate != null)
                {
                    auftragsbewegung.TerminDatum = request.DeliveryDate.Value;
                }

                // Quantity is converted from decimal to the entity's double column.
                if (request.Quantity != null)
                {
                    auftragsbewegung.Menge = (double)request.Quantity.Value;
                }
                if (request.PriceUnit != null)
                {
                    auftragsbewegung.PreisEinheit = request.PriceUnit.Value;
                }
                if (request.PriceIncludingVat != null)
                {
                    auftragsbewegung.PreisEingabeInkl = request.PriceIncludingVat.Value;
                }
                // Any supplied price or discount sets HerkunftPreis to -1. For example, a patch
                // that sends only Discount3 = 5 stores 5.0 in ZeilenRabatt3 and also marks the
                // price origin as -1, leaving PreisOW unchanged.
                if (request.Price != null)
                {
                    auftragsbewegung.PreisOW = request.Price.Value;
                    auftragsbewegung.HerkunftPreis = -1;
                }
                if (request.Discount1 != null)
                {
                    auftragsbewegung.ZeilenRabatt1 = (double)request.Discount1.Value;
                    auftragsbewegung.HerkunftPreis = -1;
                }
                if (request.Discount2 != null)
                {
                    auftragsbewegung.ZeilenRabatt2 = (double)request.Discount2.Value;
                    auftragsbewegung.HerkunftPreis = -1;
                }
                if (request.Discount3 != null)
                {
                    auftragsbewegung.ZeilenRabatt3 = (double)request.Discount3.Value;
                    auftragsbewegung.HerkunftPreis = -1;
                }
                if (request.Discount4 != null)
                {
                    auftragsbewegung.ZeilenRabatt4 = (double)request.Discount4.Value;
                    auftragsbewegung.HerkunftPreis = -1;
                }
                if (request.Discount5 != null)
                {
                    auftragsbewegung.ZeilenRabatt5 = (double)request.Discount5.Value;
                    auftragsbewegung.HerkunftPreis = -1;
                }

                // Option fields are applied one by one, just as on the post path.
                if (request.Optionfields != null)
                {
                    foreach (var optionfield in request.Optionfields)
                    {
                        OrderHelper.SetMovementOptionfield(auftragsbewegung, optionfield);
                    }
                }

                // Saving precedes the recalculation so that it sees the patched quantity, price
                // and discounts within the transaction.
                await _Context.SaveChangesAsync(cancellationToken);

                await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context, auftrag!.FirmaID, auftrag.DokID);

                await transaction.CommitAsync(cancellationToken);

                return result;
            }
            catch (Exception ex)
            {
                // Rolls back both the field changes and any partial recalculation. Only the
                // message text is carried into the new exception.
                await transaction.RollbackAsync(cancellationToken);
                throw new InvalidOperationException(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the specified <see cref="OrderMovementDeleteCommand"/>.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>True/false</returns>
        public async Task<bool> Handle(OrderMovementDeleteCommand request, CancellationToken cancellationToken)
        {
            // A missing or blank id throws before any database access.
            Guard.Against.NullOrWhiteSpace(request.Id, "OrdermovementId");

            // No transaction is opened on this path, so the removal is saved by SaveChangesAsync
            // on its own before the recalculation runs.
            try
            {
                var auftragsbewegung = await _Context.AuftraegeBewegungen.Where(q => q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);
                if (auftragsbewegung == null)
                {
                    throw new InvalidOperationException("Ordermovement not found!");
                }

                // The firm and document ids are read before the removal, because the line's AufID
                // is the only link to the order.
                var auftrag = await _Context.Auftraege.Where(q => q.ID == auftragsbewegung.AufID).Select(q => new { q.FirmaID, q.DokID }).FirstOrDefaultAsync(cancellationToken);

                _Context.AuftraegeBewegungen.Remove(auftragsbewegung);

                await _Context.SaveChangesAsync(cancellationToken);

                // When no order matches, the line is still deleted but no recalculation runs.
                if (auftrag != null)
                    await _PackBerechnungen.BerechnungwithoutcommitAsync(_Context, auftrag.FirmaID, auftrag.DokID);

                // The method returns true on success and never returns false; every failure
                // surfaces as an exception.
                return true;
            }
            catch (Exception ex)
            {
                // The original exception is replaced by one that carries only its message text.
                throw new InvalidOperationException(ex.Message);
            }
        }
    }
}
