/*
 * Two direction values, Incoming and Outgoing, numbered from one, so zero is not a defined member.
 */
namespace CYNOVIK.MasterData.BL.Common.Enums;

public enum StocktemplateDirectionType
{
    Incoming = 1,
    Outgoing = 2
}
