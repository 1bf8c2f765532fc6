using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer;

/// <summary>Comando di cancellazione cliente.</summary>
public class CustomerDeleteCommand : IRequest<bool>
{
    /// <summary>Id cliente.</summary>
    public string? Id { get; set; }
}
