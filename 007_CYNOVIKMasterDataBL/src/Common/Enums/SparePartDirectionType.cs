namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Direction of a spare part of an activity (AktErsatzteile.Richtung); AllDeposit and
/// AuswahlUmgebung are selections of the spare-part lists, never stored.
/// </summary>
public enum SparePartDirectionType
{
    Outgoing = 1,
    AllDeposit = 10,
    AuswahlUmgebung = 11
}
