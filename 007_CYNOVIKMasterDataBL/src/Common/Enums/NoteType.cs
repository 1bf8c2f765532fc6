namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Owner of a note; each maps to the parent type code the note tables store (KUN, KORRADR, ANG, AUF,
/// PRJ, LIEF).
/// </summary>
public enum NoteType
{
    Unknow = 0,
    Customer = 1,
    CorrespondenceAddress = 2,
    Offer = 3,
    Order = 4,
    Reclamation = 5,
    Supplier = 6
}
