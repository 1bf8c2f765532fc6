namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Owner kind of an extra-field definition (ZusatzFelderDef.Typ). The numbers are the keys of the
/// owner-column map in AdditionalfieldHelper (1 customer, 4 employee, 5 document, 17 correspondence
/// address, 31 offer movement, 32 order movement, 41 payment type); New applies no kind filter.
/// </summary>
public enum AdditionalfieldType
{
    New = 0,
    Kunden = 1,
    Mitarbeiter = 4,
    Sales = 5,
    CorrespondenceAddress = 17,
    OfferMovement = 31,
    OrderMovement = 32,
    PaymentTyp = 41
}
