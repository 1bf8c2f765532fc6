namespace CYNOVIK.MasterData.BL.Common.Dtos;

/// <summary>
/// Disabled state of a company in the company list; no caller sets or reads members of it.
/// </summary>
public class DisableDto
{
}
