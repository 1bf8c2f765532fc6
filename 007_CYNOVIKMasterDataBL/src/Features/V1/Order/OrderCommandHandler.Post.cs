/*
 * Creates a sales order from an OrderPostCommand in two phases. First it checks the caller's
 * company, user and language, the document date, the customer, the register and the fiscal year.
 * It then turns each optional reference given only by Code into an Id through a lookup within the
 * company, and stops with a guard exception on anything not found. Inside a try block it asks
 * _packAuftraege1 to create the order, reloads the order and its document from _salesContext,
 * copies the request's optional values onto them, adds the movements, saves, runs the totals
 * calculation through _packAuftraege, stores additional fields through _masterDataContext and
 * saves that context. The response carries the new order and document ids, the order number read
 * from a view, and any warning the creation call returned.
 */
using JalraRo.Common;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Extensions.Configuration;
using Serilog;

namespace CYNOVIK.MasterData.BL.Features.V1.Order;

public partial class OrderCommandHandler : IRequestHandler<OrderPostCommand, OrderResponse>, IRequestHandler<OrderPatchCommand, OrderResponse>, IRequestHandler<OrderDeleteCommand, bool>
{
    /// <summary>Save a new order.</summary>
    public async Task<OrderResponse> Handle(OrderPostCommand request, CancellationToken cancellationToken)
    {
        // Company, user and language come from the current request service, not from the command,
        // and every lookup below is filtered by this companyId.
        var companyId = _currentRequestService.GetCompanyID();
        var userId = _currentRequestService.GetUserID();
        var language = _currentRequestService.GetUserLanguage();
        // String Checking
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId);
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(userId);
        Ardalis.GuardClauses.Guard.Against.Null(language);

        // OrderId, DocumentId and Warning start as empty strings and are only filled once creation
        // succeeds; OrderNumber is not set here.
        var viewOrderResponse = new OrderResponse
        {
            OrderId = "",
            DocumentId = "",
            Warning = ""
        };

        // Data checking
        Ardalis.GuardClauses.Guard.Against.Null(request.Register);
        // A register can be named by Id or by Code, and at least one must be non-blank; otherwise
        // the request is rejected before the first database query.
        if (string.IsNullOrWhiteSpace(request.Register.Id) && string.IsNullOrWhiteSpace(request.Register.Code))
        {
            throw new InvalidOperationException("Register Id or Code must be set");
        }
        // The document date must lie between 100 days before today and tomorrow at midnight, both
        // ends included. A date 100 days back passes and one 101 days back fails. Because the
        // bounds come from DateTime.Today, any time after midnight tomorrow is also out of range.
        Ardalis.GuardClauses.Guard.Against.OutOfRange(request.DocumentDate, nameof(request.DocumentDate), DateTime.Today.AddDays(-100), DateTime.Today.AddDays(1), "Document date is not valid");

