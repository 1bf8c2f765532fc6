/*
 * Creates a purchase delivery note from a posted command: it checks the input, turns code-or-ID
 * references into stored IDs, and has the IPackEinkauflfs1 package create the header and each
 * movement line. After each line is created, the handler edits that tracked row with the optional
 * fields from the request, saves both contexts, runs the IPackBerechnungen calculation on the
 * document and recomputes delivered quantities on the linked purchase order movements. The
 * resulting IDs and number are read back, the number from a view. The order matters: lines need
 * the header row, the calculation runs after the saves, and the number lookup comes last.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseDeliveryNote
{
    /// <summary>
    /// MediatR handler for PurchaseDeliveryNotePostCommand. Every lookup by code is scoped to the
    /// current user's company.
    /// </summary>
    public class PurchaseDeliveryNoteCommandHandler : IRequestHandler<PurchaseDeliveryNotePostCommand, PurchaseDeliveryNoteResponse>
    {
        private readonly IMediator mediator;
        /// <summary>
        /// Holds the delivery note, movement and document rows that the handler edits. It is passed
        /// into the package calls so they run against the same context.
        /// </summary>
        private readonly PurchaseContext context;
        /// <summary>
        /// Used for the supplier, addresses, depots, stock positions, articles, VAT codes and
        /// serial numbers. It is saved separately from the purchase context.
        /// </summary>
        private readonly MasterDataContext masterdataContext;
        /// <summary>
        /// Read only here, to fetch the delivery note number after everything is written.
        /// </summary>
        private readonly ViewContext viewContext;
        private readonly IPackEinkauflfs1 packEinkauflfs1;
        private readonly IPackBerechnungen packBerechnungen;
        private readonly ICurrentUserResolverService currentUserResolverService;

        public PurchaseDeliveryNoteCommandHandler(IMediator mediator, PurchaseContext context, MasterDataContext masterdataContext, ViewContext viewContext, IPackEinkauflfs1 packEinkauflfs1, IPackBerechnungen packBerechnungen, ICurrentUserResolverService currentUserResolverService)
        {
            this.mediator = mediator;
            this.context = context;
            this.masterdataContext = masterdataContext;
            this.viewContext = viewContext;
            this.packEinkauflfs1 = packEinkauflfs1;
            this.packBerechnungen = packBerechnungen;
            this.currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Returns the new note's ID, document ID and number. Guard failures before the try block
        /// propagate unchanged, while any failure inside it is rethrown as
        /// InvalidOperationException.
        /// </summary>
        public async Task<PurchaseDeliveryNoteResponse> Handle(PurchaseDeliveryNotePostCommand request, CancellationToken cancellationToken)
        {
            var companyId = this.currentUserResolverService.GetCompanyID();
            var userId = this.currentUserResolverService.GetUserID();
            // PurchaseDeliveryNoteNumber is not set here and stays null until the view lookup at
            // the end.
            var result = new PurchaseDeliveryNoteResponse()
            {
                PurchaseDeliveryNoteId = "",
                DocumentId = "",
                Warning = "",
            };

            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.Null(request.PurchasingTemplate, "Purchasing template");
            Guard.Against.NullOrWhiteSpace(request.SupplierId, nameof(request.SupplierId));
            // The range is inclusive. DateTime.Today has no time part, so the upper bound is
            // midnight at the start of today and future dates are rejected.
            Guard.Against.OutOfRange(request.Documentdate, nameof(request.Documentdate), DateTime.MinValue.AddDays(100), DateTime.Today, "Documentdate is not valid");

            string purchasingTemplateid = request.PurchasingTemplate.Id;
            // A given ID wins over a code. Code matching trims and upper-cases the stored Kode but
            // only upper-cases the request code, so a stored " ab1 " matches "ab1" while a request
            // " ab1" does not.
            if (string.IsNullOrWhiteSpace(purchasingTemplateid) && !string.IsNullOrWhiteSpace(request.PurchasingTemplate.Code))
                purchasingTemplateid = await this.context.EKSchablonen.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == request.PurchasingTemplate.Code.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            if (string.IsNullOrWhiteSpace(purchasingTemplateid))
                Guard.Against.NullOrWhiteSpace(purchasingTemplateid, "Purchasing template");

            // Reloads by ID so that a template ID passed directly in the request is also confirmed
            // to exist.
            var purchasingTemplate = await this.context.EKSchablonen.Where(q => q.ID == purchasingTemplateid).Select(q => new { q.ID, q.DokumentArt }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(purchasingTemplate, "Purchasing template");

            var transportreasonId = request.Transportreason?.Id;
            // The transport reason is optional. Only when it is given by code does a failed lookup
            // throw; a directly given ID is not checked.
            if (string.IsNullOrWhiteSpace(transportreasonId) && request.Transportreason != null && !string.IsNullOrWhiteSpace(request.Transportreason.Code))
            {
                transportreasonId = await this.context.EKTransportgruende.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == request.Transportreason.Code.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.NullOrWhiteSpace(transportreasonId, "Transport reason");
            }

            var supplier = await this.masterdataContext.Lieferanten.Where(q => q.ID == request.SupplierId).Select(q => new { q.ID, q.ZartID }).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(supplier, "Supplier", $"Supplier not found with id:{request.SupplierId}");

            string shippingAddressId1 = "";
            // An empty ShippingAddressId is allowed. A given one must exist and belong to the
            // requested supplier (LiefID), otherwise the guard throws.
            if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
            {
                shippingAddressId1 = await this.masterdataContext.LieferantenZusatzAdressen.Where(q => q.ID == request.ShippingAddressId && q.LiefID == request.SupplierId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.NullOrWhiteSpace(shippingAddressId1, "Shipping address", $"Shippingaddress not found with id:{request.ShippingAddressId}");
            }

            var depositid = request.Deposit.Id;
            // An unknown deposit code leaves depositid null without an error, and it is passed to
            // the header creation as is.
            if (string.IsNullOrWhiteSpace(depositid) && !string.IsNullOrWhiteSpace(request.Deposit.Code))
                depositid = await this.masterdataContext.Depots.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == request.Deposit.Code.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

            try
            {
                (string eklfsId, _, string review, string relation, string productNumberSupplier, string longText, string resultText) = await this.packEinkauflfs1.CreateeklfsAsync(this.context, companyId, purchasingTemplate.ID, supplier.ID, "", "", "", request.Documentdate, request.Documentnumber, depositid, "", userId, "");

                if (!string.IsNullOrWhiteSpace(resultText))
                    throw new InvalidOperationException(resultText);

                if (string.IsNullOrWhiteSpace(eklfsId))
                    throw new InvalidOperationException("Purchasing delivery note not created!");

                // The header is reloaded to get its DokID, which links it to the Dokumente row
                // edited below.
                var ekLieferscheinDb = await this.context.EKLieferscheine.Where(q => q.ID == eklfsId).FirstOrDefaultAsync(cancellationToken);
                if (ekLieferscheinDb == null)
                    throw new InvalidOperationException("Purchasing delivery note not created!");

                var documentdb = await this.context.Dokumente.Where(q => q.ID == ekLieferscheinDb.DokID).FirstOrDefaultAsync(cancellationToken);
                if (documentdb == null)
                    throw new InvalidOperationException("document not created!");

                # region update EKLieferschein

                // The document's Bemerkung is overwritten only when a non-blank comment is sent.
                if (!string.IsNullOrWhiteSpace(request.Comment))
                    documentdb.Bemerkung = request.Comment;

                # endregion

                #region EKLieferscheinebewegungen
                // Each request movement creates one line, in request order. depositid is reused as
                // the per-line depot, so the header value from above no longer applies inside the
                // loop.
                foreach (var movement in request.Movements)
                {
                    string articleId = movement.Article?.Id;
                    if (string.IsNullOrWhiteSpace(articleId) && movement.Article != null && !string.IsNullOrWhiteSpace(movement.Article.Code))
                        articleId = await this.masterdataContext.Artikel.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == movement.Article.Code.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                    string serialNumberForPackage = "";

                    // Serial numbers are handled only when an article has been resolved and a
                    // SerialNumber object is present.
                    if (!string.IsNullOrWhiteSpace(articleId) && movement.SerialNumber != null)
                    {
                        serialNumberForPackage = movement.SerialNumber?.Number?.ToUpper();

                        // A known serial number ID overrides both the article and the number. For
                        // example, article A with serial ID pointing to a row of article B with
                        // number "X1" creates a line for B with serial "X1".
                        if (movement.SerialNumber != null && !string.IsNullOrWhiteSpace(movement.SerialNumber.Id))
                        {
                            var serialNumberEntry = await this.masterdataContext.Seriennummern.Where(q => q.ID == movement.SerialNumber.Id).Select(q => new { q.ID, q.ArtID, q.Seriennummer }).FirstOrDefaultAsync(cancellationToken);
                            if (serialNumberEntry != null)
                            {
                                articleId = serialNumberEntry.ArtID;
                                serialNumberForPackage = serialNumberEntry.Seriennummer;
                            }
                        }

                        // A number is generated through the mediator only when none was sent or
                        // found, auto-create is requested, and the article has Seriennummer set.
                        if (string.IsNullOrWhiteSpace(serialNumberForPackage) && movement.SerialNumber.IsAutoCreate == true)
                        {
                            var artikle = await this.context.Artikel.Where(q => q.ID == articleId).Select(q => new { q.ID, q.Seriennummer }).FirstOrDefaultAsync(cancellationToken);
                            if (artikle != null && artikle.Seriennummer == true)
                                serialNumberForPackage = await this.mediator.Send(new SerialnumberNewNumberQuery() { ArticleId = artikle.ID }, cancellationToken);
                        }
                    }

                    depositid = movement.Deposit?.Id;
                    if (string.IsNullOrWhiteSpace(depositid) && movement.Deposit != null && !string.IsNullOrWhiteSpace(movement.Deposit.Code))
                        depositid = await this.masterdataContext.Depots.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == movement.Deposit.Code.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                    // When the line gives no depot, or an unknown depot code, the document's
                    // DepotID is used.
                    if (string.IsNullOrWhiteSpace(depositid))
                        depositid = documentdb.DepotID;

                    var stockPositionid = movement.StockPosition?.Id;
                    // Stock position codes are looked up within the depot just resolved for this
                    // line, so the same code can map to different IDs per depot.
                    if (string.IsNullOrWhiteSpace(stockPositionid) && movement.StockPosition != null && !string.IsNullOrWhiteSpace(movement.StockPosition.Code))
                        stockPositionid = await this.masterdataContext.Stellplaetze.Where(q => q.DepotID == depositid && q.Kode.Trim().ToUpper() == movement.StockPosition.Code.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

                    (string eklfsBewId, string resultText1) = await this.packEinkauflfs1.Createeklfsbew2Async(this.context, companyId, ekLieferscheinDb.ID, articleId, "", serialNumberForPackage, movement.QuantityPackaging ?? 0, movement.Quantity ?? 0, depositid, stockPositionid, userId, "", 0);
                    if (!string.IsNullOrWhiteSpace(resultText1))
                        throw new InvalidOperationException(resultText1);

                    // The created line is loaded as a tracked entity so the edits below are
                    // written by SaveChangesAsync. If it is not found, the optional fields are
                    // skipped silently.
                    var eklfsbewdb = await this.context.EKLieferscheineBewegungen.Where(q => q.ID == eklfsBewId).FirstOrDefaultAsync(cancellationToken);
                    if (eklfsbewdb != null)
                    {
                        if (movement.Position > 0)
                            eklfsbewdb.Position = movement.Position;
                        // Description text is applied only to lines without an article, so it
                        // never replaces an article line's text.
                        if (!string.IsNullOrWhiteSpace(movement.Description) && string.IsNullOrWhiteSpace(articleId))
                        {
                            eklfsbewdb.ZeilenText = movement.Description;
                            eklfsbewdb.ZeilenTextNoHTML = movement.Description;
                        }
                        // Giving a price or either discount also sets the matching Herkunft field
                        // to -1.
                        if (movement.Price != null) { eklfsbewdb.PreisOW = (decimal)movement.Price; eklfsbewdb.HerkunftPreis = -1; }
                        if (movement.Discount1 != null) { eklfsbewdb.ZeilenRabatt1 = (double)movement.Discount1; eklfsbewdb.HerkunftRabatt = -1; }
                        if (movement.Discount2 != null) { eklfsbewdb.ZeilenRabatt2 = (double)movement.Discount2; eklfsbewdb.HerkunftRabatt = -1; }
                        if (movement.PriceIncludingVat != null)
                            eklfsbewdb.PreisEingabeInkl = (bool)movement.PriceIncludingVat;
                        if (!string.IsNullOrWhiteSpace(movement.Optionfield1))
                            eklfsbewdb.StrOption1 = movement.Optionfield1;
                        if (!string.IsNullOrWhiteSpace(movement.Optionfield2))
                            eklfsbewdb.StrOption2 = movement.Optionfield2;
                        if (!string.IsNullOrWhiteSpace(movement.Optionfield3))
                            eklfsbewdb.StrOption3 = movement.Optionfield3;
                        if (!string.IsNullOrWhiteSpace(movement.Note))
                            eklfsbewdb.Bemerkung1 = movement.Note;

                        if (!string.IsNullOrWhiteSpace(depositid))
                            eklfsbewdb.DepotID = depositid;
                        if (movement.Vat != null)
                        {
                            if (!string.IsNullOrWhiteSpace(movement.Vat.Id))
                                eklfsbewdb.MwStID = movement.Vat.Id;
                            if (string.IsNullOrWhiteSpace(movement.Vat.Id) && !string.IsNullOrWhiteSpace(movement.Vat.Code))
                                eklfsbewdb.MwStID = await this.masterdataContext.MwStKodes.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == movement.Vat.Code.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                        }

                        // The purchase order link is set only when both the order ID and the order
                        // movement ID are present.
                        if (!string.IsNullOrWhiteSpace(movement.PurchaseOrderId) && !string.IsNullOrWhiteSpace(movement.PurchaseOrderMovementId))
                        {
                            eklfsbewdb.BestID = movement.PurchaseOrderId;
                            eklfsbewdb.BestBewID = movement.PurchaseOrderMovementId;
                        }
                        // The manufacturer number is written onto an existing serial number row
                        // matched by article and trimmed, upper-cased number. It is saved through
                        // the master data context.
                        if (!string.IsNullOrWhiteSpace(serialNumberForPackage) && !string.IsNullOrWhiteSpace(movement.SerialNumber?.NumberManufacturer))
                        {
                            var serialnumberdb = await this.masterdataContext.Seriennummern.Where(q => q.ArtID == articleId && q.Seriennummer.Trim().ToUpper() == serialNumberForPackage).FirstOrDefaultAsync(cancellationToken);
                            if (serialnumberdb != null)
                                serialnumberdb.HerstellerSeriennummer = movement.SerialNumber.NumberManufacturer;
                        }

                    }
                }
                // The purchase context is saved first, then master data, and only then does the
                // calculation run on the document.
                await this.context.SaveChangesAsync(cancellationToken);

                await this.masterdataContext.SaveChangesAsync(cancellationToken);

                await this.packBerechnungen.BerechnungwithoutcommitAsync(this.context, companyId, documentdb.ID);
                # endregion

                # region update BESTBEWMENGEGELIEFERT

                foreach (var id in request.Movements.Where(q => !string.IsNullOrWhiteSpace(q.PurchaseOrderMovementId)).Select(q => q.PurchaseOrderMovementId))
                {
                    await this.context.Database.ExecuteSqlInterpolatedAsync($@"UPDATE BESTELLUNGENBEWEGUNGEN BB SET BESTBEWMENGEGELIEFERT =  NVL((SELECT SUM(EKLFSBEWMENGE) FROM EKLIEFERSCHEINEBEWEGUNGEN E WHERE E.BESTBEWID = BB.BESTBEWID), 0) +  NVL((SELECT SUM(EKrecBEWMENGE) FROM EKrechnungenBEWEGUNGEN E WHERE E.BESTBEWID = BB.BESTBEWID), 0)  WHERE BB.BESTBEWID = {id}", cancellationToken);
                }
                #endregion


                #region get expected result by vies
                result.PurchaseDeliveryNoteId = ekLieferscheinDb.ID;
                result.DocumentId = ekLieferscheinDb.DokID;

                // The note number comes from the view's Ekkey. It stays null if the view has no
                // row for the document.
                var reult = await this.viewContext.ViewDokumente_Einkauf.Where(q => q.Dokid == ekLieferscheinDb.DokID).Select(q => q.Ekkey).FirstOrDefaultAsync(cancellationToken);
                result.PurchaseDeliveryNoteNumber = reult;

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception in the block, including cancellation, becomes an
                // InvalidOperationException whose message is the original message, " - ", and the
                // inner exception's text (empty when there is none).
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
            return result;
        }
    }
}
