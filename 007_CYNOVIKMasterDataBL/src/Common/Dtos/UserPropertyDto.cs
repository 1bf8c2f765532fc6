namespace CYNOVIK.MasterData.BL.Common.Dtos;

/// <summary>
/// One user-defined property (BENUTZERDEFPROPERTIES) with the value that applies to a user: the
/// user's own value, else the value of the user's group. RadixHelper.GetUserProperties reads the
/// definition columns under these names and fills UserId, GroupId and PropertyValue.
/// </summary>
public class UserPropertyDto
{
    public string Id { get; set; }

    public string Code { get; set; }

    public string FieldType { get; set; }

    public int? FieldLength { get; set; }

    public int? FieldDecimal { get; set; }

    public string FieldSpecInfo { get; set; }

    public int? ValueType { get; set; }

    public string UserId { get; set; }

    public string GroupId { get; set; }

    public string PropertyValue { get; set; }
}
