namespace CYNOVIK.MasterData.BL.Features.V0.Customer;

/// <summary>Comando di aggiormamento cliente.</summary>
public class CustomerPutCommand : CustomerBaseCommand
{
    /// <summary>Id cliente.</summary>
    public string? Id { get; set; }
}
