/*
 * Flat read model for one order in a list result. Most identifiers are paired with a second string
 * field, the document state is carried as a string, and every date is nullable, so a missing date
 * stays null instead of a default value.
 */
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Order
{
    public class OrderListDto
    {
        public string Id { get; set; }
        public string DocumentId { get; set; }
        public string Number { get; set; }
        public DateTime? Documentdate { get; set; }
        public string CustomerId { get; set; }
        public string Customer { get; set; }
        public string ShippingaddressId { get; set; }
        public string Shippingaddress { get; set; }
        public string Documentstate { get; set; }
        public string PaymentType { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public DateTime? DesiredDate { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public string Comment { get; set; }
    }
}
