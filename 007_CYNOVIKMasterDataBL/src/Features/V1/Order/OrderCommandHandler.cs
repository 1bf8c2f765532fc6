/*
 * Applies a partial update to an existing sales order and the document it points to. Each optional
 * reference, such as employee, shipment, payment, agent, project or delivery condition, is taken
 * from its given id or, if that is blank, looked up by code within the current company, and a code
 * with no match aborts the request. The order is then loaded by id or document id, and the
 * document is loaded by the order's DokID and the company. Only the values the request supplies
 * are copied over. The sales context is saved and the document recalculated, then additional
 * fields are written and the master-data context saved. Id, document id and order number are
 * returned, and any exception is rethrown as InvalidOperationException.
 */
using JalraRo.BL.Radix;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.Extensions;
using JalraRo.Common;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.V1.Order;

public partial class OrderCommandHandler : IRequestHandler<OrderPostCommand, OrderResponse>,
    IRequestHandler<OrderPatchCommand, OrderResponse>,
    IRequestHandler<OrderDeleteCommand, bool>
{

    /// <summary>
    /// Null request members mean "leave unchanged"; a non-null value, including an empty string for
    /// text fields, overwrites the stored value.
    /// </summary>
    public async Task<OrderResponse> Handle(OrderPatchCommand request, CancellationToken cancellationToken)
    {
        // The company id scopes the reference lookups, the document load and the customer checks
        // below.
        var companyId = imProvider.GetCompanyID();

        // This guard sits outside the try, so a missing company id surfaces as the guard's own
        // exception rather than the wrapped InvalidOperationException.
        Guard.Against.NullOrWhiteSpace(companyId);

        // OrderNumber is not set here and gets its value only after both saves succeed.
        var ret = new OrderResponse { OrderId = "", DocumentId = "", Warning = "" };
        try
        {
        // employee id
        var employeeId = request.Employee?.Id;
        // The code is used only when Id is blank; when both are given, the Id wins and is used
        // without any database check. The request code is upper-cased and the stored Kode trimmed
        // before comparing, but the request code itself is not trimmed.
        if (string.IsNullOrWhiteSpace(employeeId) && !string.IsNullOrWhiteSpace(request.Employee?.Code))
        {
            employeeId = await mdContext.Mitarbeiter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Employee!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            // FirstOrDefaultAsync yields null when nothing matches, so this guard turns an unknown
            // code into an exception that the catch below rewraps.
            Guard.Against.NullOrWhiteSpace(employeeId, "Employee", $"Employee not found with code: {request.Employee.Code}");
        }

        // shipmentMethodId
        var shipmentMethodId = request.ShipmentMethod?.Id;
        if (string.IsNullOrWhiteSpace(shipmentMethodId) && !string.IsNullOrWhiteSpace(request.ShipmentMethod?.Code))
        {
            // Same id-or-code pattern as the employee, here against shipment methods of the
            // company.
            shipmentMethodId = await mdContext.Versandarten.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.ShipmentMethod!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(shipmentMethodId, "Shippingmethod", $"Shippingmethod not found with code: {request.ShipmentMethod.Code}");
        }

        // shipmentMeansId
        var shipmentMeansId = request.ShipmentMedium?.Id;
        if (string.IsNullOrWhiteSpace(shipmentMeansId) && !string.IsNullOrWhiteSpace(request.ShipmentMedium?.Code))
        {
            // Shipment means follow the same rule: an explicit Id bypasses the lookup, and an
            // unknown code throws.
            shipmentMeansId = await mdContext.Versandmittel.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.ShipmentMedium!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(shipmentMeansId, "Shippingmeans", $"Shippingmeans not found with code: {request.ShipmentMedium.Code}");
        }

        // paymentTypeId
        var paymentTypeId = request.PaymentType?.Id;
        if (string.IsNullOrWhiteSpace(paymentTypeId) && !string.IsNullOrWhiteSpace(request.PaymentType?.Code))
        {
            // Payment type resolved by code only when no Id was sent.
            paymentTypeId = await mdContext.Zahlungsarten.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.PaymentType!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(paymentTypeId, "Paymenttype", $"Paymenttype not found with code: {request.PaymentType.Code}");
        }

        // transportReasonId
        var transportReasonId = request.TransportReason?.Id;
        if (string.IsNullOrWhiteSpace(transportReasonId) && !string.IsNullOrWhiteSpace(request.TransportReason?.Code))
        {
            // Unlike the other lookups, the upper-cased code is compared with the ID column
            // itself, so a transport reason "code" matches only if it equals the record id.
            transportReasonId = await salesContext.VKTransportgruende.Where(q => q.FirmaID == companyId && q.ID == request.TransportReason!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(transportReasonId, "Transport reason", $"Transport reason not found with code: {request.TransportReason.Code}");
        }

        // documentStateId
        var documentStateId = request.DocumentState?.Id;
        if (string.IsNullOrWhiteSpace(documentStateId) && !string.IsNullOrWhiteSpace(request.DocumentState?.Code))
        {
            // Resolution of the document state by code is delegated to CommonHelper using the
            // sales context; only its non-blank result is accepted.
            documentStateId = await CommonHelper.GetDokumenteZustaendeId(salesContext, companyId, request.DocumentState.Code.ToUpper(), cancellationToken);
            Guard.Against.NullOrWhiteSpace(documentStateId, "DocumentState", $"Document state not found with code: {request.DocumentState.Code}");
        }

        // agentId
        var agentId = request.Agent?.Id;
        if (string.IsNullOrWhiteSpace(agentId) && !string.IsNullOrWhiteSpace(request.Agent?.Code))
        {
            // Agent codes are resolved against Vertreter within the company.
            agentId = await mdContext.Vertreter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Agent!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(agentId, "Agent", $"Agent not found with code: {request.Agent.Code}");
        }

        // agent2Id
        var agent2Id = request.Agent2?.Id;
        if (string.IsNullOrWhiteSpace(agent2Id) && !string.IsNullOrWhiteSpace(request.Agent2?.Code))
        {
            // The second agent uses the same Vertreter table and the same "Agent" label in its
            // error, so the message does not say which of the two agents failed.
            agent2Id = await mdContext.Vertreter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Agent2!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(agent2Id, "Agent", $"Agent not found with code: {request.Agent2.Code}");
        }

        // freightId
        var freightId = request.Freighter?.Id;
        if (string.IsNullOrWhiteSpace(freightId) && !string.IsNullOrWhiteSpace(request.Freighter?.Code))
        {
            // Freighter code resolved against Fraechter; the result is later stored in FraID1.
            freightId = await mdContext.Fraechter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.Freighter!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(freightId, "Freighter", $"Freighter not found with code: {request.Freighter.Code}");
        }

        // projectId
        var projectId = request.Project?.Id;
        if (string.IsNullOrWhiteSpace(projectId) && !string.IsNullOrWhiteSpace(request.Project?.Code))
        {
            // Projects come from a view whose columns are named Firmaid, Prjkey and Prjid, and the
            // code is matched against Prjkey.
            projectId = await viewContext.ViewProjekte.Where(q => q.Firmaid == companyId && q.Prjkey.Trim() == request.Project!.Code!.ToUpper()).Select(q => q.Prjid).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(projectId, "Project", $"Project not found with code: {request.Project.Code}");
        }

        // documentGroupId
        var documentGroupId = request.DocumentGroup?.Id;
        if (string.IsNullOrWhiteSpace(documentGroupId) && !string.IsNullOrWhiteSpace(request.DocumentGroup?.Code))
        {
            // Document groups are looked up in the sales context, not the master-data context.
            documentGroupId = await salesContext.DokumenteGruppen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DocumentGroup!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(documentGroupId, "documentGroup", $"DocumentGroup not found with code: {request.DocumentGroup.Code}");
        }

        // deliveryConditionId
        var deliveryConditionId = request.DeliveryCondition?.Id;
        if (string.IsNullOrWhiteSpace(deliveryConditionId) && !string.IsNullOrWhiteSpace(request.DeliveryCondition?.Code))
        {
            // Both delivery conditions resolve against the same Lieferbedingungen table.
            deliveryConditionId = await mdContext.Lieferbedingungen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DeliveryCondition!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(deliveryConditionId, "Delivery condition", $"Delivery condition not found with code: {request.DeliveryCondition.Code}");
        }

        // deliveryCondition2Id
        var deliveryCondition2Id = request.DeliveryCondition2?.Id;
        if (string.IsNullOrWhiteSpace(deliveryCondition2Id) && !string.IsNullOrWhiteSpace(request.DeliveryCondition2?.Code))
        {
            // The second delivery condition is resolved independently, so it may equal the first.
            deliveryCondition2Id = await mdContext.Lieferbedingungen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == request.DeliveryCondition2!.Code!.ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(deliveryCondition2Id, "Delivery condition", $"Delivery condition not found with code: {request.DeliveryCondition2.Code}");
        }
        // load data
        var orderDb = await salesContext.Auftraege.Where(q => q.ID == request.Id || q.DokID == request.DocumentId).FirstOrDefaultAsync(cancellationToken)
            ?? throw new InvalidOperationException("Order not found!");
        // The order itself was matched by ID or DokID without a company filter, so an order of
        // another company ends here with "Document not found!".
        var documentDb = await salesContext.Dokumente.Where(q => q.ID == orderDb.DokID && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken)
            ?? throw new InvalidOperationException("Document not found!");
        // The customer is replaced first, because the shipping address and contact checks below
        // validate against documentDb.KunID and therefore see the new customer.
        if (!string.IsNullOrWhiteSpace(request.CustomerId)) { var customer = await mdContext.Kunden.Where(q => q.ID == request.CustomerId && q.FirmaID == companyId).Select(q => new { q.ID, q.Nummer, q.AdrID }).FirstOrDefaultAsync(cancellationToken); Guard.Against.Null(customer, "Customer", $"Customer not found with id:{request.CustomerId}"); documentDb.KunID = customer!.ID; }
        // The invoice carrier must be a customer of the same company, but it does not have to be
        // the order's customer.
        if (!string.IsNullOrWhiteSpace(request.InvoiceCustomerId)) { var customer = await mdContext.Kunden.Where(q => q.ID == request.InvoiceCustomerId && q.FirmaID == companyId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken); Guard.Against.NullOrWhiteSpace(customer, "Customer-Invoicecarrier", $"Customer-Invoicecarrier not found with id:{request.InvoiceCustomerId}"); documentDb.KunRechnTraegerID = customer; }
        // The shipping address must belong to the document's current customer, for example one
        // just set from CustomerId; its own ID, not its AdrID, is stored in KzusAdrID.
        if (!string.IsNullOrWhiteSpace(request.ShippingAddressId)) { var address = await mdContext.KundenZusatzAdressen.Where(q => q.ID == request.ShippingAddressId && q.KunID == documentDb.KunID).Select(q => new { q.ID, q.AdrID }).FirstOrDefaultAsync(cancellationToken); Guard.Against.Null(address, "Shipping address", $"Shippingaddress not found with id:{request.ShippingAddressId}"); documentDb.KzusAdrID = address!.ID; }
         if (!string.IsNullOrWhiteSpace(request.ContactId))
        {
            // The customer is re-read from the document to obtain its address id, because contacts
            // are tied to addresses rather than customers.
            var customer = await mdContext.Kunden.Where(q => q.ID == documentDb.KunID && q.FirmaID == companyId).Select(q => new { q.ID, q.Nummer, q.AdrID }).FirstOrDefaultAsync(cancellationToken);
            // A contact matches only if it hangs on the customer's address, so a valid contact id
            // of another customer is rejected.
            var contactId = await mdContext.Kontakte.Where(q => q.ID == request.ContactId && q.AdrID == customer!.AdrID).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(contactId, "Contact", $"Contact not found with id:{request.ContactId}"); documentDb.KontaktID = contactId;
        }
        // Resolved ids only overwrite when non-blank, so this request can change these references
        // but never clear them.
        if (!string.IsNullOrWhiteSpace(employeeId))
            documentDb.MitArbID = employeeId;
        if (!string.IsNullOrWhiteSpace(shipmentMethodId))
            documentDb.VersArtID = shipmentMethodId;
        if (!string.IsNullOrWhiteSpace(shipmentMeansId))
            documentDb.VersMittelID = shipmentMeansId;
        if (!string.IsNullOrWhiteSpace(paymentTypeId))
            documentDb.ZArtID = paymentTypeId;
        if (!string.IsNullOrWhiteSpace(transportReasonId))
            documentDb.VKTransportID = transportReasonId;
        if (!string.IsNullOrWhiteSpace(documentStateId))
            documentDb.DokZustandID = documentStateId;
        if (!string.IsNullOrWhiteSpace(agentId))
            documentDb.VertrID = agentId;
        if (!string.IsNullOrWhiteSpace(agent2Id))
            documentDb.VertrID2 = agent2Id;
        if (!string.IsNullOrWhiteSpace(freightId))
            documentDb.FraID1 = freightId;
        if (!string.IsNullOrWhiteSpace(projectId))
            documentDb.PrjID = projectId;
        if (!string.IsNullOrWhiteSpace(documentGroupId))
            documentDb.DokGruppeID = documentGroupId;
        if (!string.IsNullOrWhiteSpace(deliveryConditionId))
            documentDb.LiefBedID = deliveryConditionId;
        if (!string.IsNullOrWhiteSpace(deliveryCondition2Id))
            documentDb.LiefBedID2 = deliveryCondition2Id;
        // OrderDB
        if (request.CustomerOrderDate.ImHasValue())
            orderDb.KunAuftragDatum = request.CustomerOrderDate!.Value;
        // A null check rather than a whitespace check means an empty string clears the customer
        // order number.
        if (request.CustomerOrderNumber != null)
            orderDb.KunAuftragNummer = request.CustomerOrderNumber;
        if (request.Subject != null)
            orderDb.Betreff = request.Subject;
        // DocumentDb
        if (request.Cig != null)
            documentDb.CIG = request.Cig;
        if (request.Cup != null)
            documentDb.CUP = request.Cup;
        if (request.Rup != null)
            documentDb.RUP = request.Rup;
        if (request.Dec != null)
            documentDb.DEC = request.Dec;
        if (request.Comment != null)
            documentDb.Bemerkung = request.Comment;
        // PartialDeliveryAllowed is a nullable flag, so false is applied while null keeps the
        // stored value.
        if (request.PartialDeliveryAllowed != null)
            orderDb.TeillieferungErlaubt = request.PartialDeliveryAllowed.Value;
        if (request.PackagingType != null)
            documentDb.VerpackArt = request.PackagingType;
        if (request.PaymentFromDate.ImHasValue())
            documentDb.ZArtAbDatum = request.PaymentFromDate!.Value;
        if (request.NumberPackages != null)
            documentDb.AnzahlKolli = request.NumberPackages.Value;
        if (request.Weight != null)
            documentDb.Gewicht = request.Weight.Value;
        if (request.WeightUnit != null)
            documentDb.GewichtEinheit = request.WeightUnit.Value;
        if (request.Volume != null)
            documentDb.Volumen = request.Volume.Value;
        if (request.VolumeUnit != null)
            documentDb.VolumenEinheit = request.VolumeUnit.Value;
        if (request.AbsoluteInvoiceDiscount != null)
            documentDb.RechnungsRabattAbsOW = request.AbsoluteInvoiceDiscount.Value;
        // The EU invoice type is stored as its integer value.
        if (request.InvoiceEuType != null)
            documentDb.TypEURechnung = (int)request.InvoiceEuType.Value;
        // A payment is applied only above 0.01, so 0.01, zero or a negative value leaves the
        // stored payment unchanged; for example 0.005 is ignored and 5.00 is stored.
        if (request.Payment != null && request.Payment > 0.01m)
            documentDb.ZahlungsbetragOW = request.Payment ?? 0.00M;
        // The contra account is resolved through CommonHelper.GetId with GetKontoId as the lookup.
        if (request.PaymentContraAccount != null)
            documentDb.ZahlungKontoID = await CommonHelper.GetId(request.PaymentContraAccount, mdContext, companyId, CommonHelper.GetKontoId, cancellationToken);
        // Each supplied date sets three fields: the date, the calendar year of that date and its
        // ISO 8601 week from DateHelper.
        if (request.DesiredDate.ImHasValue())
        {
            orderDb.WunschTerminDatum = request.DesiredDate!.Value;
            orderDb.WunschTerminKWJahr = request.DesiredDate!.Value.Year;
            orderDb.WunschTerminKW = DateHelper.GetIso8601WeekOfYear(request.DesiredDate.Value);
        }
        // Confirmation date is split the same way into date, year and week.
        if (request.ConfirmationDate.ImHasValue())
        {
            orderDb.BestaetigtTerminDatum = request.ConfirmationDate!.Value;
            orderDb.BestaetigtTerminKWJahr = request.ConfirmationDate!.Value.Year;
            orderDb.BestaetigtTerminKW = DateHelper.GetIso8601WeekOfYear(request.ConfirmationDate.Value);
        }
        // Delivery date follows the same three-field rule.
        if (request.DeliveryDate.ImHasValue())
        {
            orderDb.TerminDatum = request.DeliveryDate!.Value;
            orderDb.TerminKWJahr = request.DeliveryDate!.Value.Year;
            orderDb.TerminKW = DateHelper.GetIso8601WeekOfYear(request.DeliveryDate.Value);
        }
        // procedure for calculating the delivery terms
        if (request.DeliveryConditionAmount != null && request.DeliveryConditionAmount > 0.00M && !String.IsNullOrWhiteSpace(documentDb.LiefBedID))
        {
            // LiefBedID here is either the condition just resolved or the one already on the
            // document, so an amount can be applied to an unchanged condition.
            var cfg = await mdContext.Lieferbedingungen.Where(q => q.ID == documentDb.LiefBedID)
                .Select(q => new
                {
                    q.ID,
                    q.Grundlage
                }).FirstOrDefaultAsync(cancellationToken);

            // The amount is written only when the condition exists and its Grundlage is 1 or 2;
            // for other values the amount is ignored without error.
            if (cfg != null && (cfg.Grundlage == 1 || cfg.Grundlage == 2))
            {
                // PreisEingabeInkl selects the gross or the net field, and only one of the two is
                // written.
                if (documentDb.PreisEingabeInkl)
                    documentDb.LiefBedWertInklOW = request.DeliveryConditionAmount!.Value;
                else
                    documentDb.LiefBedWertOW = request.DeliveryConditionAmount!.Value;
            }
        }

        // The second amount follows the same rules against LiefBedID2, and a zero or negative
        // amount is ignored.
        if (request.DeliveryConditionAmount2 != null && request.DeliveryConditionAmount2 > 0.00M && !String.IsNullOrWhiteSpace(documentDb.LiefBedID2))
        {
            // The config is read again because the second condition can differ from the first.
            var cfg = await mdContext.Lieferbedingungen.Where(q => q.ID == documentDb.LiefBedID2)
                .Select(q => new
                {
                    q.ID,
                    q.Grundlage
                }).FirstOrDefaultAsync(cancellationToken);

            // Same Grundlage 1 or 2 condition as for the first delivery condition.
            if (cfg != null && (cfg.Grundlage == 1 || cfg.Grundlage == 2))
            {
                // Inclusive or exclusive target is again chosen by the document's price-entry
                // flag.
                if (documentDb.PreisEingabeInkl)
                    documentDb.LiefBedWertInklOW2 = request.DeliveryConditionAmount2!.Value;
                else
                    documentDb.LiefBedWertOW2 = request.DeliveryConditionAmount2!.Value;
            }
        }
        
        // Saving first means the recalculation works on the stored values of this update.
        await salesContext.SaveChangesAsync(cancellationToken);
        // The recalculation receives the same salesContext but no cancellation token. The only
        // later save in this method is on mdContext.
        await _documentBL.BerechnungwithoutcommitAsync(salesContext, companyId, documentDb.ID);
        // additional fields        
        if (request.Additionalfields?.Count > 0)
        {
            // Each additional field is matched by definition code, and both sides are upper-cased
            // and the stored code trimmed.
            foreach (var additionalField in request.Additionalfields)
            {
                var definition = await mdContext.ZusatzFelderDef.Where(q => q.FirmaID == companyId && q.Kode.Trim().ToUpper() == additionalField.DefinitionCode.ToUpper()).Select(q => new { q.ID }).FirstOrDefaultAsync(cancellationToken);

                // Fields whose definition code is not found are skipped silently, unlike the
                // reference codes above, which throw.
                if (definition is not null)
                     await AdditionalfieldHelper.SetAdditionalfield(mdContext, "", orderDb.DokID, definition.ID, additionalField.Value, cancellationToken, true);
            }
        }
        // This second save comes after the sales save, so a failure here leaves the order and
        // document changes already persisted.
        await mdContext.SaveChangesAsync(cancellationToken);
        ret.OrderId = orderDb.ID;
        ret.DocumentId = orderDb.DokID;

        // The order number is read from a view after saving and stays null if the view has no row
        // for the document.
        var key = await viewContext.ViewAuftraege_Dokumente.Where(q => q.Dokid == orderDb.DokID).Select(q => q.Aufkey).FirstOrDefaultAsync(cancellationToken);
        ret.OrderNumber = key;
        return ret;
        }
        catch(Exception ex)
        {
            // Every failure, including guard errors and cancellation, becomes an
            // InvalidOperationException whose message joins the message and the inner exception's
            // text. The original exception is not attached as its inner exception.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }

    }
} 
