namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Owner kind of an extra-field definition (ZusatzFelderDef.Typ). The numbers are the keys of the
/// owner-column map in AdditionalfieldHelper (1 customer, 3 article, 4 employee, 5 and 14 documents
/// such as tickets, 17 correspondence address, 31 offer movement, 32 order movement, 41 payment type,
/// 68 activity); New applies no kind filter.
/// </summary>
public enum AdditionalfieldType
{
    New = 0,
    Kunden = 1,
    Article = 3,
    Mitarbeiter = 4,
    Sales = 5,
    Ticket = 14,
    CorrespondenceAddress = 17,
    OfferMovement = 31,
    OrderMovement = 32,
    PaymentTyp = 41,
    Activity = 68
}
