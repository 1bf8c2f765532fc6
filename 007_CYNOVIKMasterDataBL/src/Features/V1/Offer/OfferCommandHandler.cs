/*
 * Applies partial updates to an offer and deletes offers, and every lookup is limited to the
 * company of the current user. The patch handler loads the offer and its document from the sales
 * context. It resolves optional references by ID or by code and writes only the fields the request
 * carries. After saving, it reruns the calculation package, stores additional field values through
 * the master-data context, and returns the IDs with a composed offer number. The delete handler
 * removes the offer and its document in one save. Both handlers rethrow any failure inside their
 * try block as an InvalidOperationException.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    public partial class OfferCommandHandler :
    IRequestHandler<OfferPatchCommand, OfferResponse>,
    IRequestHandler<OfferDeleteCommand, bool>
    {
        /// <summary>
        /// Sales context holding the offer (Angebote) and document (Dokumente) sets. Both handlers
        /// read, change and remove rows through it, and the patch handler also passes it to the
        /// calculation package.
        /// </summary>
        private SalesContext _context;
        /// <summary>
        /// Master-data context used for the customer, address, agent, delivery term, shipment,
        /// payment, additional-field and register lookups, and for writing additional field values.
        /// </summary>
        private MasterDataContext _masterdataContext;
        private ProtokollContext _protokollContext;
        private ViewContext _viewContext;
        private Infrastructure.Packages.IPackAngebote _packAngebot;
        /// <summary>
        /// Calculation package that the patch handler calls after the header changes have been
        /// saved.
        /// </summary>
        private Infrastructure.Packages.IPackBerechnungen _packBerechnungen;

        /// <summary>
        /// Supplies the company ID that scopes every query in both handlers.
        /// </summary>
        private ICurrentUserResolverService _currentUserResolverService;


        public OfferCommandHandler(
            SalesContext context,
            MasterDataContext masterdataContext,
            ProtokollContext protokollContext,
            ViewContext viewContext,
            Infrastructure.Packages.IPackAngebote packAngebot,
            Infrastructure.Packages.IPackBerechnungen packBerechnungen,
            ICurrentUserResolverService currentUserResolverService
            )
        {
            _context = context;
            _masterdataContext = masterdataContext;
            _protokollContext = protokollContext;
            _viewContext = viewContext;
            _packAngebot = packAngebot;
            _packBerechnungen = packBerechnungen;
            _currentUserResolverService = currentUserResolverService;
        }


        /// <summary>
        /// Only request members that are non-null (or non-blank, for some strings) overwrite stored
        /// values, so a request with nothing set still saves, recalculates and returns the offer
        /// number.
        /// </summary>
        public async Task<OfferResponse> Handle(OfferPatchCommand request, CancellationToken cancellationToken)
        {

            string companyId = _currentUserResolverService.GetCompanyID();

            // This guard runs before the try block, so a missing company ID surfaces as the
            // guard's own argument exception rather than as a wrapped InvalidOperationException.
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            // Nothing below sets Warning, so a successful patch returns it as an empty string.
            OfferResponse response = new OfferResponse
            {
                OfferId = "",
                DocumentId = "",
                Warning = ""
            };

            try
            {
                // The offer may be addressed either by its own ID or by its document ID. For
                // example, Id null and DocumentId "D1" finds the offer whose DokID is "D1". The
                // Any subquery rejects offers whose document belongs to another company.
                var offerDb = await _context.Angebote.FirstOrDefaultAsync(q => (q.ID == request.Id || q.DokID == request.DocumentId)
                    && _context.Dokumente.Any(d => d.ID == q.DokID && d.FirmaID == companyId), cancellationToken);

                if (offerDb == null)
                {
                    // This is thrown inside the try block, so the caller receives it rewrapped by
                    // the catch at the end, with the message text repeated.
                    throw new InvalidOperationException("Order not found!");
                }

                // Loads the document separately because most header fields live on it. Its company
                // was already checked by the subquery above.
                var documentDb = await _context.Dokumente.FirstOrDefaultAsync(q => q.ID == offerDb.DokID, cancellationToken);

                if (documentDb == null)
                {
                    throw new InvalidOperationException("Document not found!");
                }


                // An empty string here means "not supplied", and the assignments further down skip
                // empty values.
                string shippingAddressId = "";
                string invoiceCarrierId = "";

                // Shipping address and invoice carrier are validated only when the document has a
                // customer. Without one, the request values are ignored and the stored values are
                // left as they are.
                if (!string.IsNullOrWhiteSpace(documentDb.KunID))
                {
                    if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
                    {
                        // The address must belong to the document's own customer. An ID from
                        // another customer yields null, and the guard then throws with the
                        // supplied ID in the message.
                        shippingAddressId = await _masterdataContext.KundenZusatzAdressen.Where(q => q.ID == request.ShippingAddressId && q.KunID == documentDb.KunID).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

                        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(shippingAddressId, "Shipping address", $"Shipping address not found with id:{request.ShippingAddressId}");
                    }

                    if (!string.IsNullOrWhiteSpace(request.InvoiceCarrierId))
                    {
                        // The invoice carrier only has to be a customer of the same company, not
                        // the document's customer.
                        invoiceCarrierId = await _masterdataContext.Kunden.Where(q => q.ID == request.InvoiceCarrierId && q.FirmaID == companyId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

                        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(invoiceCarrierId, "Invoice carrier", $"Invoice carrier not found with id:{request.InvoiceCarrierId}");
                    }
                }

                // A null value leaves the stored number unchanged, while an empty string
                // overwrites it with an empty value.
                if (request.DocumentNumber != null)
                {
                    offerDb.KunAnfrageNummer = request.DocumentNumber;
                }

                // DateTime.MinValue is treated like "not supplied", so a default date never
                // overwrites the stored request date.
                if (request.CustomerRequestDate != null && request.CustomerRequestDate > DateTime.MinValue)
                {
                    offerDb.KunAnfrageDatum = request.CustomerRequestDate;
                }

                if (request.Subject != null)
                {
                    offerDb.Betreff = request.Subject;
                }

                if (request.DeliveryDate != null)
                {
                    offerDb.TerminDatum = request.DeliveryDate.Value;
                }

                if (request.DesiredDate != null)
                {
                    offerDb.WunschTerminDatum = request.DesiredDate.Value;
                }

                // Each reference object follows the same rule: a non-blank Id is stored as given,
                // and otherwise its Code is resolved for this company through CommonHelper. For
                // example, TransportReason { Id = "", Code = "X" } stores whatever the lookup
                // returns for "X".
                if (request.TransportReason != null)
                {
                    documentDb.VKTransportID =
                        !string.IsNullOrWhiteSpace(request.TransportReason.Id)
                        ? request.TransportReason.Id
                        : (await CommonHelper
                            .GetVKTransportgrundKodeId(
                                _context,
                                companyId,
                                request.TransportReason.Code,
                                cancellationToken
                            )
                        );
                }

                // The resolved state ID is written back onto the request object itself, and the
                // code is consulted only when no ID was given.
                if (string.IsNullOrWhiteSpace(request.DocumentStateId) && !string.IsNullOrWhiteSpace(request.DocumentStateCode))
                {
                    request.DocumentStateId = await CommonHelper.GetDokumenteZustaendeId(_context, companyId, request.DocumentStateCode, cancellationToken);
                }

                // The state is assigned only when non-blank, so a patch cannot clear the document
                // state.
                if (!string.IsNullOrWhiteSpace(request.DocumentStateId))
                {
                    documentDb.DokZustandID = request.DocumentStateId;
                }


                // Null keeps the stored comment, while an empty string clears it.
                if (request.Comment != null)
                {
                    documentDb.Bemerkung = request.Comment;
                }

                if (!string.IsNullOrWhiteSpace(shippingAddressId))
                {
                    documentDb.KzusAdrID = shippingAddressId;
                }

                if (!string.IsNullOrWhiteSpace(invoiceCarrierId))
                {
                    documentDb.KunRechnTraegerID = invoiceCarrierId;
                }

                // Agent, delivery condition, shipment and payment lookups go to the master-data
                // context, unlike the transport reason and document state lookups above, which use
                // the sales context.
                if (request.Agent != null)
                {
                    documentDb.VertrID =
                        !string.IsNullOrWhiteSpace(request.Agent.Id)
                        ? request.Agent.Id
                        : await CommonHelper.GetVertreterId(_masterdataContext, companyId, request.Agent.Code, cancellationToken);
                }

                if (request.Agent2 != null)
                {
                    documentDb.VertrID2 =
                        !string.IsNullOrWhiteSpace(request.Agent2.Id)
                        ? request.Agent2.Id
                        : await CommonHelper.GetVertreterId(_masterdataContext, companyId, request.Agent2.Code, cancellationToken);
                }

                if (request.DeliveryCondition != null)
                {
                    documentDb.LiefBedID =
                        !string.IsNullOrWhiteSpace(request.DeliveryCondition.Id)
                        ? request.DeliveryCondition.Id
                        : await CommonHelper.GetLieferbedingungId(_masterdataContext, companyId, request.DeliveryCondition.Code, cancellationToken);
                }

                if (request.ShipmentMethod != null)
                {
                    documentDb.VersArtID =
                        !string.IsNullOrWhiteSpace(request.ShipmentMethod.Id)
                        ? request.ShipmentMethod.Id
                        : await CommonHelper.GetVersandartId(_masterdataContext, companyId, request.ShipmentMethod.Code, cancellationToken);
                }

                if (request.ShipmentMedium != null)
                {
                    documentDb.VersMittelID =
                        !string.IsNullOrWhiteSpace(request.ShipmentMedium.Id)
                        ? request.ShipmentMedium.Id
                        : await CommonHelper.GetVersandmittelId(_masterdataContext, companyId, request.ShipmentMedium.Code, cancellationToken);
                }

                if (request.PaymentMethod != null)
                {
                    documentDb.ZArtID =
                        !string.IsNullOrWhiteSpace(request.PaymentMethod.Id)
                        ? request.PaymentMethod.Id
                        : await CommonHelper.GetZahlungsartId(_masterdataContext, companyId, request.PaymentMethod.Code, cancellationToken);
                }

                // Amounts are copied as given, so zero is a valid value that overwrites the stored
                // amount.
                if (request.DeliveryConditionAmount != null)
                {
                    documentDb.LiefBedWertOW = request.DeliveryConditionAmount.Value;
                }

                if (request.InvoiceAbsoluteDiscountAmount != null)
                {
                    documentDb.RechnungsRabattAbsOW = request.InvoiceAbsoluteDiscountAmount.Value;
                }

                // Blank CIG and CUP values are skipped, so these two fields cannot be cleared
                // through this handler, unlike Comment.
                if (!string.IsNullOrWhiteSpace(request.Cig))
                {
                    documentDb.CIG = request.Cig;
                }

                if (!string.IsNullOrWhiteSpace(request.Cup))
                {
                    documentDb.CUP = request.Cup;
                }

                // The header changes are committed here, before recalculation and before the
                // additional fields are written. If any later step throws, these changes stay
                // saved.
                await _context.SaveChangesAsync(cancellationToken);


                // Endpreis Berechnung
                await _packBerechnungen.BerechnungwithoutcommitAsync(_context, companyId, documentDb.ID);


                // zakdaten anlegen
                if (request.Additionalfields?.Count > 0)
                {
                    // Each additional field is matched to a definition by code within the
                    // document's company.
                    foreach (var additionalfield in request.Additionalfields)
                    {
                        // The stored code is trimmed and upper-cased, but the request code is only
                        // upper-cased. A stored " AB " therefore matches "ab", but a request code
                        // of " ab" matches nothing.
                        var zusatzDefinitionDb = await _masterdataContext.ZusatzFelderDef.Where(q => q.FirmaID == documentDb.FirmaID && q.Kode.Trim().ToUpper() == additionalfield.DefinitionCode.ToUpper()).Select(q => new
                        {
                            q.ID
                        }).FirstOrDefaultAsync(cancellationToken);

                        // Codes with no definition are skipped without an error.
                        if (zusatzDefinitionDb != null)
                        {
                            // update of create additional field
                            await AdditionalfieldHelper.SetAdditionalfield(
                                _masterdataContext,
                                "",
                                documentDb.ID,
                                zusatzDefinitionDb.ID,
                                additionalfield.Value,
                                cancellationToken,
                                true
                            );
                        }
                    }
                }

                // This is a second, separate save on the master-data context. It does not share a
                // transaction with the sales save above, so a failure here leaves the sales
                // changes committed.
                await _masterdataContext.SaveChangesAsync(cancellationToken);


                // The response carries the stored IDs, not the request values, so it is filled in
                // correctly even when the offer was found by its document ID.
                response.OfferId = offerDb.ID;
                response.DocumentId = offerDb.DokID;
                // Looks up the register named by the document's register ID to get its code for
                // the offer number.
                var register = await RadixHelper.GetRegister(_masterdataContext, OfferRegisterType, new List<string> { documentDb.DokEKVKRegID }, null, _currentUserResolverService, cancellationToken);
                // The offer number is composed as the trimmed register code, the first four
                // characters of Kjahr and the offer's Nummer. For example, code "AB ", Kjahr
                // "1234X" and Nummer 17 give "AB - 1234 - 17". A Kjahr shorter than four
                // characters makes Substring throw.
                response.OfferNumber = $"{register.Kode?.Trim()} - {documentDb.Kjahr.Substring(0, 4)} - {offerDb.Nummer}";

                return response;


            }
            catch (Exception ex)
            {
                // Every failure inside the try block, including the not-found and guard exceptions
                // above, becomes an InvalidOperationException. Its message is the original message
                // plus the inner exception's text. The caught exception is not attached as
                // InnerException, so callers get only this text.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }




        /// <summary>
        /// Deletes an offer together with its document. It returns true on success and throws,
        /// rather than returning false, on any failure.
        /// </summary>
        public async Task<bool> Handle(OfferDeleteCommand request, CancellationToken cancellationToken)
        {
            // These guards sit outside the try block, so a null request or a blank ID reaches the
            // caller as the guard's argument exception, unwrapped.
            Ardalis.GuardClauses.Guard.Against.Null(request, nameof(request));
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Id, "OfferId", "OfferId must be set");

            string companyId = _currentUserResolverService.GetCompanyID();

            try
            {
                // Unlike the patch handler, this handler matches only the offer ID, not a document
                // ID, and it still requires the document to belong to the current company.
                var offer = await _context.Angebote.FirstOrDefaultAsync(q => q.ID == request.Id
                    && _context.Dokumente.Any(d => d.ID == q.DokID && d.FirmaID == companyId), cancellationToken);

                if (offer == null)
                {
                    throw new InvalidOperationException("offer not found!");
                }

                // Remove only marks the row in the change tracker. Nothing is deleted until the
                // save below.
                _context.Angebote.Remove(offer);

                // A missing document is tolerated, and in that case only the offer row is removed.
                var document = await _context.Dokumente.FirstOrDefaultAsync(q => q.ID == offer.DokID, cancellationToken);

                if (document != null)
                {
                    _context.Dokumente.Remove(document);
                }

                // A single save commits both removals together. If it fails, neither deletion is
                // persisted by this call.
                await _context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }


        /// <summary>
        /// Copies one typed option value into the matching numbered slot (1 to 10) of an offer line
        /// entity, picking the slot family by Type. A null value, a number outside 1 to 10 or an
        /// unlisted type changes nothing. A value that fails to parse also leaves the existing slot
        /// value untouched.
        /// </summary>
        private void SetOptionfield(AngeboteBewegungenDb angeboteBewegung, OptionfieldDto optionfield)
        {
            if (optionfield.Value == null)
            {
                return;
            }

            if (optionfield.Type == OptionfieldType.Text)
            {

                // Text values are stored via ToString, so a non-string value such as 5 is stored
                // as "5".
                if (optionfield.Number == 1)
                {
                    angeboteBewegung.StrOption1 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 2)
                {
                    angeboteBewegung.StrOption2 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 3)
                {
                    angeboteBewegung.StrOption3 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 4)
                {
                    angeboteBewegung.StrOption4 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 5)
                {
                    angeboteBewegung.StrOption5 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 6)
                {
                    angeboteBewegung.StrOption6 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 7)
                {
                    angeboteBewegung.StrOption7 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 8)
                {
                    angeboteBewegung.StrOption8 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 9)
                {
                    angeboteBewegung.StrOption9 = optionfield.Value.ToString();
                }

                if (optionfield.Number == 10)
                {
                    angeboteBewegung.StrOption10 = optionfield.Value.ToString();
                }
            }
            else if (optionfield.Type == OptionfieldType.Number)
            {

                // decimal.TryParse without a culture argument uses the current culture, so for
                // example "4,5" and "4.5" can parse differently depending on the thread culture.
                if (optionfield.Number == 1 && decimal.TryParse(optionfield.Value.ToString(), out decimal number1))
                {
                    angeboteBewegung.NumOption1 = number1;
                }

                if (optionfield.Number == 2 && decimal.TryParse(optionfield.Value.ToString(), out decimal number2))
                {
                    angeboteBewegung.NumOption2 = number2;
                }

                if (optionfield.Number == 3 && decimal.TryParse(optionfield.Value.ToString(), out decimal number3))
                {
                    angeboteBewegung.NumOption3 = number3;
                }

                if (optionfield.Number == 4 && decimal.TryParse(optionfield.Value.ToString(), out decimal number4))
                {
                    angeboteBewegung.NumOption4 = number4;
                }

                if (optionfield.Number == 5 && decimal.TryParse(optionfield.Value.ToString(), out decimal number5))
                {
                    angeboteBewegung.NumOption5 = number5;
                }

                if (optionfield.Number == 6 && decimal.TryParse(optionfield.Value.ToString(), out decimal number6))
                {
                    angeboteBewegung.NumOption6 = number6;
                }

                if (optionfield.Number == 7 && decimal.TryParse(optionfield.Value.ToString(), out decimal number7))
                {
                    angeboteBewegung.NumOption7 = number7;
                }

                if (optionfield.Number == 8 && decimal.TryParse(optionfield.Value.ToString(), out decimal number8))
                {
                    angeboteBewegung.NumOption8 = number8;
                }

                if (optionfield.Number == 9 && decimal.TryParse(optionfield.Value.ToString(), out decimal number9))
                {
                    angeboteBewegung.NumOption9 = number9;
                }

                if (optionfield.Number == 10 && decimal.TryParse(optionfield.Value.ToString(), out decimal number10))
                {
                    angeboteBewegung.NumOption10 = number10;
                }
            }
            else if (optionfield.Type == OptionfieldType.Date)
            {

                // DateTime.TryParse also uses the current culture, so the same date string can
                // land on different dates under different cultures.
                if (optionfield.Number == 1 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date1))
                {
                    angeboteBewegung.DatumOption1 = date1;
                }

                if (optionfield.Number == 2 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date2))
                {
                    angeboteBewegung.DatumOption2 = date2;
                }

                if (optionfield.Number == 3 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date3))
                {
                    angeboteBewegung.DatumOption3 = date3;
                }

                if (optionfield.Number == 4 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date4))
                {
                    angeboteBewegung.DatumOption4 = date4;
                }

                if (optionfield.Number == 5 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date5))
                {
                    angeboteBewegung.DatumOption5 = date5;
                }

                if (optionfield.Number == 6 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date6))
                {
                    angeboteBewegung.DatumOption6 = date6;
                }

                if (optionfield.Number == 7 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date7))
                {
                    angeboteBewegung.DatumOption7 = date7;
                }

                if (optionfield.Number == 8 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date8))
                {
                    angeboteBewegung.DatumOption8 = date8;
                }

                if (optionfield.Number == 9 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date9))
                {
                    angeboteBewegung.DatumOption9 = date9;
                }

                if (optionfield.Number == 10 && DateTime.TryParse(optionfield.Value.ToString(), out DateTime date10))
                {
                    angeboteBewegung.DatumOption10 = date10;
                }
            }
            else if (optionfield.Type == OptionfieldType.Boolean)
            {
                // bool.TryParse accepts only "true" or "false" (case-insensitive, surrounding
                // whitespace allowed), so values like "1" or "yes" leave the slot unchanged.
                if (optionfield.Number == 1 && bool.TryParse(optionfield.Value.ToString(), out bool option1))
                {
                    angeboteBewegung.Option1 = option1;
                }

                if (optionfield.Number == 2 && bool.TryParse(optionfield.Value.ToString(), out bool option2))
                {
                    angeboteBewegung.Option2 = option2;
                }

                if (optionfield.Number == 3 && bool.TryParse(optionfield.Value.ToString(), out bool option3))
                {
                    angeboteBewegung.Option3 = option3;
                }

                if (optionfield.Number == 4 && bool.TryParse(optionfield.Value.ToString(), out bool option4))
                {
                    angeboteBewegung.Option4 = option4;
                }

                if (optionfield.Number == 5 && bool.TryParse(optionfield.Value.ToString(), out bool option5))
                {
                    angeboteBewegung.Option5 = option5;
                }

                if (optionfield.Number == 6 && bool.TryParse(optionfield.Value.ToString(), out bool option6))
                {
                    angeboteBewegung.Option6 = option6;
                }

                if (optionfield.Number == 7 && bool.TryParse(optionfield.Value.ToString(), out bool option7))
                {
                    angeboteBewegung.Option7 = option7;
                }

                if (optionfield.Number == 8 && bool.TryParse(optionfield.Value.ToString(), out bool option8))
                {
                    angeboteBewegung.Option8 = option8;
                }

                if (optionfield.Number == 9 && bool.TryParse(optionfield.Value.ToString(), out bool option9))
                {
                    angeboteBewegung.Option9 = option9;
                }

                if (optionfield.Number == 10 && bool.TryParse(optionfield.Value.ToString(), out bool option10))
                {
                    angeboteBewegung.Option10 = option10;
                }
            }
        }

        class BewegungBetragskontrolle
        {
            public string Id { get; set; }
            public bool PriceIncludingVat { get; set; }
            public decimal Amount { get; set; }
        }
    }
}
