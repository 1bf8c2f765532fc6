namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Slot of an e-mail address in a contact's list: the first address is Email, the others Email2 to
/// Email13 in their order.
/// </summary>
public enum Emailtyp
{
    Email = 1,
    Email2 = 2,
    Email3 = 3,
    Email4 = 4,
    Email5 = 5,
    Email6 = 6,
    Email7 = 7,
    Email8 = 8,
    Email9 = 9,
    Email10 = 10,
    Email11 = 11,
    Email12 = 12,
    Email13 = 13
}
