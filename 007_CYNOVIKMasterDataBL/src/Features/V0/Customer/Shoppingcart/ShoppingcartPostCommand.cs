/*
 * Input for adding one article to a customer's list; the handler returns the new row's ID.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;


namespace CYNOVIK.MasterData.BL.Features.V0.Customer.Shoppingcart;

public class ShoppingcartPostCommand : IRequest<string>
{
    public string? CustomerId { get; set; }
    public string? ArticleId { get; set; }
    public double Quantity { get; set; }
    public string? Listname { get; set; }
    public string? Description { get; set; }
    public string? Note { get; set; }
    /// <summary>
    /// When null or whitespace, the handler stores the article's own MassID instead.
    /// </summary>
    public string? UnitId { get; set; }
    /// <summary>
    /// Stored in the row's StrOption2 field.
    /// </summary>
    public string? StoringpositionId { get; set; }
    public string? Option1 { get; set; }
}
