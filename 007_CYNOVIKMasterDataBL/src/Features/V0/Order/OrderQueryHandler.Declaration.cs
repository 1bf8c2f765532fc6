using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Features.V0.Base;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Offer;
using CYNOVIK.MasterData.BL.Features.V0.Customer;
using CYNOVIK.MasterData.BL.Features.V0.Deliverymethod;
using CYNOVIK.MasterData.BL.Features.V0.Division;
using CYNOVIK.MasterData.BL.Features.V0.Paymentmethod;
using CYNOVIK.MasterData.BL.Features.V0.Shipment;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Order
{
    public partial class OrderQueryHandler : IRequestHandler<OrderQuery, List<OrderDto>>
    {
    }
}
