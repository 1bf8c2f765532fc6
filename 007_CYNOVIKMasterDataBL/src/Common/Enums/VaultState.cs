/*
 * Vault states where Inactiv is zero, the value an unset field takes.
 */
namespace CYNOVIK.MasterData.BL.Common.Enums;

public enum VaultState
{
    Inactiv=0,
    SessionOpen=1,
    SessionClosed=2
}
