/*
 * Returns the vault session state together with the decrypted password text.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
    public class AccessdataPasswordDecryptResult
    {
        public VaultState VaultState { get; set; }
        public string Data { get; set; }
    }
}