        // CustomerId is the one reference that must always be present; the others below are
        // optional.
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.CustomerId, nameof(request.CustomerId));
        // Only ID, Nummer and AdrID are projected. AdrID is needed later to recognise the
        // customer's own address and to check the contact.
        var dataCustomer = await _masterDataContext.Kunden
            .Where(q => q.ID == request.CustomerId)
            .Select(q => new { q.ID, q.Nummer, q.AdrID })
            .FirstOrDefaultAsync(cancellationToken);
        Ardalis.GuardClauses.Guard.Against.Null(dataCustomer, "Customer", string.Concat("Customer not found with id:", request.CustomerId));
        // Finds this company's Jahre row with Typ 1 whose DatumBeginn to DatumEnde span contains
        // the date part of the document date, and takes its Kode as the year passed to order
        // creation. With no matching row, the guard that follows stops the request.
        var year = await _masterDataContext.Jahre
            .Where(q => q.FirmaID == companyId
                        && q.Typ == 1
                        && q.DatumBeginn <= request.DocumentDate.Date
                        && q.DatumEnde >= request.DocumentDate.Date)
            .Select(q => q.Kode!)
            .FirstOrDefaultAsync(cancellationToken);
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(year, "Year");

        // Get id for register, if Register code then get id otherwise use register id.
        var dataRegister = await RadixHelper.GetRegister(_masterDataContext, 303, !string.IsNullOrWhiteSpace(request.Register.Id) ? [request.Register.Id] : null, !string.IsNullOrWhiteSpace(request.Register.Code) ? [request.Register.Code] : null, _currentRequestService, cancellationToken);
        // The register lookup above gets the Id as a one-element list and the Code as a
        // one-element list, each only when that value is non-blank, together with 303 as given. A
        // null result stops the request.
        Ardalis.GuardClauses.Guard.Against.Null(dataRegister, "Register", "Register not found");
        // Because && binds tighter than ||, the default applies when DocumentState is null or when
        // both its Id and Code are blank. In that case the register's DokZustandID becomes the
        // state Id, and the state resolution further down passes it on unchanged.
        if (request.DocumentState == null || string.IsNullOrWhiteSpace(request.DocumentState.Id) && string.IsNullOrWhiteSpace(request.DocumentState.Code))
        {
            request.DocumentState = new IdCode() { Id = dataRegister.DokZustandID };
        }

        // The invoice customer is optional. When it is given it must exist in Kunden, but only its
        // existence is checked; the request value itself is what goes to order creation.
        if (!string.IsNullOrWhiteSpace(request.InvoiceCustomerId))
        {
            var kundeRechnungstrgerID = await _masterDataContext.Kunden
                .Where(q => q.ID == request.InvoiceCustomerId)
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(kundeRechnungstrgerID, "Customer-Invoicecarrier", string.Concat("Customer-Invoicecarrier not found with id:", request.InvoiceCustomerId));
        }

        // Collects the address ids a contact may belong to: the customer's main address, plus the
        // extra address when a separate shipping address is chosen.
        var adrIdsForContact = new List<string> { dataCustomer.AdrID };
        if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
        {
            // A shipping address equal to the customer's own AdrID is cleared to an empty string.
            // Order creation then receives no separate shipping address, and contacts are checked
            // against the main address only.
            if (request.ShippingAddressId == dataCustomer.AdrID)
            {
                request.ShippingAddressId = string.Empty;
            }
            else
            {
                // Any other shipping address must be a KundenZusatzAdressen row of this same
                // customer, matched on KunID. An address belonging to another customer fails the
                // guard.
                var shippingAddress = await _masterDataContext.KundenZusatzAdressen
                    .Where(q => q.ID == request.ShippingAddressId && q.KunID == request.CustomerId)
                    .Select(q => new { q.ID, q.AdrID })
                    .FirstOrDefaultAsync(cancellationToken);
                Ardalis.GuardClauses.Guard.Against.Null(shippingAddress, "Shipping address", string.Concat("Shippingaddress not found with id:", request.ShippingAddressId));
                adrIdsForContact.Add(shippingAddress.AdrID);
            }
        }
        if (!string.IsNullOrWhiteSpace(request.ContactId))
        {
            // The contact must sit on one of the collected addresses. A contact on an unrelated
            // address is rejected even though its id exists.
            var kontaktId = await _masterDataContext.Kontakte
                .Where(q => q.ID == request.ContactId && adrIdsForContact.Contains(q.AdrID))
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(kontaktId, "Contact", string.Concat("Contact not found with id:", request.ContactId));
        }
        // Each reference from here on follows the same rule. A non-blank Id wins and is passed on
        // unchanged. Only when the Id is blank and a Code is given is the Code uppercased and
        // matched against the trimmed stored Kode within the company. If neither is set, the
        // variable stays null or blank and the matching document field is left as created.
        var employeeId = request.Employee?.Id;
        if (string.IsNullOrWhiteSpace(employeeId) && !string.IsNullOrWhiteSpace(request.Employee?.Code))
        {
            employeeId = await _masterDataContext.Mitarbeiter
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.Employee.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(employeeId, "Employee", $"Employee not found with code: {request.Employee}");
        }
        // Shipping method, shipping means and payment type use this pattern; their resolved ids
        // later go into VersArtID, VersMittelID and ZArtID on the document.
        var shippingMethodId = request.ShipmentMethod?.Id;
        if (string.IsNullOrWhiteSpace(shippingMethodId) && !string.IsNullOrWhiteSpace(request.ShipmentMethod?.Code))
        {
            shippingMethodId = await _masterDataContext.Versandarten
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.ShipmentMethod.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(shippingMethodId, "Shippingmethod", string.Concat("Shippingmethod not found with code: ", request.ShipmentMethod.Code));
        }

        var shippingMeansId = request.ShipmentMedium?.Id;
        if (string.IsNullOrWhiteSpace(shippingMeansId) && !string.IsNullOrWhiteSpace(request.ShipmentMedium?.Code))
        {
            shippingMeansId = await _masterDataContext.Versandmittel
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.ShipmentMedium.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(shippingMeansId, "Shippingmeans", string.Concat("Shippingmeans not found with code: ", request.ShipmentMedium.Code));
        }

        var paymenttypeId = request.PaymentType?.Id;
        if (string.IsNullOrWhiteSpace(paymenttypeId) && !string.IsNullOrWhiteSpace(request.PaymentType?.Code))
        {
            paymenttypeId = await _masterDataContext.Zahlungsarten
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.PaymentType.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(paymenttypeId, "Paymenttype", string.Concat("Paymenttype not found with code: ", request.PaymentType.Code));
        }
        var transportreasonId = request.TransportReason?.Id;
        if (string.IsNullOrWhiteSpace(transportreasonId) && !string.IsNullOrWhiteSpace(request.TransportReason?.Code))
        {
            // Unlike the neighbouring lookups, transport reasons are read from _salesContext and
            // matched by comparing the uppercased code with the VKTransportgruende ID column.
            transportreasonId = await _salesContext.VKTransportgruende
                .Where(q => q.FirmaID == companyId && q.ID == request.TransportReason.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(transportreasonId, "Transport reason", string.Concat("Transport reason not found with code: ", request.TransportReason.Code));
        }

        var currencyId = request.Currency?.Id;
        if (string.IsNullOrWhiteSpace(currencyId) && !string.IsNullOrWhiteSpace(request.Currency?.Code))
        {
            // Currency codes are resolved through CommonHelper.GetWaehrungId with the uppercased
            // code, and a blank result stops the request.
            currencyId = await CommonHelper.GetWaehrungId(_masterDataContext, companyId, request.Currency.Code.ToUpper(), cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(currencyId, "Currency", string.Concat("Currency not found with code: ", request.Currency.Code));
        }

        // documentStateId may already hold the register's default state set above. The code lookup
        // runs only when the request gave a Code without an Id.
        var documentStateId = request.DocumentState?.Id;
        if (string.IsNullOrWhiteSpace(documentStateId) && !string.IsNullOrWhiteSpace(request.DocumentState?.Code))
        {
            documentStateId = await CommonHelper.GetDokumenteZustaendeId(_salesContext, companyId, request.DocumentState.Code.ToUpper(), cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(documentStateId, "DocumentState", string.Concat("Document state not found with code: ", request.DocumentState.Code));
        }
        var depositId = request.Deposit?.Id;
        if (string.IsNullOrWhiteSpace(depositId) && !string.IsNullOrWhiteSpace(request.Deposit?.Code))
        {
            depositId = await _masterDataContext.Depots
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.Deposit.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(depositId, "Deposit", string.Concat("Deposit not found with code: ", request.Deposit.Code));
        }
        var agentId = request.Agent?.Id;
        if (string.IsNullOrWhiteSpace(agentId) && !string.IsNullOrWhiteSpace(request.Agent?.Code))
        {
            agentId = await _masterDataContext.Vertreter
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.Agent.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(agentId, "Agent", string.Concat("Agent not found with code: ", request.Agent.Code));
        }
        var agent2Id = request.Agent2?.Id;
        if (string.IsNullOrWhiteSpace(agent2Id) && !string.IsNullOrWhiteSpace(request.Agent2?.Code))
        {
            // The second agent uses the same Vertreter lookup as the first, so both can name any
            // agent of the company.
            agent2Id = await _masterDataContext.Vertreter
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.Agent2.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(agent2Id, "Agent", string.Concat("Agent not found with code: ", request.Agent2.Code));
        }
        var freighterId = request.Freighter?.Id;
        if (string.IsNullOrWhiteSpace(freighterId) && !string.IsNullOrWhiteSpace(request.Freighter?.Code))
        {
            freighterId = await _masterDataContext.Fraechter
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.Freighter.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(freighterId, "Freighter", string.Concat("Freighter not found with code: ", request.Freighter.Code));
        }
        var projectId = request.Project?.Id;
        if (string.IsNullOrWhiteSpace(projectId) && !string.IsNullOrWhiteSpace(request.Project?.Code))
        {
            // Projects come from the ViewProjekte view: the filter is on Firmaid, the match is on
            // the trimmed Prjkey, and the result is Prjid.
            projectId = await _viewsContext.ViewProjekte
                .Where(q => q.Firmaid == companyId && q.Prjkey!.Trim() == request.Project.Code.ToUpper())
                .Select(q => q.Prjid)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(projectId, "Project", string.Concat("Project not found with code: ", request.Project.Code));
        }
        var documentGroupId = request.DocumentGroup?.Id;
        if (string.IsNullOrWhiteSpace(documentGroupId) && !string.IsNullOrWhiteSpace(request.DocumentGroup?.Code))
        {
            documentGroupId = await _salesContext.DokumenteGruppen
               .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.DocumentGroup.Code.ToUpper())
               .Select(q => q.ID)
               .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(documentGroupId, "documentGroup", string.Concat("DocumentGroup not found with code: ", request.DocumentGroup.Code));
        }
        var priceKeyId = request.PriceKey?.Id;
        if (string.IsNullOrWhiteSpace(priceKeyId) && !string.IsNullOrWhiteSpace(request.PriceKey?.Code))
        {
            priceKeyId = await _masterDataContext.PreisSchluessel
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.PriceKey.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(priceKeyId, "priceKey", string.Concat("PriceKey not found with code: ", request.PriceKey.Code));
        }
        var deliveryConditionId = request.DeliveryCondition?.Id;
        if (string.IsNullOrWhiteSpace(deliveryConditionId) && !string.IsNullOrWhiteSpace(request.DeliveryCondition?.Code))
        {
            deliveryConditionId = await _masterDataContext.Lieferbedingungen
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.DeliveryCondition.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(deliveryConditionId, "Delivery condition", string.Concat("Delivery condition not found with code: ", request.DeliveryCondition.Code));
        }
        var deliveryConditionId2 = request.DeliveryCondition2?.Id;
        if (string.IsNullOrWhiteSpace(deliveryConditionId2) && !string.IsNullOrWhiteSpace(request.DeliveryCondition2?.Code))
        {
            // The second delivery condition is looked up in the same Lieferbedingungen rows as the
            // first.
            deliveryConditionId2 = await _masterDataContext.Lieferbedingungen
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == request.DeliveryCondition2.Code.ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(deliveryConditionId2, "Delivery condition", string.Concat("Delivery condition not found with code: ", request.DeliveryCondition2.Code));
        }

        // Everything from order creation onward runs inside this try, so any failure here is
        // rethrown as an InvalidOperationException. Guard failures above happen before the try and
        // keep their own exception types.
        try
        {
            // Process
            // Create order
            var resultCreateOrder = await _packAuftraege1.Createauftrag2Async(_salesContext, companyId, dataRegister.ID, year,
                 0, request.DocumentDate, request.CustomerId, request.InvoiceCustomerId,
                 request.ShippingAddressId, transportreasonId, currencyId, "", "", 1);
            // The creation call returns a tuple, of which Item1 (the new order id), Item5 and
            // Item6 are used here. A non-blank Item5 is an error message that aborts the request
            // before any further change is made here.
            if (!string.IsNullOrWhiteSpace(resultCreateOrder.Item5))
            {
                throw new InvalidOperationException(resultCreateOrder.Item5);
            }

            // A non-blank Item6 is a warning. It is passed back in the response while processing
            // continues.
            if (!string.IsNullOrWhiteSpace(resultCreateOrder.Item6))
            {
                viewOrderResponse.Warning = resultCreateOrder.Item6;
            }

            // The created order is reloaded through _salesContext so the changes below are tracked
            // and written by the sales SaveChangesAsync. A missing row is treated as a failed
            // creation.
            var orderDb = await _salesContext.Auftraege.Where(q => q.ID == resultCreateOrder.Item1).FirstOrDefaultAsync(cancellationToken);
            if (orderDb == null)
            {
                throw new InvalidOperationException("Order not created!");
            }
            orderDb.KunAuftragNummer = request.CustomerOrderNumber;
            // An unset customer order date, such as the DateTime.MinValue default, falls back to
            // the document date, so KunAuftragDatum is filled in both branches.
            if (request.CustomerOrderDate > DateTime.MinValue)
            {
                orderDb.KunAuftragDatum = request.CustomerOrderDate;
            }
            else
            {
                orderDb.KunAuftragDatum = request.DocumentDate;
            }
            // For each optional date, the date, its calendar year from DateTime.Year and its ISO
            // 8601 week number from DateHelper are stored together. The year field is the calendar
            // year, not an ISO week-year.
            if (request.DeliveryDate.ImHasValue())
            {
                orderDb.TerminDatum = request.DeliveryDate!.Value;
                orderDb.TerminKWJahr = request.DeliveryDate.Value.Year;
                orderDb.TerminKW = DateHelper.GetIso8601WeekOfYear(request.DeliveryDate.Value);
            }
            if (request.DesiredDate.ImHasValue())
            {
                orderDb.WunschTerminDatum = request.DesiredDate!.Value;
                orderDb.WunschTerminKWJahr = request.DesiredDate.Value.Year;
                orderDb.WunschTerminKW = DateHelper.GetIso8601WeekOfYear(request.DesiredDate.Value);
            }
            if (request.ConfirmationDate.ImHasValue())
            {
                orderDb.BestaetigtTerminDatum = request.ConfirmationDate!.Value;
                orderDb.BestaetigtTerminKWJahr = request.ConfirmationDate.Value.Year;
                orderDb.BestaetigtTerminKW = DateHelper.GetIso8601WeekOfYear(request.ConfirmationDate.Value);
            }
            // Subject overrides Betreff only when it has non-whitespace text; an empty string does
            // not clear it.
            if (!string.IsNullOrWhiteSpace(request.Subject))
            {
                orderDb.Betreff = request.Subject;
            }
            // Nullable request values are copied only when present, so leaving one out keeps
            // whatever order creation stored.
            if (request.PartialDeliveryAllowed != null)
            {
                orderDb.TeillieferungErlaubt = request.PartialDeliveryAllowed.Value;
            }

            // Change values
            var documentDb = await _salesContext.Dokumente.Where(q => q.ID == orderDb.DokID).FirstOrDefaultAsync(cancellationToken);
            // The document is found through the order's DokID. Header values such as contact,
            // codes, units, amounts and the resolved reference ids live on this row rather than on
            // the order.
            if (documentDb == null)
            {
                throw new InvalidOperationException("Document not created!");
            }
            // The contact id was already checked against the customer's addresses before the try.
            if (!string.IsNullOrWhiteSpace(request.ContactId))
            {
                documentDb.KontaktID = request.ContactId;
            }
            if (!string.IsNullOrWhiteSpace(request.Comment))
            {
                documentDb.Bemerkung = request.Comment;
            }
            if (!string.IsNullOrWhiteSpace(request.Cig))
            {
                documentDb.CIG = request.Cig;
            }
            if (!string.IsNullOrWhiteSpace(request.Cup))
            {
                documentDb.CUP = request.Cup;
            }
            if (!string.IsNullOrWhiteSpace(request.Rup))
            {
                documentDb.RUP = request.Rup;
            }
            if (!string.IsNullOrWhiteSpace(request.Dec))
            {
                documentDb.DEC = request.Dec;
            }
            if (request.AbsoluteInvoiceDiscount != null)
            {
                documentDb.RechnungsRabattAbsOW = request.AbsoluteInvoiceDiscount.Value;
            }
            if (request.IncludingVat != null)
            {
                documentDb.PreisEingabeInkl = request.IncludingVat ?? true;
            }
            if (!string.IsNullOrWhiteSpace(shippingMethodId))
            {
                documentDb.VersArtID = shippingMethodId;
            }
            if (!string.IsNullOrWhiteSpace(shippingMeansId))
            {
                documentDb.VersMittelID = shippingMeansId;
            }
            if (!string.IsNullOrWhiteSpace(paymenttypeId))
            {
                documentDb.ZArtID = paymenttypeId;
            }

            if (!string.IsNullOrWhiteSpace(agentId))
            {
                documentDb.VertrID = agentId;
            }
            if (!string.IsNullOrWhiteSpace(agent2Id))
            {
                documentDb.VertrID2 = agent2Id;
            }

            if (!string.IsNullOrWhiteSpace(depositId))
            {
                documentDb.DepotID = depositId;
            }

            if (!string.IsNullOrWhiteSpace(freighterId))
            {
                documentDb.FraID1 = freighterId;
            }
            // The language is uppercased and right-padded to three characters, so "de" becomes "DE
            // ". A value longer than three characters keeps its full length, because PadRight
            // never truncates.
            if (!string.IsNullOrWhiteSpace(request.Language))
            {
                documentDb.KorrSprID = request.Language.ToUpper().PadRight(3);
            }
            if (!string.IsNullOrWhiteSpace(request.PackagingType))
            {
                documentDb.VerpackArt = request.PackagingType;
            }
            if (request.PaymentFromDate.ImHasValue())
            {
                documentDb.ZArtAbDatum = request.PaymentFromDate!.Value;
            }

            // Package count, weight, volume and their units are each copied only when the request
            // carries a value.
            if (request.NumberPackages != null)
            {
                documentDb.AnzahlKolli = request.NumberPackages.Value;
            }
            if (request.Weight != null)
            {
                documentDb.Gewicht = request.Weight.Value;
            }
            if (request.WeightUnit != null)
            {
                documentDb.GewichtEinheit = request.WeightUnit.Value;
            }
            if (request.Volume != null)
            {
                documentDb.Volumen = request.Volume.Value;
            }
            if (request.VolumeUnit != null)
            {
                documentDb.VolumenEinheit = request.VolumeUnit.Value;
            }
            if (request.ConversionRate != null)
            {
                documentDb.KursDivi = request.ConversionRate.Value;
            }
            if (request.InvoiceEuType != null)
            {
                // The enum is stored as its integer value.
                documentDb.TypEURechnung = (int)(request.InvoiceEuType ?? InvoiceEUType.None);
            }
            // Payments of 0.01 or less are ignored, so a zero or tiny amount leaves
            // ZahlungsbetragOW as created.
            if (request.Payment != null && request.Payment > 0.01m)
            {
                documentDb.ZahlungsbetragOW = request.Payment ?? 0.0m;
            }
            if (request.PaymentContraAccount != null)
            {
                // The contra account is resolved within the company through CommonHelper.GetId,
                // with GetKontoId as the lookup.
                documentDb.ZahlungKontoID = await CommonHelper.GetId(request.PaymentContraAccount, _masterDataContext, companyId!, CommonHelper.GetKontoId, cancellationToken);
            }
            // Applies the state resolved above, which is the register's default state when the
            // request named none.
            if (!string.IsNullOrWhiteSpace(documentStateId))
            {
                documentDb.DokZustandID = documentStateId;
            }

            if (!string.IsNullOrWhiteSpace(currencyId))
            {
                documentDb.WaehrID = currencyId;
            }
            if (!string.IsNullOrWhiteSpace(projectId))
            {
                documentDb.PrjID = projectId;
            }

            if (!string.IsNullOrWhiteSpace(documentGroupId))
            {
                documentDb.DokGruppeID = documentGroupId;
            }

            if (!string.IsNullOrWhiteSpace(priceKeyId))
            {
                documentDb.PreisSchlID = priceKeyId;
            }

            if (!string.IsNullOrWhiteSpace(employeeId))
            {
                documentDb.MitArbID = employeeId;
            }

            if (!string.IsNullOrWhiteSpace(deliveryConditionId))
            {
                documentDb.LiefBedID = deliveryConditionId;
            }

            if (!string.IsNullOrWhiteSpace(deliveryConditionId2))
            {
                documentDb.LiefBedID2 = deliveryConditionId2;
            }
            // The amount is applied only when three things hold: it is positive, the document has
            // a first delivery condition after the assignments above (from the request or from
            // order creation), and that condition's Grundlage is 1 or 2. The same value then goes
            // into both LiefBedWertInklOW and LiefBedWertOW. For example, an amount of 25 with a
            // condition whose Grundlage is 3 leaves both fields unchanged.
            if (request.DeliveryConditionAmount != null && request.DeliveryConditionAmount.Value > 0.0m && !string.IsNullOrWhiteSpace(documentDb.LiefBedID))
            {
                var data = await _masterDataContext.Lieferbedingungen.Where(q => q.ID == documentDb.LiefBedID)
                    .Select(q => new { q.ID, q.Grundlage })
                    .FirstOrDefaultAsync(cancellationToken);
                if (data != null && (data.Grundlage == 1 || data.Grundlage == 2))
                {
                    documentDb.LiefBedWertInklOW = request.DeliveryConditionAmount.Value;
                    documentDb.LiefBedWertOW = request.DeliveryConditionAmount.Value;
                }
            }
            // The same rule applies to the second delivery condition and its pair of amount
            // fields.
            if (request.DeliveryConditionAmount2 != null && request.DeliveryConditionAmount2.Value > 0.0m && !string.IsNullOrWhiteSpace(documentDb.LiefBedID2))
            {
                var data = await _masterDataContext.Lieferbedingungen.Where(q => q.ID == documentDb.LiefBedID2)
                    .Select(q => new { q.ID, q.Grundlage })
                    .FirstOrDefaultAsync(cancellationToken);
                if (data != null && (data.Grundlage == 1 || data.Grundlage == 2))
                {
                    documentDb.LiefBedWertInklOW2 = request.DeliveryConditionAmount2.Value;
                    documentDb.LiefBedWertOW2 = request.DeliveryConditionAmount2.Value;
                }
            }

            // Movements are added only after all header fields are set, because each call takes
            // the document's final WaehrID and PreisSchlID. Each call also takes the document's
            // Datum, or today when Datum is null.
            foreach (var movement in request.Movements)
            {
                await OrderHelper.AddOrderMovement(_salesContext, _masterDataContext, _purchaseContextReadOnly, _packPreise, _packAuftraege1, movement, cancellationToken, companyId!, orderDb.ID, documentDb.ID, documentDb.WaehrID!, documentDb.PreisSchlID!, documentDb.Datum ?? DateTime.Today);
            }
            // Calculate the totals 
            await _salesContext.SaveChangesAsync(cancellationToken);
            // The pending sales changes, including the header and the movements, are written
            // first. The calculation receives only the context, company and document id and runs
            // after them, so these two calls must stay in this order.
            await _packAuftraege.BerechnungwithoutcommitAsync(_salesContext, companyId, documentDb.ID);

            // Set the additional fields.
            if (request.Additionalfields?.Count > 0)
            {
                // Each additional field is matched by definition code within the company: the
                // stored Kode is trimmed and uppercased, and the request code is uppercased. A
                // code with no matching definition is skipped without error.
                foreach (var additionalField in request.Additionalfields)
                {
                    var orderAdditionalfieldData = await _masterDataContext.ZusatzFelderDef
                        .Where(q => q.FirmaID == companyId && q.Kode!.Trim().ToUpper() == additionalField.DefinitionCode!.ToUpper())
                        .Select(q => new { q.ID })
                        .FirstOrDefaultAsync(cancellationToken);

                    if (orderAdditionalfieldData != null)
                    {
                        // Values are attached to the order's document id, with an empty string as
                        // the first key argument.
                        await AdditionalfieldHelper.SetAdditionalfield(_masterDataContext, "", orderDb.DokID, orderAdditionalfieldData.ID, additionalField.Value, cancellationToken);
                    }
                }
            }

            // Save order
            await _masterDataContext.SaveChangesAsync(cancellationToken);

            // The ids and the number are read only after both contexts are saved. The order number
            // is the Aufkey of this document in the ViewAuftraege_Dokumente view, and it stays
            // null if the view has no row for it.
            viewOrderResponse.OrderId = orderDb.ID;
            viewOrderResponse.DocumentId = orderDb.DokID;
            viewOrderResponse.OrderNumber = await _viewsContext
                .ViewAuftraege_Dokumente
                .Where(q => q.Dokid == orderDb.DokID)
                .Select(q => q.Aufkey)
                .FirstOrDefaultAsync(cancellationToken);

        }
        catch (Exception e)
        {
            // The new message joins the original message with the inner exception's text. The
            // caught exception is not attached as the new exception's InnerException.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }

        // This point is reached only when every step succeeded, and Warning then holds any warning
        // returned by order creation.
        return viewOrderResponse;
    }
}
