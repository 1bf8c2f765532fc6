/*
 * Controls per-session access to a vault. The vault counts as active only when the company setting
 * SM/VAULTACTIVE trims to "1". Access opens a VaultServer with the current user's stored key
 * material and master password, then caches the open vault in MemoryCache.Default under "VAULT_" +
 * userId + "_" + sessionId for VAULTOPENDURATION minutes. GetVaultState and IfActiveGetOpen only
 * read that cache. Access must therefore succeed for a session before IfActiveGetOpen can return a
 * vault. When the vault is inactive, Access returns true and IfActiveGetOpen returns null.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Radix.Security.Vault;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Resources;
using Microsoft.EntityFrameworkCore;
using System.Runtime.Caching;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public static class VaultHelper
    {
        #region public

        /// <summary>
        /// Thrown by IfActiveGetOpen when the vault is active but no cache entry exists for this
        /// user and session.
        /// </summary>
        public class VaultClosedException : Exception
        {
            public VaultClosedException() : base("VAULT_CLOSED")
            {
            }
        }

        /// <summary>
        /// Holds an opened VaultServer. The private constructor means instances come only from
        /// Open, and one cached instance serves every request in the same user session.
        /// </summary>
        public class OpenVault
        {
            protected VaultServer _vaultServer;

            /// <summary>
            /// Protected so that ReEncrypt can hand another instance's server to
            /// VaultServer.ReEncrypt.
            /// </summary>
            protected VaultServer Server
            {
                get { return _vaultServer; }
            }

            private OpenVault(VaultServer server)
            {
                _vaultServer = server;
            }

            /// <summary>
            /// Returns a wrapper only when VaultServer.Open reports success. Any failure, whether
            /// Open returns false or throws, ends in an InvalidOperationException.
            /// </summary>
            public static OpenVault Open(string benutzerId, string masterPassword, VaultCredentials credentials)
            {
                var vaultServer = new VaultServer();

                try
                {
                    vaultServer.Dispose();

                    if (vaultServer.Open(benutzerId, masterPassword, credentials))
                    {
                        return new OpenVault(vaultServer);
                    }

                    throw new InvalidOperationException(Localize.ID_WRONG_MASTER_PASSWORD_OR_VAULT_PARAMETERS);
                }
                catch
                {
                    throw new InvalidOperationException(Localize.ID_FAILED_TO_OPEN_VAULT);
                }
            }

            public string Encrypt(string valueIdentifier, string value)
            {
                return _vaultServer.Encrypt(valueIdentifier, value);
            }

            public string Decrypt(string valueIdentifier, string encryptedValue)
            {
                return _vaultServer.Decrypt(valueIdentifier, encryptedValue);
            }

            /// <summary>
            /// Passes vaultForDecrypt's server to this server's ReEncrypt for the same value
            /// identifier.
            /// </summary>
            public string ReEncrypt(string valueIdentifier, string encryptedValue, OpenVault vaultForDecrypt)
            {
                return _vaultServer.ReEncrypt(valueIdentifier, encryptedValue, vaultForDecrypt.Server);
            }
        }

        /// <summary>
        /// The active check runs first, so an inactive vault reports Inactiv even if a cache entry
        /// for the session still exists.
        /// </summary>
        public static async Task<VaultState> GetVaultState(UserContext userContext, IPackAcslib packAcslib,
            ICurrentUserResolverService currentUserResolverService, string sessionId, CancellationToken cancellationToken)
        {
            var userId = currentUserResolverService.GetUserID();

            var isActive = await IsActive(userContext, packAcslib, currentUserResolverService, cancellationToken);

            if (!isActive)
            {
                return VaultState.Inactiv;
            }

            var isOpen = IsOpen(userId, sessionId);

            if (isOpen)
            {
                return VaultState.SessionOpen;
            }

            return VaultState.SessionClosed;
        }

        /// <summary>
        /// Returns true or throws, never false. A password is required only when the vault is
        /// active and this user and session have no cache entry.
        /// </summary>
        public static async Task<bool> Access(UserContext userContext, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService,
                                                string sessionId, string masterPassword, CancellationToken cancellationToken)
        {
            var userId = currentUserResolverService.GetUserID();

            // Ist Tresor aktiv?
            if (await IsActive(userContext, packAcslib, currentUserResolverService, cancellationToken))
            {
                // Sind wir geöffnet?

                if (!IsOpen(userId, sessionId))
                {
                    // Masterpassword wird benötigt, wir versuchen zu öffnen
                    if (string.IsNullOrWhiteSpace(masterPassword))
                    {
                        throw new InvalidOperationException(Localize.ID_MISSING_MASTERPASSWORD);
                    }

                    var benutzer = await userContext.Benutzer.Where(q => q.ID == userId)
                        .Select(q => new { q.ID, q.Kode, q.PublicKey, q.EncryptedPrivateKey, q.EncryptedVaultMasterKey, q.MasterPasswordKey, q.MasterPasswordSalt })
                        .FirstOrDefaultAsync(cancellationToken);

                    if (benutzer is null)
                    {
                        throw new InvalidOperationException(Localize.ID_BENUTZER_NICHT_GEFUNDEN);
                    }

                    var vaultCredentials = new VaultCredentials
                    {
                        PublicKey = benutzer.PublicKey,
                        EncryptedPrivateKey = benutzer.EncryptedPrivateKey,
                        EncryptedVaultMasterKey = benutzer.EncryptedVaultMasterKey,
                        MasterPasswordKey = benutzer.MasterPasswordKey,
                        MasterPasswordSalt = benutzer.MasterPasswordSalt,
                    };
                    try
                    {
                        var openVault = OpenVault.Open(benutzer.ID, masterPassword, vaultCredentials);

                        // The duration is read only after a successful open. It sets how long the
                        // cache entry lives.
                        var durationInMinutes = await GetOpenDurationInMinutes(userContext, packAcslib, currentUserResolverService, cancellationToken);

                        // MemoryCache.Add keeps an existing entry instead of replacing it. The
                        // IsOpen check above normally ensures no entry exists.
                        Cache.Set(openVault, benutzer.ID, sessionId, durationInMinutes);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A failure while opening, reading the duration or caching is rethrown
                        // with its message and inner exception text appended.
                        throw new InvalidOperationException(Localize.ID_FAILED_TO_OPEN_VAULT + " " + ex.Message + " - " + ex.InnerException);
                    }
                }

                return true;
            }
            return true;
        }

        /// <summary>
        /// A null result means the vault feature is off. When it is on, a missing session entry
        /// throws VaultClosedException rather than returning null.
        /// </summary>
        public static async Task<OpenVault?> IfActiveGetOpen(UserContext userContext, IPackAcslib packAcslib,
            ICurrentUserResolverService currentUserResolverService, string sessionId, CancellationToken cancellationToken)
        {
            var userId = currentUserResolverService.GetUserID();

            if (await IsActive(userContext, packAcslib, currentUserResolverService, cancellationToken))
            {
                var openVault = Cache.Get(userId, sessionId);

                return openVault is null ? throw new VaultClosedException() : openVault;
            }

            return null;
        }
        #endregion

        #region private

        /// <summary>
        /// The setting must equal "1" after trimming. For example, " 1 " gives true, while "true",
        /// "0" or a blank value give false.
        /// </summary>
        private static async Task<bool> IsActive(UserContext userContext, IPackAcslib packAcslib,
            ICurrentUserResolverService currentUserResolverService, CancellationToken cancellationToken)
        {
            var companyId = currentUserResolverService.GetCompanyID();

            var vaultActive = await packAcslib.GeteinstellungendataAsync(userContext, companyId, "SM", "VAULTACTIVE", "");

            if (!string.IsNullOrWhiteSpace(vaultActive) && vaultActive.Trim() == "1")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A missing or unparsable setting gives 0, because TryParse sets its out value to 0 on
        /// failure. A value of "30" gives 30 minutes.
        /// </summary>
        private static async Task<int> GetOpenDurationInMinutes(UserContext userContext, IPackAcslib packAcslib,
            ICurrentUserResolverService currentUserResolverService, CancellationToken cancellationToken)
        {
            var durationInMinutes = 0;

            var companyId = currentUserResolverService.GetCompanyID();

            var vaultOpenDuration = await packAcslib.GeteinstellungendataAsync(userContext, companyId, "SM", "VAULTOPENDURATION", "");

            if (!string.IsNullOrWhiteSpace(vaultOpenDuration))
            {
                _ = int.TryParse(vaultOpenDuration, out durationInMinutes);
            }

            return durationInMinutes;
        }

        /// <summary>
        /// Checks only whether the entry is present; MemoryCache does not return expired entries.
        /// </summary>
        private static bool IsOpen(string userId, string sessionId)
        {
            var isOnepn = Cache.Get(userId, sessionId);

            return isOnepn is not null;
        }
        #endregion

        #region cache

        /// <summary>
        /// Uses the process-wide MemoryCache.Default, so open vaults are lost on restart and are
        /// not shared between processes. Expiry is absolute and is not extended by use. With 0
        /// minutes the entry expires at once, so the session counts as closed again on the next
        /// check.
        /// </summary>
        private static class Cache
        {
            public static void Set(OpenVault vault, string userId, string vaultSessionId, int durationInMinutes)
            {
                var cache = MemoryCache.Default;

                var policy = new CacheItemPolicy
                {
                    AbsoluteExpiration = DateTime.Now.AddSeconds(durationInMinutes * 60),
                };

                cache.Add("VAULT_" + userId + "_" + vaultSessionId, vault, policy);
            }

            public static OpenVault? Get(string userId, string sessionId)
            {
                return MemoryCache.Default.Get("VAULT_" + userId + "_" + sessionId) as OpenVault;
            }
        }
        #endregion
    }
}
