namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Slot of a fax number in a contact's list: Business and Addional first, then Fax3 to Fax13.
/// </summary>
public enum Faxnumbertyp
{
    Business = 1,
    Addional = 2,
    Fax3 = 3,
    Fax4 = 4,
    Fax5 = 5,
    Fax6 = 6,
    Fax7 = 7,
    Fax8 = 8,
    Fax9 = 9,
    Fax10 = 10,
    Fax11 = 11,
    Fax12 = 12,
    Fax13 = 13
}
