namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Field type of an extra-field definition (ZusatzFelderDef.FeldTyp), as the helpers read it:
/// 2 number, 3 date, 4 logical; 8 is a selection whose code is kept as text.
/// </summary>
public enum AdditionalfieldFieldType
{
    Numeric = 2,
    Date = 3,
    Boolean = 4,
    Selection = 8
}
