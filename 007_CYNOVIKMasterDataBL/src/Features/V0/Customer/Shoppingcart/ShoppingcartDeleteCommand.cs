/*
 * MediatR request to delete one cart row by Id; the handler returns true after saving.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer.Shoppingcart;

public class ShoppingcartDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
