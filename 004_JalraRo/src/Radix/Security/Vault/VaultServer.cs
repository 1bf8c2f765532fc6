using System.Security.Cryptography;
using System.Text;

namespace JalraRo.Radix.Security.Vault
{
    /// <summary>
    /// Holds the vault master key of one user while the vault is open and encrypts and decrypts
    /// single values with it.
    /// <para>
    /// Open derives 64 bytes from the master password and MasterPasswordSalt with PBKDF2
    /// (HMAC-SHA256, 600000 rounds). The first 32 bytes are the password check key,
    /// whose SHA-256 hash must equal MasterPasswordKey; the last 32 bytes are the AES key that
    /// decrypts EncryptedPrivateKey. The private key must belong to PublicKey and decrypts
    /// EncryptedVaultMasterKey.
    /// </para>
    /// <para>
    /// A value is encrypted with AES-256-GCM under the vault master key, with the value identifier
    /// (the id of the record that stores it) as associated data, so an encrypted value only
    /// decrypts for the record it was written for. The result is Base64 of nonce (12 bytes),
    /// tag (16 bytes) and cipher text.
    /// </para>
    /// </summary>
    public class VaultServer : IDisposable
    {
        private const int Iterations = 600000;
        private const int KeySize = 32;
        private const int NonceSize = 12;
        private const int TagSize = 16;

        private byte[] _vaultMasterKey;

        /// <summary>
        /// Unlocks the vault of the user benutzerId with its master password. Returns false when the
        /// master password is wrong or the credentials are missing or do not fit together; an open
        /// vault is closed first. benutzerId only names the user the credentials were read for; the
        /// key material is not tied to it, so the columns stay valid when copied between user rows.
        /// </summary>
        public bool Open(string benutzerId, string masterPassword, VaultCredentials credentials)
        {
            Dispose();

            if (string.IsNullOrEmpty(masterPassword) || credentials is null
                || string.IsNullOrWhiteSpace(credentials.PublicKey) || string.IsNullOrWhiteSpace(credentials.EncryptedPrivateKey)
                || string.IsNullOrWhiteSpace(credentials.EncryptedVaultMasterKey) || string.IsNullOrWhiteSpace(credentials.MasterPasswordKey)
                || string.IsNullOrWhiteSpace(credentials.MasterPasswordSalt))
            {
                return false;
            }

            var derived = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(masterPassword), Convert.FromBase64String(credentials.MasterPasswordSalt),
                Iterations, HashAlgorithmName.SHA256, 2 * KeySize);
            var privateKeyKey = derived[KeySize..];

            try
            {
                var passwordKeyHash = SHA256.HashData(derived.AsSpan(0, KeySize));

                if (!CryptographicOperations.FixedTimeEquals(passwordKeyHash, Convert.FromBase64String(credentials.MasterPasswordKey)))
                {
                    return false;
                }

                var privateKey = DecryptBytes(privateKeyKey, Convert.FromBase64String(credentials.EncryptedPrivateKey), null);

                using var rsa = RSA.Create();
                try
                {
                    rsa.ImportPkcs8PrivateKey(privateKey, out _);
                }
                finally
                {
                    CryptographicOperations.ZeroMemory(privateKey);
                }

                // the private key must be the one of the stored public key
                if (!rsa.ExportSubjectPublicKeyInfo().AsSpan().SequenceEqual(Convert.FromBase64String(credentials.PublicKey)))
                {
                    return false;
                }

                var vaultMasterKey = rsa.Decrypt(Convert.FromBase64String(credentials.EncryptedVaultMasterKey), RSAEncryptionPadding.OaepSHA256);

                if (vaultMasterKey.Length != KeySize)
                {
                    CryptographicOperations.ZeroMemory(vaultMasterKey);
                    return false;
                }

                _vaultMasterKey = vaultMasterKey;
                return true;
            }
            catch (CryptographicException)
            {
                return false;
            }
            finally
            {
                CryptographicOperations.ZeroMemory(derived);
                CryptographicOperations.ZeroMemory(privateKeyKey);
            }
        }

        /// <summary>
        /// Encrypts value for the record valueIdentifier and returns it as Base64.
        /// </summary>
        public string Encrypt(string valueIdentifier, string value)
        {
            var plain = Encoding.UTF8.GetBytes(value);
            var nonce = RandomNumberGenerator.GetBytes(NonceSize);
            var tag = new byte[TagSize];
            var cipher = new byte[plain.Length];

            using (var aes = new AesGcm(GetVaultMasterKey(), TagSize))
            {
                aes.Encrypt(nonce, plain, cipher, tag, Encoding.UTF8.GetBytes(valueIdentifier ?? ""));
            }

            return Convert.ToBase64String([.. nonce, .. tag, .. cipher]);
        }

        /// <summary>
        /// Decrypts a value that Encrypt returned for the same record valueIdentifier. Throws a
        /// CryptographicException when the value was encrypted for another record or another vault.
        /// </summary>
        public string Decrypt(string valueIdentifier, string encryptedValue)
        {
            return Encoding.UTF8.GetString(DecryptBytes(GetVaultMasterKey(), Convert.FromBase64String(encryptedValue),
                Encoding.UTF8.GetBytes(valueIdentifier ?? "")));
        }

        /// <summary>
        /// Decrypts encryptedValue with the opened vault vaultForDecrypt and encrypts it with this
        /// one, for the same record valueIdentifier.
        /// </summary>
        public string ReEncrypt(string valueIdentifier, string encryptedValue, VaultServer vaultForDecrypt)
        {
            return Encrypt(valueIdentifier, vaultForDecrypt.Decrypt(valueIdentifier, encryptedValue));
        }

        /// <summary>
        /// Closes the vault: the vault master key is wiped. The server can be opened again.
        /// </summary>
        public void Dispose()
        {
            if (_vaultMasterKey is not null)
            {
                CryptographicOperations.ZeroMemory(_vaultMasterKey);
                _vaultMasterKey = null;
            }

            GC.SuppressFinalize(this);
        }

        private byte[] GetVaultMasterKey()
        {
            return _vaultMasterKey ?? throw new InvalidOperationException("VAULT_CLOSED");
        }

        /// <summary>
        /// AES-256-GCM decryption of nonce, tag and cipher text.
        /// </summary>
        private static byte[] DecryptBytes(byte[] key, byte[] data, byte[] associatedData)
        {
            if (data.Length < NonceSize + TagSize)
            {
                throw new CryptographicException("Encrypted value is too short.");
            }

            var plain = new byte[data.Length - NonceSize - TagSize];

            using (var aes = new AesGcm(key, TagSize))
            {
                aes.Decrypt(data.AsSpan(0, NonceSize), data.AsSpan(NonceSize + TagSize), data.AsSpan(NonceSize, TagSize), plain, associatedData);
            }

            return plain;
        }
    }
}
