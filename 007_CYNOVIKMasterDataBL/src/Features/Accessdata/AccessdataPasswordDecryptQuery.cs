/*
 * Defines the MediatR query that asks for an access-data password by Id, and its result. The
 * result pairs the vault state with the password text.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Accessdata
{
    #region Result

    public class AccessdataPasswordDecryptResult
    {
        public VaultState VaultState { get; set; }
        public string? Data { get; set; }
    }

    #endregion
    #region Query

    /// <summary>
    /// Returns decrypted password by Id for accessdata.
    /// </summary>
    public class AccessdataPasswordDecryptQuery : IRequest<AccessdataPasswordDecryptResult>
    {
        public string? VaultSessionId { get; set; }
        public string Id { get; set; }
    }

    #endregion
}
