/*
 * Defines the data for posting a delivery note through MediatR. DeliveryNotePostCommand carries
 * the header fields and a list of DeliveryNoteMovement lines, and its handler replies with a
 * DeliveryNoteResponse. DeliveryNotePatchCommand returns that same response type. Many members are
 * nullable, so a handler can tell a value the caller left out from an explicit zero or false.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.DeliveryNote
{
    public class DeliveryNoteResponse
    {
        public string DeliveryNoteId { get; set; }
        public string DocumentId { get; set; }
        public string DeliveryNoteNumber { get; set; }

        public string Warning { get; set; }
    }
    
    public class DeliveryNotePostCommand: IRequest<DeliveryNoteResponse>
    {
        public string InvoiceTemplate { get; set; }
        public decimal? Number { get; set; }
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Documentdate is not nullable, so if it is left out it binds as DateTime.MinValue rather
        /// than null, unlike CustomerOrderDate.
        /// </summary>
        public DateTime Documentdate { get; set; }
        public DateTime? CustomerOrderDate { get; set; }
        public string CustomerOrderNumber { get; set; }
        public string CustomerId { get; set; }
        public string InvoiceCarrierId { get; set; }
        public string ShippingAddressId { get; set; }
        public string SupplierId { get; set; }
        public string Transportreason { get; set; }
        public string Paymentmethod { get; set; }
        public string Agent { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// DepositId appears both here and on each movement, and these types set no precedence
        /// between the two.
        /// </summary>
        public string DepositId { get; set; }

        /// <summary>
        /// The list is not initialised, so it stays null until a caller assigns one.
        /// </summary>
        public List<DeliveryNoteMovement> Movements { get; set; }
    }

    public class DeliveryNoteMovement
    {
        /// <summary>
        /// Position is a non-nullable int, so if it is unset it reads as 0.
        /// </summary>
        public int Position { get; set; }
        public string Articleid { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Quantity is the only non-nullable decimal on a movement, so if it is unset it is 0
        /// rather than null.
        /// </summary>
        public decimal Quantity { get; set; }
        public int? PriceOrigin { get; set; }
        public decimal? Price { get; set; }
        public decimal? Discount1 { get; set; }
        public decimal? Discount2 { get; set; }
        public decimal? Discount3 { get; set; }
        public decimal? Discount4 { get; set; }
        public decimal? Discount5 { get; set; }
        public decimal? AbsoluteLineDiscount { get; set; }
        
        public bool? PriceIncludingVat { get; set; }
        public decimal? LicenceRights { get; set; }
        public string Optionfield1 { get; set; }
        public string Optionfield2 { get; set; }
        public string Optionfield3 { get; set; }
        public string DepositId { get; set; }
        public string VatId { get; set; }
        public string OrderId { get; set; }
        public string OrderMovementId { get; set; }

        public string Note { get; set; }
    }
}
