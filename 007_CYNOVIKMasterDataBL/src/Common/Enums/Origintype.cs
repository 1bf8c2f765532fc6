namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Origin of a customer or supplier (Herkunft); new records default to Inland.
/// </summary>
public enum Origintype
{
    None = 0,
    Inland = 1
}
