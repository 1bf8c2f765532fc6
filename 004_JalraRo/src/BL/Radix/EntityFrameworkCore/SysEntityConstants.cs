namespace JalraRo.Radix.BL.EntityFrameworkCore;

/// <summary>
/// Column lengths shared by the Radix tables: ids are Char(14) (company id + 11), company ids Char(3).
/// </summary>
public static class SysEntityConstants
{
    public const int MaxLenId = 14;
    public const int MaxLenFirmaId = 3;
}
