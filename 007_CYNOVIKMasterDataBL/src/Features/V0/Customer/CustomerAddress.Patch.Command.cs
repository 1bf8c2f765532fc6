using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Customer;

/// <summary>Risposta del comando <see cref="CustomerAddressPatchCommand"/>.</summary>
public class CustomerAddressPatchResult
{
    /// <summary>Id cliente.</summary>
    public string? Id { get; set; }
    /// <summary>Id indirizzo.</summary>
    public string? AddressId { get; set; }
}

/// <summary>Comando di aggiornamento indirizzo del cliente.</summary>
public class CustomerAddressPatchCommand : IRequest<CustomerAddressPatchResult>
{
    /// <summary>Id cliente.</summary>
    public string? Id { get; set; }
    /// <summary>Id indirizzo.</summary>
    public string? AddressId { get; set; }
    /// <summary>Indirizzo.</summary>
    public AddressCommand? Address { get; set; }
}
