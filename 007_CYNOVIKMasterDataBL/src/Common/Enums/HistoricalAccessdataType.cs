namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// What was done with access data, written to the access-data history.
/// </summary>
public enum HistoricalAccessdataType
{
    Show = 1,
    ShowPassword = 2,
    Edit = 3,
    EditPassword = 4,
    GenerateOtp = 5
}
