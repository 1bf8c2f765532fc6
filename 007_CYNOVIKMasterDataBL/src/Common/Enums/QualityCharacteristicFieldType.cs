namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Field type of a quality characteristic (Qualitaetsmerkmale.FeldTyp), as the write path reads it:
/// 2 number, 3 yes/no, 4 a code from the detail list (Selection and List name the same type).
/// </summary>
public enum QualityCharacteristicFieldType
{
    Decimal = 2,
    YesNo = 3,
    Selection = 4,
    List = 4
}
