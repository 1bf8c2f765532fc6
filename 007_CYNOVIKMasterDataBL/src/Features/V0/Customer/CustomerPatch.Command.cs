namespace CYNOVIK.MasterData.BL.Features.V0.Customer;

/// <summary>Comando di aggiormamento parziale cliente.</summary>
public class CustomerPatchCommand : CustomerBaseCommand
{
    /// <summary>Id cliente.</summary>
    public string? Id { get; set; }
}
