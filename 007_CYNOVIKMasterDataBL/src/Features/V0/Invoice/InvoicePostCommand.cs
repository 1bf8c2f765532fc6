/*
 * MediatR request describing an invoice to create, answered with an InvoiceResponse. The header
 * carries the template, document date and customer, with optional carrier, shipping address,
 * transport reason, payment method, agent, deposit, comment, payment amount and contra account,
 * and the nullable members may be left unset. Movements holds the invoice lines as InvoiceMovement
 * objects. Each line has a position number and a required decimal quantity, plus optional article,
 * description, price, two discounts, VAT-inclusion flag, three option fields, deposit, VAT,
 * account, cost level and note.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Invoice
{
    public class InvoicePostCommand : IRequest<InvoiceResponse>
    {
        public string InvoiceTemplate { get; set; }
        public DateTime Documentdate { get; set; }
        public string CustomerId { get; set; }
        public string? InvoiceCarrierId { get; set; }
        public string? ShippingAddressId { get; set; }
        public string? Transportreason { get; set; }
        public string? Paymentmethod { get; set; }
        public string? Agent { get; set; }
        public string? DepositId { get; set; }
        public string? Comment { get; set; }
        public decimal? PaymentValue { get; set; }
        public string? PaymentContraAccountId { get; set; }
        public bool? PriceIncludingVat { get; set; }
        public List<InvoiceMovement>? Movements { get; set; }
    }

    public class InvoiceMovement
    {
        public int Position { get; set; }
        public string? ArticleId { get; set; }
        public string? Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal? Price { get; set; }
        public decimal? Discount1 { get; set; }
        public decimal? Discount2 { get; set; }
        public bool? PriceIncludingVat { get; set; }
        public string? Optionfield1 { get; set; }
        public string? Optionfield2 { get; set; }
        public string? Optionfield3 { get; set; }
        public string? DepositId { get; set; }
        public string? VatId { get; set; }
        public string? AccountId { get; set; }
        public string? CostLevelId { get; set; }
        public string? Note { get; set; }
    }
}
