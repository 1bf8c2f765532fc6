/*
 * MediatR request for open inventory codes, optionally filtered by code.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Inventory;

public class InventorycodeQuery : IRequest<List<InventorycodeDto>>
{
    public string? Code
    { get; set; }
}
