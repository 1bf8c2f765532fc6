namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Entry in the customer and supplier list; the stored codes are passed through as numbers.
/// </summary>
public enum EntryCustomerSupplierListType
{
}
