/*
 * Data shape for one shipment method: its identifier and its trimmed code.
 */
namespace CYNOVIK.MasterData.BL.Features.Shipmentmethod
{
    using CYNOVIK.MasterData.BL.Common.Dtos;
    using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

    public class ShipmentmethodDto
    {
        public string Id { get; set; }

        public string Code { get; set; }
    }
}
