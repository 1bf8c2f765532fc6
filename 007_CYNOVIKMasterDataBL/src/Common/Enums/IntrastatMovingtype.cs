namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Intrastat kind of movement of an article (IntraArtBewegung); the stored codes are passed through
/// as numbers.
/// </summary>
public enum IntrastatMovingtype
{
}
