/*
 * Shape of one shopping cart row returned to callers, with article, measurement unit and serial
 * number as nested DTOs; ShoppingcartQuery answers with a list of these. Quantity is a double,
 * like in ShoppingcartPostCommand.
 */
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer.Shoppingcart;

public class ShoppingcartDto
{
    public string? Id { get; set; }
    public string? CustomerId { get; set; }
    public ArticleDto? Article { get; set; }
    public double Quantity { get; set; }
    public string? Listname { get; set; }
    public string? Description { get; set; }
    public decimal Price { get; set; }
    public string? Note { get; set; }
    public string? Option1 { get; set; }
    public MeasurementUnitDto? MeasurementUnit { get; set; }
    public SerialnumberDto? SerialNumber { get; set; }
}
