namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Status of a document state (DokumenteZustaende.Status); the stored codes are passed through as numbers.
/// </summary>
public enum DocumentStateType
{
}
