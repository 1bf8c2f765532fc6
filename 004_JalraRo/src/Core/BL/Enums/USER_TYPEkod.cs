namespace JalraRo.Core.BL.Enums;

/// <summary>
/// User type codes carried as a login's access level. A normal user has level 0, the level the
/// other login services give.
/// </summary>
public static class USER_TYPEkod
{
    public const int NORMAL = 0;
}
