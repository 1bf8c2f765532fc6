namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Slot of a phone number in a contact's list: Business, Business2, Mobile and Private first, then
/// Phone5 to Phone13.
/// </summary>
public enum Phonenumbertyp
{
    Business = 1,
    Business2 = 2,
    Mobile = 3,
    Private = 4,
    Phone5 = 5,
    Phone6 = 6,
    Phone7 = 7,
    Phone8 = 8,
    Phone9 = 9,
    Phone10 = 10,
    Phone11 = 11,
    Phone12 = 12,
    Phone13 = 13
}
