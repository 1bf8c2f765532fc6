namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Order state a request filters by; the codes are passed through as numbers.
/// </summary>
public enum OrderStateForRequest
{
}
