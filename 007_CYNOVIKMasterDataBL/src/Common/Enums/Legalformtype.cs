namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Legal form of a customer or supplier (Rechtsform); new records default to PhysicalPerson.
/// </summary>
public enum Legalformtype
{
    None = 0,
    PhysicalPerson = 1
}
