namespace CYNOVIK.MasterData.BL.Yetki.Attributes;

/// <summary>
/// Names the permission a request needs, one of the IMStaticPermissions constants. The attribute
/// only carries the name; it checks nothing by itself.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class CheckAuthorizationsAttribute : Attribute
{
    public string Permission { get; set; }
}
