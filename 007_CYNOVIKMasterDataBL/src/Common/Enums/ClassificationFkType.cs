namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Owner kind of a classification definition (KlassifizierungsDef.Typ), numbered like the owner kinds
/// of the extra fields. Calls and service tickets share the Ticket kind.
/// </summary>
public enum ClassificationFkType
{
    Undefined = 0,
    Customer = 1,
    Supplier = 2,
    Article = 3,
    Employee = 4,
    CorrespondenceAddress = 17,
    Serialnumber = 18,
    Contact = 21,
    SalesOpportunity = 62,
    Ticket = 15,
    ServiceTicket = Ticket,
    Promotion = 66
}
