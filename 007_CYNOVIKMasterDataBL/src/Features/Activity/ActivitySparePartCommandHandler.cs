/*
 * Adds, changes and removes spare-part lines on an activity as three MediatR handlers. The post
 * handler finds the activity's company, resolves the serial number and article, and fills in
 * defaults. For an outgoing line it checks stock, then creates the row through the pack insert
 * service. The patch handler loads an existing row and, for an outgoing line, checks only the
 * change in quantity. Both of these call SetAktErsatzteileValues, which edits the tracked row
 * without saving, and then save, run the pack stock update for the activity and write a protocol
 * entry. The delete handler only removes the row and saves.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    public class ActivitySparePartCommandHandler:
        IRequestHandler<ActivitySparePartPostCommand, string>,
        IRequestHandler<ActivitySparePartPatchCommand, string>,
        IRequestHandler<ActivitySparePartDeleteCommand, bool>
    {
        /// <summary>
        /// Write context: inserted and edited spare-part rows are saved through it, and the post
        /// handler also reads the employee's deposit from it.
        /// </summary>
        private readonly ServicemanagementContext _Context;
        /// <summary>
        /// Used for lookups of activities, serial numbers, articles, ticket articles, tickets and
        /// serial-number stock totals.
        /// </summary>
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        /// <summary>
        /// Used only for the article stock totals view in CheckAvailability.
        /// </summary>
        private readonly ViewContext _ViewContext;
        /// <summary>
        /// Target of every ProtocollHelper.CreateProtocoll entry written by this handler.
        /// </summary>
        private readonly ProtokollContext _ProtokollContext;

        /// <summary>
        /// Creates the spare-part row in the post handler and returns its id.
        /// </summary>
        private readonly IPackService_Insert _PackService_Insert;
        /// <summary>
        /// Runs Updatelager2Async for the whole activity after each post or patch save.
        /// </summary>
        private readonly IPackService _PackService;

        /// <summary>
        /// Supplies the user id for the default deposit lookup and for every protocol entry.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ActivitySparePartCommandHandler(
            ServicemanagementContext context,
            ServicemanagementContextReadOnly contextReadOnly, 
            ProtokollContext protokollContext,
            ViewContext viewContext,
            IPackService_Insert packService_Insert,
            IPackService packService,
            ICurrentUserResolverService currentUserResolverService)
        {
            this._Context = context;
            this._ContextReadOnly = contextReadOnly;
            this._ProtokollContext = protokollContext;
            this._ViewContext = viewContext;

            this._PackService_Insert = packService_Insert;
            this._PackService = packService;

            this._CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Returns the id of the new spare-part row. The guards and lookups before the try block
        /// throw their own exceptions. Anything thrown inside the try block is rethrown as
        /// InvalidOperationException.
        /// </summary>
        public async Task<string> Handle(ActivitySparePartPostCommand request, CancellationToken cancellationToken)
        {
            // The user id is read before validation because it is needed below to find the default
            // deposit.
            var userId = this._CurrentUserResolverService.GetUserID();

            Guard.Against.Null(request.Direction, nameof(request.Direction));
            Guard.Against.NullOrWhiteSpace(request.ActivityId, nameof(request.ActivityId));

            // Only the id, company and ticket of the activity are projected. The company scopes
            // every later lookup, and the ticket is passed on for the parent serial and the
            // currency rounding.
            var aktivitaet = await this._ContextReadOnly.Aktivitaeten
                                                        .Where(q => q.ID == request.ActivityId)
                                                        .Select(q => new { q.ID, q.FirmaID, q.TckID })
                                                        .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(aktivitaet, nameof(aktivitaet));

            var companyId = aktivitaet.FirmaID;

            // A serial number given without an article code or article id is resolved first, so
            // that its article can be found. SerialnumberId wins over the serial text. The text is
            // compared trimmed and uppercased, so " ab12 " matches "AB12". Zero or several matches
            // in the company throw.
            if ((!string.IsNullOrWhiteSpace(request.SerialnumberId) || !string.IsNullOrWhiteSpace(request.Serialnumber)) && string.IsNullOrWhiteSpace(request.Articlecode) && string.IsNullOrWhiteSpace(request.ArticleId))
            {
                var serialnumber = await this._ContextReadOnly.Seriennummern
                                                        .Where(q => q.FirmaID == companyId)
                                                        .WhereIF(!string.IsNullOrWhiteSpace(request.SerialnumberId), q => q.ID == request.SerialnumberId)
                                                        .WhereIF(string.IsNullOrWhiteSpace(request.SerialnumberId) && !string.IsNullOrWhiteSpace(request.Serialnumber), q => q.Seriennummer.Trim().ToUpper() == request.Serialnumber.Trim().ToUpper())
                                                        .Select(q => new { q.ID, q.ArtID })
                                                        .ToListAsync(cancellationToken);

                if (serialnumber.Count == 0) throw new Exception("Serialnumber not found!");
                if (serialnumber.Count > 1) throw new Exception("Serialnumber not unique!");
                // Both ids are written back into the request, so the article lookup and the
                // serial-number check below use them.
                request.SerialnumberId = serialnumber.FirstOrDefault().ID;
                request.ArticleId = serialnumber.FirstOrDefault().ArtID;
            }

            // ArticleId takes precedence over Articlecode. The code is compared trimmed and
            // case-insensitively, like the serial text. The unit's decimal places are read along
            // with the article for the rounding below.
            var article = await this._ContextReadOnly.Artikel
                                                        .Where(q => q.FirmaID == companyId)
                                                        .WhereIF(!string.IsNullOrWhiteSpace(request.ArticleId), q => q.ID == request.ArticleId)
                                                        .WhereIF(string.IsNullOrWhiteSpace(request.ArticleId) && !string.IsNullOrWhiteSpace(request.Articlecode), q => q.Kode.Trim().ToUpper() == request.Articlecode.Trim().ToUpper())
                                                        .Select(q => new { q.ID, q.Kode, q.Seriennummer, q.SNProduktionsNr, q.MassID, q.Masseinheiten.Dezimalstellen })
                                                        .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(article, nameof(article));

            // Math.Round with decimal places uses banker's rounding. With 2 places, 1.235 becomes
            // 1.24; with 0 places, 2.5 becomes 2.
            request.Quantity = Math.Round(request.Quantity, article.Dezimalstellen);

            if (string.IsNullOrWhiteSpace(request.DepositId))
            {
                // With no deposit in the request, the deposit of the current user's employee
                // record in the company is used. It stays null when there is no such record.
                request.DepositId = await this._Context.Mitarbeiter
                                                    .Where(q => q.FirmaID == companyId && q.BenID == userId)
                                                    .Select(q => q.DepotID)
                                                    .FirstOrDefaultAsync(cancellationToken);
            }

            // Articles managed by serial number need a serial of that article in the company,
            // looked up by id or by text as above. The resolved id replaces the one in the
            // request.
            if (article.Seriennummer == true)
            {
                var serialnumber = await this._ContextReadOnly.Seriennummern
                                                            .Where(q => q.FirmaID == companyId && q.ArtID == article.ID)
                                                            .WhereIF(!string.IsNullOrWhiteSpace(request.SerialnumberId), q => q.ID == request.SerialnumberId)
                                                            .WhereIF(string.IsNullOrWhiteSpace(request.SerialnumberId) && !string.IsNullOrWhiteSpace(request.Serialnumber), q => q.Seriennummer.Trim().ToUpper() == request.Serialnumber.Trim().ToUpper())
                                                            .Select(q => new { q.ID, q.Seriennummer })
                                                            .FirstOrDefaultAsync(cancellationToken);
                Guard.Against.Null(serialnumber, nameof(serialnumber));
                request.SerialnumberId = serialnumber.ID;

                // Only articles with SNProduktionsNr may book a quantity other than 1 on a single
                // serial number.
                if (request.Quantity != 1 && !article.SNProduktionsNr) throw new Exception("Serialnumber is not a lotto serial number. Quantity not equal to 1 not allowed!");
            }

            // The date defaults to today. Below it is sent to the insert as an eight-digit
            // year-month-day string.
            if (!request.Date.HasValue) request.Date = DateTime.Today;

            try
            {
                #region Fehlermaterial
                // Stock is checked only when material leaves the deposit; other directions are
                // booked without a check.
                if (request.Direction == SparePartDirectionType.Outgoing)
                {
                    await this.CheckAvailability(companyId, article.ID, request.SerialnumberId, request.DepositId, request.Quantity, cancellationToken);
                }
                #endregion Fehlermaterial

                #region Ersatzteil anlegen
                // The direction is passed as its enum integer. The returned id is used to load the
                // new row for the follow-up values.
                var aktid = await this._PackService_Insert.CreateaktersatzteinausdatumAsync(_Context, companyId
                                                                                     , request.ActivityId
                                                                                     , article.ID
                                                                                     , request.SerialnumberId
                                                                                     , request.Description
                                                                                     , request.Quantity
                                                                                     , request.DepositId
                                                                                     , request.InvoicingTypeId
                                                                                     , ""
                                                                                     , ""
                                                                                     , (int)request.Direction
                                                                                     , request.Date.Value.ToString("yyyyMMdd")
                                                                                     , 0);

                // An empty id from the insert service is treated as failure before anything else
                // is written.
                if (string.IsNullOrWhiteSpace(aktid)) throw new Exception("Spare part not created!");

                // Quantity is passed as null because the insert has already stored it. Only the
                // parent serial, description, price and first discount are applied here.
                await this.SetAktErsatzteileValues(companyId, aktid, aktivitaet.TckID, request.SerialnumberIdParent, request.Description, null, request.Price, request.Discount1, cancellationToken);

                // Saves the edits that SetAktErsatzteileValues made to the tracked row. The stock
                // update after it runs against the saved state.
                await this._Context.SaveChangesAsync(cancellationToken);
                #endregion Ersatzteil anlegen

                #region Packs Updatelager
                await this._PackService.Updatelager2Async(this._Context, companyId, request.ActivityId, 1);
                #endregion Packs Updatelager

                await ProtocollHelper.CreateProtocoll(this._ProtokollContext, companyId, this._CurrentUserResolverService.GetUserID(), "WS_ActivitySparePartCommand", "PackService.Updatelager", $"Aktid:{aktivitaet.ID} - PackService.Updatelager", cancellationToken);

                return aktid;
            }
            catch (Exception ex)
            {
                // Only the messages of the exception and its inner exception are carried into the
                // new exception; the caught exception itself is not attached.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        /// <summary>
        /// Throws when the deposit holds less than the requested quantity. A protocol entry is
        /// written first. With a serial id, the serial-number totals are used; otherwise the
        /// article stock view is used.
        /// </summary>
        private async Task CheckAvailability(string companyId, string? articleID, string? serialnumberId, string? depositId, decimal quantity, CancellationToken cancellationToken)
        {
            if (!string.IsNullOrWhiteSpace(serialnumberId))
            {
                // Sums inbound minus outbound for the serial in the deposit. With inbound 5 and
                // outbound 3, 2 are available, so a request for 3 throws. With no rows,
                // FirstOrDefaultAsync yields 0.
                var quantityAvailability = await this._ContextReadOnly.SeriennummernSummen
                                                .Where(q => q.Snid == serialnumberId && q.DepotID == depositId)
                                                .GroupBy(q => q.DepotID)
                                                .Select(g => g.Sum(x => x.EingangMenge - x.AusgangMenge))
                                                .FirstOrDefaultAsync(cancellationToken);
                if ((decimal)quantityAvailability < quantity)
                {
                    await ProtocollHelper.CreateProtocoll(this._ProtokollContext, companyId, this._CurrentUserResolverService.GetUserID(), "WS_ActivitySparePartCommand", "CheckAvailability", $"Serialnumber {serialnumberId} not availability. Only {quantityAvailability} of {quantity} in stock!", cancellationToken);
                    throw new Exception($"Serialnumber not availability. Only {quantityAvailability} of {quantity} in stock!");
                }
            }
            else
            {
                // The view's sum is nullable. GetValueOrDefault below treats no rows as 0
                // available.
                var quantityAvailability = await this._ViewContext.ViewArtikellagersummen_Info
                                                .Where(q => q.Artid == articleID && q.Depotid == depositId)
                                                .GroupBy(q => q.Depotid)
                                                .Select(g => g.Sum(x => x.Artlagereingangmenge - x.Artlagerausgangmenge))
                                                .FirstOrDefaultAsync(cancellationToken);
                if (quantityAvailability.GetValueOrDefault() < quantity)
                {
                    await ProtocollHelper.CreateProtocoll(this._ProtokollContext, companyId, this._CurrentUserResolverService.GetUserID(), "WS_ActivitySparePartCommand", "CheckAvailability", $"Article {articleID} not availability. Only {quantityAvailability} of {quantity} in stock!", cancellationToken);
                    throw new Exception($"Article not availability. Only {quantityAvailability} of {quantity} in stock!");
                }
            }
        }

        /// <summary>
        /// Returns the id of the patched row. Only the parent serial, description and quantity can
        /// change here; price and discount are passed as null.
        /// </summary>
        public async Task<string> Handle(ActivitySparePartPatchCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            // This projection is only for the checks and ids. SetAktErsatzteileValues loads the
            // full tracked row again by the same id.
            var aktErsatzteil = await this._Context.AktErsatzteile
                                                .Where(q => q.ID == request.Id)
                                                .Select(q => new { q.ID, q.AktID, q.Aktivitaeten.TckID, q.ArtID, q.Snid, q.Menge, q.FirmaID, q.DepotID, q.Richtung })
                                                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(aktErsatzteil, nameof(aktErsatzteil));

            try
            {

                #region Fehlermaterial
                // Runs only for outgoing rows whose quantity really changes at 3 decimals. Only
                // the difference is checked: going from 2 to 5 needs 3 more in stock. A decrease
                // checks a negative amount.
                if (aktErsatzteil.Richtung == (int)SparePartDirectionType.Outgoing && request.Quantity.HasValue && Math.Round((decimal)aktErsatzteil.Menge, 3) != Math.Round(request.Quantity.GetValueOrDefault(), 3))
                    await this.CheckAvailability(aktErsatzteil.FirmaID, aktErsatzteil.ArtID, aktErsatzteil.Snid, aktErsatzteil.DepotID, Math.Round(request.Quantity.GetValueOrDefault() - (decimal)aktErsatzteil.Menge, 3), cancellationToken);
                #endregion Fehlermaterial

                #region Ersatzteil update
                await this.SetAktErsatzteileValues(aktErsatzteil.FirmaID, aktErsatzteil.ID, aktErsatzteil.TckID, request.SerialnumberIdParent, request.Description, request.Quantity, null, null, cancellationToken);

                await this._Context.SaveChangesAsync(cancellationToken);
                #endregion Ersatzteil update

                #region Packs Updatelager
                // The stock update uses the activity of the existing row, not a value from the
                // request.
                await this._PackService.Updatelager2Async(this._Context, aktErsatzteil.FirmaID, aktErsatzteil.AktID, 1);
                #endregion Packs Updatelager

                await ProtocollHelper.CreateProtocoll(this._ProtokollContext, aktErsatzteil.FirmaID, this._CurrentUserResolverService.GetUserID(), "WS_ActivitySparePartCommand", "PackService.Updatelager", $"Aktid:{aktErsatzteil.AktID} - PackService.Updatelager", cancellationToken);

                return aktErsatzteil.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        /// <summary>
        /// Applies optional values to the tracked spare-part row and, when quantity, price or
        /// discount changed, recalculates its totals. It does not save; both callers call
        /// SaveChangesAsync right after it.
        /// </summary>
        private async Task SetAktErsatzteileValues(string companyId, string aktErsatzteilId, string ticketID, string? serialnumberIdParent, string? description, decimal? quantity, decimal? price, decimal? discount1, CancellationToken cancellationToken)
        {
            var aktErsatzteil = await this._Context.AktErsatzteile
                                                .Where(q => q.ID == aktErsatzteilId)
                                                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(aktErsatzteil, nameof(aktErsatzteil));

            #region VaterSTKID / VaterSNID
            // The parent serial is set only when one is passed. If the ticket has an article line
            // with exactly that serial, that serial is used. Otherwise the ticket's first line by
            // Position is used, preferring its new serial (SNIDNeu) over its old one.
            if (serialnumberIdParent != null)
            {
                var aktivitaetenSerialnumber = await this._ContextReadOnly.TicketsArtikel
                                                    .Where(q => q.TckID == ticketID && q.Snid == serialnumberIdParent)
                                                    .Select(q => new { q.ID, q.Snid })
                                                    .FirstOrDefaultAsync(cancellationToken);
                if (aktivitaetenSerialnumber != null)
                {
                    aktErsatzteil.VaterSNID = aktivitaetenSerialnumber.Snid;
                }
                else
                {
                    var aktivitaetenSerialnumberChange = await this._ContextReadOnly.TicketsArtikel
                                                   .Where(q => q.TckID == ticketID)
                                                   .OrderBy(q => q.Position)
                                                   .Select(q => new { q.ID, q.Snid, q.SNIDNeu })
                                                   .FirstOrDefaultAsync(cancellationToken);
                    if (aktivitaetenSerialnumberChange != null)
                    {
                        aktErsatzteil.VaterSNID = !string.IsNullOrWhiteSpace(aktivitaetenSerialnumberChange.SNIDNeu) ? aktivitaetenSerialnumberChange.SNIDNeu : aktivitaetenSerialnumberChange.Snid;
                    }
                }
            }
            #endregion VaterSTKID / VaterSNID

            #region Description
            // A blank description leaves the stored text unchanged. Any other text is stored after
            // HtmlHelper.GetHTMLText.
            if (!string.IsNullOrWhiteSpace(description))
            {
                aktErsatzteil.Text = HtmlHelper.GetHTMLText(description);
            }
            #endregion Description

            // Set by a quantity, price or discount change; decides whether the totals below are
            // recalculated.
            var isChanged = false;

            #region Quantity
            // Compared at 3 decimals, so a stored 1.0004 and a requested 1.0 count as equal, and
            // nothing is written or logged. Menge is stored as double.
            if (quantity.HasValue && Math.Round((decimal)aktErsatzteil.Menge, 3) != Math.Round(quantity.GetValueOrDefault(), 3))
            {
                aktErsatzteil.Menge = (double)quantity.GetValueOrDefault();
                isChanged = true;
                await ProtocollHelper.CreateProtocoll(this._ProtokollContext, companyId, this._CurrentUserResolverService.GetUserID(), "WS_ActivitySparePartCommand", "Quantity changed", $"Aktersatzid:{aktErsatzteil.ID} - Quantity = {quantity.GetValueOrDefault()}", cancellationToken);
            }
            #endregion Quantity

            #region Price or Discount1 changed
            // The block is entered only when price or discount rounds to something other than 0 at
            // 2 decimals. Passing 0 therefore never clears an existing price or discount.
            if ((price.HasValue && Math.Round(price.Value, 2) != decimal.Zero) ||
                (discount1.HasValue && Math.Round(discount1.Value, 2) != decimal.Zero))
            {
                if (Math.Round(price.GetValueOrDefault(), 2) != decimal.Zero)
                {
                    // Both amount fields get the same rounded price; no exchange rate is applied
                    // here.
                    aktErsatzteil.BetragHW = Math.Round(price.GetValueOrDefault(), 2);
                    aktErsatzteil.BetragOW = Math.Round(price.GetValueOrDefault(), 2);
                }
                if (Math.Round(discount1.GetValueOrDefault()) != decimal.Zero)
                {
                    aktErsatzteil.Rabatt1 = (double)Math.Round(discount1.Value, 2);
                }
                isChanged = true;
            }
            #endregion Price or Discount1 changed

            #region Recalc GesamtBetragOW and GesamtBetragHW
            // Without a change in quantity, price or discount, the stored totals are left as they
            // are.
            if (isChanged)
            {
                #region Outgoing
                // Rows with direction value 1 are not invoiced. All amounts, discounts and totals
                // are set to 0, including a price set just above.
                if (aktErsatzteil.Richtung == 1)
                {
                    //Materialausgang
                    aktErsatzteil.Fakturieren = false;
                    aktErsatzteil.BetragEKOW = 0;
                    aktErsatzteil.BetragEKHW = 0;
                    aktErsatzteil.BetragOW = 0;
                    aktErsatzteil.BetragHW = 0;
                    aktErsatzteil.Rabatt1 = 0;
                    aktErsatzteil.Rabatt2 = 0;
                    aktErsatzteil.Warenrabatt = 0;
                    aktErsatzteil.GesamtBetragOW = 0;
                    aktErsatzteil.GesamtBetragHW = 0;
                    await ProtocollHelper.CreateProtocoll(this._ProtokollContext, companyId, this._CurrentUserResolverService.GetUserID(), "WS_ActivitySparePartCommand", "Recalc totale", $"Aktersatzid:{aktErsatzteil.ID} - Outgoing => Totale = 0", cancellationToken);
                }
                #endregion Outgoing
                #region Else
                else
                {
                    // With a goods discount, the totals are 0 and the percentage discounts are
                    // cleared. The price unit is reset to 1.
                    if (aktErsatzteil.Warenrabatt > 0)
                    {
                        aktErsatzteil.Rabatt1 = 0;
                        aktErsatzteil.Rabatt2 = 0;
                        aktErsatzteil.PreisEinheit = 1;
                        aktErsatzteil.GesamtBetragOW = 0;
                        aktErsatzteil.GesamtBetragHW = 0;
                        await ProtocollHelper.CreateProtocoll(this._ProtokollContext, companyId, this._CurrentUserResolverService.GetUserID(), "WS_ActivitySparePartCommand", "Recalc totale", $"Aktersatzid:{aktErsatzteil.ID} - Warenrabatt > 0 => Totale = 0", cancellationToken);
                    }
                    else
                    {
                        #region Neu berechnen
                        // A price unit of 0 is replaced by 1 to avoid dividing by zero. Example:
                        // BetragOW 10, Menge 3, PreisEinheit 1, Rabatt1 10, Rabatt2 0 gives 10 × 3
                        // / 1 × 0.9 × 1 = 27.
                        if (aktErsatzteil.PreisEinheit == 0) aktErsatzteil.PreisEinheit = 1;
                        aktErsatzteil.GesamtBetragOW = aktErsatzteil.BetragOW * (decimal)aktErsatzteil.Menge / (decimal)aktErsatzteil.PreisEinheit * ((100 - (decimal)aktErsatzteil.Rabatt1) / 100) * ((100 - (decimal)aktErsatzteil.Rabatt2) / 100);
                        aktErsatzteil.GesamtBetragHW = aktErsatzteil.GesamtBetragOW;
                        #endregion Neu berechnen

                        #region Rundungen
                        // Uses the currency and rate of the ticket's document. If the ticket is
                        // not found, both totals keep the unrounded value from the formula above.
                        var dokumete = await this._ContextReadOnly.Tickets
                                                            .Where(q => q.ID == ticketID)
                                                            .Select(q => new { q.ID, q.Dokumente.KursMulti, q.Dokumente.KursDivi, q.Dokumente.Waehrungen.Dezimalstellen, q.Dokumente.Waehrungen.DezimalEinzelVK })
                                                            .FirstOrDefaultAsync(cancellationToken);
                        if (dokumete != null)
                        {
                            // OW is rounded to the currency's decimal places. HW is OW × KursMulti
                            // / KursDivi, with a divisor of 0 taken as 1, rounded to
                            // DezimalEinzelVK. With OW 27, KursMulti 2 and KursDivi 1, HW is 54.
                            aktErsatzteil.GesamtBetragOW = Math.Round(aktErsatzteil.GesamtBetragOW, dokumete.Dezimalstellen);
                            aktErsatzteil.GesamtBetragHW = Math.Round(
                                aktErsatzteil.GesamtBetragOW * (decimal)dokumete.KursMulti / (dokumete.KursDivi != 0 ? (decimal)dokumete.KursDivi : 1)
                                , dokumete.DezimalEinzelVK);
                        }
                        #endregion Rundungen

                        await ProtocollHelper.CreateProtocoll(this._ProtokollContext, companyId, this._CurrentUserResolverService.GetUserID(), "WS_ActivitySparePartCommand", "Recalc totale", $"Aktersatzid:{aktErsatzteil.ID} - Totale = {aktErsatzteil.GesamtBetragOW}", cancellationToken);
                    }
                }
                #endregion Else
            }
            #endregion Recalc GesamtBetragOW and GesamtBetragHW
        }

        /// <summary>
        /// Returns true after the row is removed and saved. Unlike post and patch, this handler
        /// runs no stock update and writes no protocol entry.
        /// </summary>
        public async Task<bool> Handle(ActivitySparePartDeleteCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var aktErsatzteil = await this._Context.AktErsatzteile
                                                .Where(q => q.ID == request.Id)
                                                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.Null(aktErsatzteil, nameof(aktErsatzteil));

            try
            {
                // Remove marks the row loaded through the tracked context; it is deleted only by
                // the SaveChangesAsync that follows.
                this._Context.AktErsatzteile.Remove(aktErsatzteil);
                await this._Context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }
    }
}
