namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Field type of a quality characteristic (Qualitaetsmerkmale.FeldTyp).
/// </summary>
public enum QualityCharacteristicFieldType
{
    Decimal = 1,
    YesNo = 2,
    Selection = 3,
    List = 4
}
