namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Which article quantity the stock package sums up; the value is passed as its mode.
/// </summary>
public enum ArticleQuantityType
{
    Availability = 1
}
