namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Whether the status of electronic dispatch is queried for a customer; the stored codes are passed
/// through as numbers.
/// </summary>
public enum ElectronicDispatchStatusQueryType
{
}
