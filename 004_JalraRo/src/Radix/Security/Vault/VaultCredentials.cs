namespace JalraRo.Radix.Security.Vault
{
    /// <summary>
    /// Vault key material of one user, as stored in the user row (Benutzer). All values are
    /// Base64 strings; VaultServer.Open unlocks them with the user's master password.
    /// </summary>
    public class VaultCredentials
    {
        /// <summary>
        /// RSA public key of the user (DER SubjectPublicKeyInfo). The vault master key is handed to
        /// a user by encrypting it with this key.
        /// </summary>
        public string PublicKey { get; set; }

        /// <summary>
        /// RSA private key of the user (DER PKCS#8), encrypted with AES-256-GCM under the key derived
        /// from the master password: nonce (12 bytes), tag (16 bytes), cipher text.
        /// </summary>
        public string EncryptedPrivateKey { get; set; }

        /// <summary>
        /// The 256-bit vault master key, encrypted with the user's RSA public key (OAEP, SHA-256).
        /// Every value in the vault is encrypted with this key.
        /// </summary>
        public string EncryptedVaultMasterKey { get; set; }

        /// <summary>
        /// SHA-256 hash of the password check key derived from the master password; Open compares
        /// it to tell a wrong master password.
        /// </summary>
        public string MasterPasswordKey { get; set; }

        /// <summary>
        /// Salt for deriving the keys from the master password (PBKDF2).
        /// </summary>
        public string MasterPasswordSalt { get; set; }
    }
}
