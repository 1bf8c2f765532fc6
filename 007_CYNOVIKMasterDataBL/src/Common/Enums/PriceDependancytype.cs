namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// What a price depends on (Preise.VonArt); NoDependancy is a price of its own.
/// </summary>
public enum PriceDependancytype
{
    NoDependancy = 0
}
