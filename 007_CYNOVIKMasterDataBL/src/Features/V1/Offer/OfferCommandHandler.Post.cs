/*
 * Creates a sales offer in one request. The handler first checks the company, the register code
 * and either a customer or a correspondence address, and resolves each optional reference to an
 * id. It then has the offer package create the offer and its document, writes the requested header
 * values on the tracked offer and document rows, and adds each line through AddOfferMovement.
 * Lines sent with an amount go into a shared list; after the first calculation, lines whose total
 * differs from that amount are turned into fixed total prices and calculated again. Package errors
 * become exceptions, and package warnings are joined with line breaks into the response.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using JalraRo.Common;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    public partial class OfferCommandHandler :
    IRequestHandler<OfferPostCommand, OfferResponse>
    {
        /// <summary>
        /// Register type of the offer registers (the order registers are 303, the purchase order
        /// registers 403).
        /// </summary>
        private const int OfferRegisterType = 302;

        /// <summary>
        /// Creates an offer for a customer, or for a correspondence address when no customer is
        /// given, with its lines, part lines and additional fields. A reference may come as an id
        /// or as a code; a code is resolved within the current company.
        /// </summary>
        public async Task<OfferResponse> Handle(OfferPostCommand request, CancellationToken cancellationToken)
        {
            // Company and user come from the current user, never from the request. The user id is
            // used only when creating part lines.
            string companyId = _currentUserResolverService.GetCompanyID();
            string userId = _currentUserResolverService.GetUserID();

            // These guards run before any query, so a missing company, request or register code
            // fails before anything is written.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.Null(request, nameof(request));
            Guard.Against.NullOrWhiteSpace(request.RegisterCode, nameof(request.RegisterCode));

            // Warning starts empty so the appending at the lines can tell whether a warning
            // already exists; OfferNumber is only set on success.
            OfferResponse response = new OfferResponse
            {
                OfferId = "",
                DocumentId = "",
                Warning = ""
            };

            // Without a document date, today at midnight is used. This one value drives both the
            // year lookup and the offer creation.
            var documentDate = request.DocumentDate ?? DateTime.Today;

            // The year code comes from the company's year of type 1 whose range includes the
            // document date.
            var year = await _masterdataContext.Jahre
                .Where(q => q.FirmaID == companyId && q.Typ == 1 && q.DatumBeginn <= documentDate.Date && q.DatumEnde >= documentDate.Date)
                .Select(q => q.Kode)
                .FirstOrDefaultAsync(cancellationToken);
            // Without a matching year the request fails here, before any offer exists.
            Guard.Against.NullOrWhiteSpace(year, "Year");

            // The register code is trimmed and upper-cased before the lookup, so " ab " is looked
            // up as "AB".
            var register = await RadixHelper.GetRegister(_masterdataContext, OfferRegisterType, null, new List<string> { request.RegisterCode.Trim().ToUpper() }, _currentUserResolverService, cancellationToken);

            // These stay empty strings, not null, when not given, and are passed on to the package
            // as they are.
            string shippingAddressId = "";
            string invoiceCarrierId = "";
            string correspondenceAddressId = "";

            // A customer takes precedence. When CustomerId is set, CorrespondenceAddressId is
            // ignored entirely.
            if (!string.IsNullOrWhiteSpace(request.CustomerId))
            {
                // The customer must belong to the current company. The query yields its id, so
                // null means not found and the guard throws.
                var customerId = await _masterdataContext.Kunden.Where(q => q.ID == request.CustomerId && q.FirmaID == companyId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.NullOrWhiteSpace(customerId, "Customer", $"Customer not found with id:{request.CustomerId}");

                if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
                {
                    // The shipping address is checked against the requested customer, not against
                    // the company.
                    shippingAddressId = await _masterdataContext.KundenZusatzAdressen.Where(q => q.ID == request.ShippingAddressId && q.KunID == request.CustomerId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.NullOrWhiteSpace(shippingAddressId, "Shipping address", $"Shipping address not found with id:{request.ShippingAddressId}");
                }

                if (!string.IsNullOrWhiteSpace(request.InvoiceCarrierId))
                {
                    // The invoice carrier is looked up as a customer of the current company.
                    invoiceCarrierId = await _masterdataContext.Kunden.Where(q => q.ID == request.InvoiceCarrierId && q.FirmaID == companyId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                    Guard.Against.NullOrWhiteSpace(invoiceCarrierId, "Invoice carrier", $"Invoice carrier not found with id:{request.InvoiceCarrierId}");
                }
            }
            else if (!string.IsNullOrWhiteSpace(request.CorrespondenceAddressId))
            {
                correspondenceAddressId = await _masterdataContext.KorrespondenzAdressen.Where(q => q.ID == request.CorrespondenceAddressId && q.FirmaID == companyId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                Guard.Against.NullOrWhiteSpace(correspondenceAddressId, "Correspondence address", $"Correspondence address not found with id:{request.CorrespondenceAddressId}");
            }
            else
            {
                // This is thrown before the try block, so it reaches the caller unwrapped.
                throw new InvalidOperationException("CustomerId or CorrespondenceAddressId must be set");
            }

            // An id is taken as it is; a code is looked up only when no id was given.
            var currencyId = !string.IsNullOrWhiteSpace(request.Currency) ? await CommonHelper.GetWaehrungId(_masterdataContext, companyId, request.Currency.Trim().ToUpper(), cancellationToken) : null;
            // A currency code that resolves to nothing fails the request. Without a code,
            // currencyId stays null and the document keeps its currency.
            if (!string.IsNullOrWhiteSpace(request.Currency))
            {
                Guard.Against.NullOrWhiteSpace(currencyId, "Currency", $"Currency not found with code: {request.Currency}");
            }
            // Unlike the currency, these references are not guarded. A reference that resolves to
            // nothing just leaves the matching document field as it was created.
            var depositId = await CommonHelper.GetId(request.Deposit, _masterdataContext, companyId, CommonHelper.GetDepotId, cancellationToken);
            var deliveryConditionId = await CommonHelper.GetId(request.DeliveryCondition, _masterdataContext, companyId, CommonHelper.GetLieferbedingungId, cancellationToken);
            var agentId = await CommonHelper.GetId(request.Agent, _masterdataContext, companyId, CommonHelper.GetVertreterId, cancellationToken);
            var agent2Id = await CommonHelper.GetId(request.Agent2, _masterdataContext, companyId, CommonHelper.GetVertreterId, cancellationToken);
            var shipmentMediumId = await CommonHelper.GetId(request.ShipmentMedium, _masterdataContext, companyId, CommonHelper.GetVersandmittelId, cancellationToken);
            var shipmentMethodId = await CommonHelper.GetId(request.ShipmentMethod, _masterdataContext, companyId, CommonHelper.GetVersandartId, cancellationToken);
            var paymentMethodId = await CommonHelper.GetId(request.PaymentMethod, _masterdataContext, companyId, CommonHelper.GetZahlungsartId, cancellationToken);
            var vatId = await CommonHelper.GetId(request.Vat, _masterdataContext, companyId, CommonHelper.GetMwStKodeId, cancellationToken);
            var vatDeliveryCostsId = await CommonHelper.GetId(request.VatDeliveryCosts, _masterdataContext, companyId, CommonHelper.GetMwStKodeId, cancellationToken);
            var vatPackagingCostsId = await CommonHelper.GetId(request.VatPackagingCosts, _masterdataContext, companyId, CommonHelper.GetMwStKodeId, cancellationToken);
            // The transport reason is resolved in the same id-or-code way, but the code lookup
            // runs on _context rather than the master-data context.
            var transportReasonId = request.TransportReason?.Id;
            if (string.IsNullOrWhiteSpace(transportReasonId) && !string.IsNullOrWhiteSpace(request.TransportReason?.Code))
            {
                transportReasonId = await CommonHelper.GetVKTransportgrundKodeId(_context, companyId, request.TransportReason.Code, cancellationToken);
            }

            // Every failure from here on, including guard failures inside the lines, is rethrown
            // by the catch below as InvalidOperationException.
            try
            {
                // Create offer
                string offerId;
                if (!string.IsNullOrWhiteSpace(request.CustomerId))
                {
                    // With a customer, the package variant taking shipping address and invoice
                    // carrier is used. Item1 is the new offer id, Item5 an error and Item6 a
                    // warning.
                    var resultCreateOffer = await _packAngebot.CreateangebotmitrechntraegerAsync(_context, companyId, register.ID, year, documentDate, request.Subject, request.CustomerId, shippingAddressId, invoiceCarrierId, "", "");
                    if (!string.IsNullOrWhiteSpace(resultCreateOffer.Item5))
                    {
                        throw new InvalidOperationException(resultCreateOffer.Item5);
                    }
                    if (!string.IsNullOrWhiteSpace(resultCreateOffer.Item6))
                    {
                        // This replaces the empty start value. Line warnings are appended to it
                        // later.
                        response.Warning = resultCreateOffer.Item6;
                    }
                    offerId = resultCreateOffer.Item1;
                }
                else
                {
                    // Without a customer, the correspondence address variant is used, and its
                    // Item2 carries the error.
                    var resultCreateOffer = await _packAngebot.Createangebot2Async(_context, companyId, register.ID, year, documentDate, correspondenceAddressId, "");
                    if (!string.IsNullOrWhiteSpace(resultCreateOffer.Item2))
                    {
                        throw new InvalidOperationException(resultCreateOffer.Item2);
                    }
                    offerId = resultCreateOffer.Item1;
                }

                // The new offer is read back through _context, so the changes below are tracked
                // and saved by that context.
                var offerDb = await _context.Angebote.FirstOrDefaultAsync(q => q.ID == offerId, cancellationToken);
                if (offerDb == null)
                {
                    throw new InvalidOperationException("Offer not created!");
                }

                // Header values such as currency, agents and VAT live on the linked document row,
                // not on the offer.
                var documentDb = await _context.Dokumente.FirstOrDefaultAsync(q => q.ID == offerDb.DokID, cancellationToken);
                if (documentDb == null)
                {
                    throw new InvalidOperationException("Document not created!");
                }

                // Offer values
                if (request.DocumentNumber != null)
                {
                    // Only null leaves the value from creation; an empty string is still written.
                    offerDb.KunAnfrageNummer = request.DocumentNumber;
                }

                // DateTime.MinValue counts as not given, the same as null.
                if (request.CustomerRequestDate != null && request.CustomerRequestDate > DateTime.MinValue)
                {
                    offerDb.KunAnfrageDatum = request.CustomerRequestDate;
                }

                if (request.Subject != null)
                {
                    offerDb.Betreff = request.Subject;
                }

                // Each date sets its ISO week fields together with the date.
                if (request.DeliveryDate != null && request.DeliveryDate > DateTime.MinValue)
                {
                    offerDb.TerminDatum = request.DeliveryDate.Value;
                    // The week year is the calendar year of the date itself, while the week number
                    // comes from the ISO helper.
                    offerDb.TerminKWJahr = request.DeliveryDate.Value.Year;
                    offerDb.TerminKW = DateHelper.GetIso8601WeekOfYear(request.DeliveryDate.Value);
                }

                if (request.DesiredDate != null && request.DesiredDate > DateTime.MinValue)
                {
                    offerDb.WunschTerminDatum = request.DesiredDate.Value;
                    offerDb.WunschTerminKWJahr = request.DesiredDate.Value.Year;
                    offerDb.WunschTerminKW = DateHelper.GetIso8601WeekOfYear(request.DesiredDate.Value);
                }

                // Document values
                if (request.Comment != null)
                {
                    documentDb.Bemerkung = request.Comment;
                }

                // Each resolved id is written only when it is not blank, so an omitted or
                // unresolved reference keeps the document's value from creation.
                if (!string.IsNullOrWhiteSpace(currencyId))
                {
                    documentDb.WaehrID = currencyId;
                }

                if (!string.IsNullOrWhiteSpace(depositId))
                {
                    documentDb.DepotID = depositId;
                }

                if (!string.IsNullOrWhiteSpace(deliveryConditionId))
                {
                    documentDb.LiefBedID = deliveryConditionId;
                }

                if (request.DeliveryConditionAmount != null)
                {
                    // Amounts are written even when they are zero; only null skips them.
                    documentDb.LiefBedWertOW = request.DeliveryConditionAmount.Value;
                }

                if (request.InvoiceAbsoluteDiscountAmount != null)
                {
                    documentDb.RechnungsRabattAbsOW = request.InvoiceAbsoluteDiscountAmount.Value;
                }

                if (!string.IsNullOrWhiteSpace(agentId))
                {
                    documentDb.VertrID = agentId;
                }

                if (!string.IsNullOrWhiteSpace(agent2Id))
                {
                    documentDb.VertrID2 = agent2Id;
                }

                if (!string.IsNullOrWhiteSpace(shipmentMediumId))
                {
                    documentDb.VersMittelID = shipmentMediumId;
                }

                if (!string.IsNullOrWhiteSpace(shipmentMethodId))
                {
                    documentDb.VersArtID = shipmentMethodId;
                }

                if (!string.IsNullOrWhiteSpace(paymentMethodId))
                {
                    documentDb.ZArtID = paymentMethodId;
                }

                if (!string.IsNullOrWhiteSpace(vatId))
                {
                    documentDb.MwStID = vatId;
                }

                if (!string.IsNullOrWhiteSpace(vatDeliveryCostsId))
                {
                    documentDb.LieferSpesenMwStID = vatDeliveryCostsId;
                }

                if (!string.IsNullOrWhiteSpace(vatPackagingCostsId))
                {
                    documentDb.VerpackSpesenMwStID = vatPackagingCostsId;
                }

                if (!string.IsNullOrWhiteSpace(transportReasonId))
                {
                    documentDb.VKTransportID = transportReasonId;
                }

                if (!string.IsNullOrWhiteSpace(request.Cig))
                {
                    documentDb.CIG = request.Cig;
                }

                if (!string.IsNullOrWhiteSpace(request.Cup))
                {
                    documentDb.CUP = request.Cup;
                }

                // Header and document values are saved before any line is added, so they are
                // stored ahead of the line creation below.
                await _context.SaveChangesAsync(cancellationToken);

                // Lines are added in the order of their position.
                var betragskontrolle = new List<BewegungBetragskontrolle>();
                if (request.Movements?.Count > 0)
                {
                    // OrderBy is stable, so lines with the same Position keep their request order.
                    foreach (var movement in request.Movements.OrderBy(q => q.Position))
                    {
                        var warning = await AddOfferMovement(movement, companyId, userId, offerDb.ID, betragskontrolle, cancellationToken);
                        if (!string.IsNullOrWhiteSpace(warning))
                        {
                            // Warnings "A" and then "B" give "A", a line break, then "B".
                            response.Warning = string.IsNullOrWhiteSpace(response.Warning) ? warning : response.Warning + Environment.NewLine + warning;
                        }
                    }
                }

                // Endpreis Berechnung
                await _context.SaveChangesAsync(cancellationToken);
                // The save before this call makes all new lines and their values part of the
                // stored state that the calculation works on.
                await _packBerechnungen.BerechnungwithoutcommitAsync(_context, companyId, documentDb.ID);

                // Lines sent with an amount keep that amount as their total price; the document
                // is calculated again afterwards.
                if (betragskontrolle.Count > 0)
                {
                    foreach (var kontrolle in betragskontrolle)
                    {
                        // A line that cannot be found again is skipped without error.
                        var offerMovementDb = await _context.AngeboteBewegungen.FirstOrDefaultAsync(q => q.ID == kontrolle.Id, cancellationToken);
                        if (offerMovementDb == null)
                        {
                            continue;
                        }

                        // The calculated total is compared on the same basis as the amount: gross
                        // when the line price is entered including VAT, otherwise net. For
                        // example, an amount of 100 net against a calculated 98.5 net makes 100
                        // the line's total price, while a calculated 100 changes nothing.
                        var amount = kontrolle.PriceIncludingVat ? offerMovementDb.GesamtPreisInklOW : offerMovementDb.GesamtPreisOW;
                        if (amount != kontrolle.Amount)
                        {
                            offerMovementDb.PreisIstGesamtpreis = true;
                            offerMovementDb.PreisEingabeInkl = kontrolle.PriceIncludingVat;
                            if (kontrolle.PriceIncludingVat)
                            {
                                offerMovementDb.PreisInklOW = kontrolle.Amount;
                            }
                            else
                            {
                                offerMovementDb.PreisOW = kontrolle.Amount;
                            }
                            // -1 marks the price as manual, the same as for an explicit line price
                            // in AddOfferMovement.
                            offerMovementDb.HerkunftPreis = -1;
                        }
                    }

                    await _context.SaveChangesAsync(cancellationToken);
                    // The changed lines are saved first, so this second calculation works from the
                    // fixed totals.
                    await _packBerechnungen.BerechnungwithoutcommitAsync(_context, companyId, documentDb.ID);
                }

                // zakdaten anlegen
                if (request.Additionalfields?.Count > 0)
                {
                    foreach (var additionalfield in request.Additionalfields)
                    {
                        // The stored code is trimmed and upper-cased, but the request code is only
                        // upper-cased. A code with no matching definition is skipped without
                        // error.
                        var zusatzDefinitionDb = await _masterdataContext.ZusatzFelderDef.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == additionalfield.DefinitionCode.ToUpper()).Select(q => new
                        {
                            q.ID
                        }).FirstOrDefaultAsync(cancellationToken);

                        if (zusatzDefinitionDb != null)
                        {
                            // Header fields attach to the document id. The trailing true is passed
                            // only here; line fields use the helper's default.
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

                // Additional fields and line tips were added to the master-data context, so they
                // are stored only by this save, after all _context work.
                await _masterdataContext.SaveChangesAsync(cancellationToken);

                response.OfferId = offerDb.ID;
                response.DocumentId = offerDb.DokID;
                // For example, register code "OF ", year code "ABCDEF" and number 17 give "OF -
                // ABCD - 17". A year code shorter than four characters is used whole.
                response.OfferNumber = $"{register.Kode?.Trim()} - {(year.Length >= 4 ? year.Substring(0, 4) : year)} - {offerDb.Nummer}";

                return response;
            }
            catch (Exception ex)
            {
                // The original exception survives only as text in the new message, as its message
                // followed by its inner exception.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Adds one line through the offer package and sets the values the request gives on it:
        /// description, price and discounts, deposit, VAT code, note, tip, option fields, part
        /// lines and additional fields. Returns the package warning, if any.
        /// </summary>
        private async Task<string> AddOfferMovement(OfferMovement movement, string companyId, string userId, string offerId, List<BewegungBetragskontrolle> betragskontrolle, CancellationToken cancellationToken)
        {
            // An article given by code must resolve. A line without any article reference passes
            // an empty id to the package.
            var articleId = await CommonHelper.GetId(movement.Article, _masterdataContext, companyId, CommonHelper.GetArticleId, cancellationToken);
            if (movement.Article != null && !string.IsNullOrWhiteSpace(movement.Article.Code))
            {
                Guard.Against.NullOrWhiteSpace(articleId, "Article", $"Article not found with code: {movement.Article.Code}");
            }

            // ExplodePartList true is sent as 1, and false or null as 0. The package returns the
            // line id, an error and a warning.
            var (offerMovementId, error, warning) = await _packAngebot.Addangbewegung1Async(_context, companyId, offerId, articleId ?? "", "", movement.Quantity, "", "", 0, movement.ExplodePartList == true ? 1 : 0);
            if (!string.IsNullOrWhiteSpace(error))
            {
                throw new InvalidOperationException(error);
            }

            var offerMovementDb = await _context.AngeboteBewegungen.FirstOrDefaultAsync(q => q.ID == offerMovementId, cancellationToken);
            if (offerMovementDb == null)
            {
                throw new InvalidOperationException("Offer movement not created!");
            }

            // A Position of 0 or less keeps the position the package assigned.
            if (movement.Position > 0)
            {
                offerMovementDb.Position = movement.Position;
            }

            if (!string.IsNullOrWhiteSpace(movement.Description))
            {
                // The same text fills both the line text and its HTML-free copy.
                offerMovementDb.ZeilenText = movement.Description;
                offerMovementDb.ZeilenTextNoHTML = movement.Description;
            }

            if (movement.PriceIncludingVat != null)
            {
                // The flag is set before the price because the price branch reads it to choose the
                // gross or net field.
                offerMovementDb.PreisEingabeInkl = movement.PriceIncludingVat.Value;
            }

            // An explicit price is a manual price (origin -1), entered including or excluding VAT.
            if (movement.Price != null)
            {
                // If the request omits PriceIncludingVat, the flag as created by the package
                // decides which field gets the price.
                if (offerMovementDb.PreisEingabeInkl)
                {
                    offerMovementDb.PreisInklOW = movement.Price.Value;
                }
                else
                {
                    offerMovementDb.PreisOW = movement.Price.Value;
                }
                offerMovementDb.HerkunftPreis = -1;
            }

            if (movement.Discount1 != null)
            {
                // Discounts arrive in the request's own type and are cast to double for the line
                // fields.
                offerMovementDb.ZeilenRabatt1 = (double)movement.Discount1.Value;
            }

            if (movement.Discount2 != null)
            {
                offerMovementDb.ZeilenRabatt2 = (double)movement.Discount2.Value;
            }

            // The line deposit and VAT code are optional, like their header counterparts, and are
            // written only when they resolve.
            var depositId = await CommonHelper.GetId(movement.Deposit, _masterdataContext, companyId, CommonHelper.GetDepotId, cancellationToken);
            if (!string.IsNullOrWhiteSpace(depositId))
            {
                offerMovementDb.DepotID = depositId;
            }

            var vatId = await CommonHelper.GetId(movement.Vat, _masterdataContext, companyId, CommonHelper.GetMwStKodeId, cancellationToken);
            if (!string.IsNullOrWhiteSpace(vatId))
            {
                offerMovementDb.MwStID = vatId;
            }

            if (!string.IsNullOrWhiteSpace(movement.Note))
            {
                offerMovementDb.Bemerkung = movement.Note;
            }

            if (movement.OptionFields != null)
            {
                foreach (var optionfield in movement.OptionFields)
                {
                    SetOptionfield(offerMovementDb, optionfield);
                }
            }

            if (movement.Amount != null)
            {
                // The recorded flag is the one in force after the changes above, so the later
                // check compares against the matching gross or net total.
                betragskontrolle.Add(new BewegungBetragskontrolle
                {
                    Id = offerMovementDb.ID,
                    PriceIncludingVat = offerMovementDb.PreisEingabeInkl,
                    Amount = movement.Amount.Value
                });
            }

            // The tip is kept as a note (Hinweis) on the line, which the offer query reads back.
            if (!string.IsNullOrWhiteSpace(movement.Tip))
            {
                // This is added to the master-data context, so it is stored only by the final save
                // in Handle.
                _masterdataContext.Hinweise.Add(new HinweiseDb
                {
                    FirmaID = companyId,
                    AngBewID = offerMovementDb.ID,
                    Text = movement.Tip,
                    Angebot = true
                });
            }

            // Part lines
            if (movement.PartMovements?.Count > 0)
            {
                foreach (var partMovement in movement.PartMovements)
                {
                    // Unlike the line article, a part article is required. A part line without a
                    // resolvable article fails the whole request.
                    var partArticleId = await CommonHelper.GetId(partMovement.Article, _masterdataContext, companyId, CommonHelper.GetArticleId, cancellationToken);
                    Guard.Against.NullOrWhiteSpace(partArticleId, "Article", $"Article not found with code: {partMovement.Article?.Code}");

                    // A missing price or discount is sent as 0. The id of the new part line is
                    // discarded.
                    var (_, partError, partWarning) = await _packAngebot.CreateangstuAsync(_context, companyId, offerMovementDb.ID, partArticleId, "", partMovement.Quantity, 0,
                        partMovement.Price ?? 0, partMovement.Discount1 ?? 0, partMovement.Discount2 ?? 0, 0, 0, 0, userId, "", "");
                    if (!string.IsNullOrWhiteSpace(partError))
                    {
                        throw new InvalidOperationException(partError);
                    }
                    if (!string.IsNullOrWhiteSpace(partWarning))
                    {
                        // Part warnings are appended with line breaks to the line's own warning,
                        // which Handle then appends to the response.
                        warning = string.IsNullOrWhiteSpace(warning) ? partWarning : warning + Environment.NewLine + partWarning;
                    }
                }
            }

            // Additional fields of the line
            if (movement.Additionalfields?.Count > 0)
            {
                foreach (var additionalfield in movement.Additionalfields)
                {
                    // This uses the same code matching as header fields, and an unknown definition
                    // code is skipped.
                    var zusatzDefinitionDb = await _masterdataContext.ZusatzFelderDef.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == additionalfield.DefinitionCode.ToUpper()).Select(q => new
                    {
                        q.ID
                    }).FirstOrDefaultAsync(cancellationToken);

                    if (zusatzDefinitionDb != null)
                    {
                        // Line fields attach to the line id, and no trailing flag is passed,
                        // unlike for header fields.
                        await AdditionalfieldHelper.SetAdditionalfield(_masterdataContext, "", offerMovementDb.ID, zusatzDefinitionDb.ID, additionalfield.Value, cancellationToken);
                    }
                }
            }

            // Returns the line warning joined with any part warnings, or the package's warning as
            // returned when there is none.
            return warning;
        }
    }
}
