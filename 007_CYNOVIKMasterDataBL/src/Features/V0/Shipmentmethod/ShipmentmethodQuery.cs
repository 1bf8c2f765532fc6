using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Shipmentmethod
{
    /// <summary>
    /// Query for shipment methods
    /// Retrieves a list of shipment methods based on the specified criteria.
    /// </summary>
    public class ShipmentmethodQuery: IRequest<List<ShipmentmethodDto>>
    {
        /// <summary>
        /// Gets or sets the ID of the shipment method.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the code of the shipment method.
        /// </summary>
        public string Code { get; set; }
    }
}
