namespace CYNOVIK.MasterData.BL.Features.V0.Customer;

/// <summary>Comando di creazione cliente.</summary>
public class CustomerPostCommand : CustomerBaseCommand
{
    /// <summary>Numero Min.</summary>
    public long NumberMin { get; set; }
    /// <summary>Numero Max.</summary>
    public long NumberMax { get; set; }
}
