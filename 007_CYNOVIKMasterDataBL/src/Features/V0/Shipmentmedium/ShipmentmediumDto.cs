/*
 * Carries a shipment medium's identifier and code as a plain data object.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Shipmentmedium
{
    public class ShipmentmediumDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
    }
}
