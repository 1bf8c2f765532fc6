/*
 * Carries one offer as plain data: header fields, nested customer, address, currency and shipment
 * objects, and its line items in Movements. No member has logic or an initializer, so reference
 * members start as null and decimals as zero.
 */
using System;
using System.Collections.Generic;
using Refit;

namespace CYNOVIK.MasterData.BL.Features.V0.Offer;
public class OfferDto
    {   public string Id { get; set; }
        public string DocumentId { get; set; }
        public string Number { get; set; }
        /// <summary>
        /// Dates are nullable, so a missing value stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Documentdate { get; set; }
        public CYNOVIK.MasterData.BL.Features.V0.Customer.CustomerDto Customer { get; set; }
        public CYNOVIK.MasterData.BL.Features.V0.ShippingAddress.ShippingAddressDto Shippingaddress { get; set; }
        public CYNOVIK.MasterData.BL.Features.V0.Currency.CurrencyDto Currency { get; set; }
        public DateTime? Deliverydate { get; set; }
        public string State { get; set; }
        public string AgentId { get; set; }
        public string AgentId2 { get; set; }
        public string DeliveryConditionId { get; set; }
        public string PaymentmethodId { get; set; }
        /// <summary>
        /// Header money values use decimal, while line values in OffermovementDto use double, so
        /// combining them needs an explicit conversion.
        /// </summary>
        public decimal DeliveryConditionAmount { get; set; }
        public decimal InvoiceAbsoluteDiscountAmount { get; set; }
        public string Cig { get; set; }
        public string Cup { get; set; }
        public DateTime? CustomerRequestDate { get; set; }
        public string CustomerRequestNumber { get; set; }
        public DateTime? DesiredDate { get; set; }
        public CYNOVIK.MasterData.BL.Features.V0.Shipmentmedium.ShipmentmediumDto Shipmentmedium { get; set; }
        public CYNOVIK.MasterData.BL.Features.V0.Shipmentmethod.ShipmentmethodDto Shipmentmethod { get; set; }
        /// <summary>
        /// Starts as null, not empty, because nothing here creates the list.
        /// </summary>
        public List<OffermovementDto> Movements { get; set; }
        }
