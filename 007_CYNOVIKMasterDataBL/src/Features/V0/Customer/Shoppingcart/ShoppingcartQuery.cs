/*
 * MediatR request for a customer's shopping cart as a list of ShoppingcartDto, taking customer,
 * list name and a nullable sales price flag.
 */
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using System.Diagnostics.CodeAnalysis;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer.Shoppingcart;

public class ShoppingcartQuery : IRequest<List<ShoppingcartDto>>
{
    public string? CustomerId { get; set; }
    public string? Listname { get; set; }
    public bool? ReadSalesPrice { get; set; }
}
