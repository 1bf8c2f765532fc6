/*
 * Result of an OTP request: the vault state, plus the code and its remaining seconds when one was
 * generated.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.Accessdata
{
    #region Result

    public class AccessdataOtpResult
    {
        public VaultState VaultState { get; set; }
        public AccessdataOtpDto? Data { get; set; }
    }

    #endregion

    #region Dto

    public class AccessdataOtpDto
    {
        public string? Otp { get; set; }
        public long RemainingSeconds { get; set; }
    }

    #endregion
}
