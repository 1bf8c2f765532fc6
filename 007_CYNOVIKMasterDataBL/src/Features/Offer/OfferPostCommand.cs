/*
 * Describes the data of a MediatR request that posts an offer, and the response it yields. The
 * request holds header data such as customer, addresses, dates, shipment and payment references,
 * plus a list of movements. Each movement may carry its own option fields, part movements and
 * additional fields, and the header carries additional fields too. The response returns the offer
 * and document identifiers, the offer number and a warning text.
 */
using CYNOVIK.MasterData.BL.Common;
using CYNOVIK.MasterData.BL.Contracts;
using CYNOVIK.MasterData.BL.Extensions;
using CYNOVIK.MasterData.BL.Features.Optionfield;
using CYNOVIK.MasterData.BL.Features.Querystringparameter;
using CYNOVIK.MasterData.DAL;
using CYNOVIK.MasterData.DAL.DataFiles;
using CYNOVIK.MasterData.DAL.Entities;
using IM.Web.API.Lib.Exceptions;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Offer
{
    public class OfferResponse
    {
        public string OfferId { get; set; }
        public string DocumentId { get; set; }
        public string Offernumber { get; set; }
        public string Warning { get; set; }
    }

    public class OfferPostCommand : IRequest<OfferResponse>
    {
        public string RegisterCode { get; set; }

        /// <summary>
        /// Nullable, so an omitted document date stays null instead of defaulting to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Documentdate { get; set; }

        public string Documentnumber { get; set; }

        public string CustomerId { get; set; }

        public string CorrespondenceAddressId { get; set; }

        public string ShippingAddressId { get; set; }

        public string InvoiceCarrierId { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// A deposit can be given here for the whole offer and again on each line through
        /// OfferMovement.DepositId.
        /// </summary>
        public string DepositId { get; set; }

        public string Subject { get; set; }

        public string Currency { get; set; }

        public DateTime? Deliverydate { get; set; }

        public string DeliveryConditionId { get; set; }

        public decimal? DeliveryConditionAmount { get; set; }

        public decimal? InvoiceAbsoluteDiscountAmount { get; set; }

        public string AgentId { get; set; }

        public string AgentId2 { get; set; }

        public string ShipmentmediumId { get; set; }

        public string Shipmentmedium { get; set; }

        public string ShipmentmethodId { get; set; }

        public string Shipmentmethod { get; set; }
        public string PaymentmethodId { get; set; }
        public string Cig { get; set; }
        public string Cup { get; set; }
        public DateTime? CustomerRequestDate { get; set; }
        public DateTime? DesiredDate { get; set; }


        /// <summary>
        /// Lines of the offer; with no initializer, this list is null unless it is set.
        /// </summary>
        public List<OfferMovement> Movements { get; set; }

        public List<OfferAdditionalfield> Additionalfields { get; set; }
    }

    public class OfferMovement
    {
        public int Position { get; set; }

        public string Articlecode { get; set; }

        public string ArticleId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Unlike Price, Quantity is not nullable, so a movement built without it holds 0.
        /// </summary>
        public decimal Quantity { get; set; }

        public decimal? Price { get; set; }

        public decimal? Discount1 { get; set; }

        public decimal? Discount2 { get; set; }

        /// <summary>
        /// Has three states: true, false, or null when not given.
        /// </summary>
        public bool? PriceIncludingVat { get; set; }

        public decimal? Amount { get; set; }

        public string DepositId { get; set; }

        public string VatId { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// Per-line shipping address, kept apart from the header's ShippingAddressId.
        /// </summary>
        public string ShippingAddressId { get; set; }

        public string Tip { get; set; }
        public bool? ExplodePartList { get; set; }

        public List<OptionfieldDto> Optionfields { get; set; }

        /// <summary>
        /// Component lines of the movement, each with its own article, quantity, price and two
        /// discounts.
        /// </summary>
        public List<OfferPartMovement> PartMovements { get; set; }
        public List<OfferAdditionalfield> Additionalfields { get; set; }
    }

    public class OfferPartMovement
    {
        public string Articleid { get; set; }
        public decimal Quantity { get; set; }
        public decimal? Price { get; set; }
        public decimal? Discount1 { get; set; }
        public decimal? Discount2 { get; set; }

    }

    public class OfferAdditionalfield
    {
        /// <summary>
        /// Pairs a definition code with its value, which is always carried as a string.
        /// </summary>
        public string DefinitionCode { get; set; }

        public string Value { get; set; }
    }
}
