using System.Security.Cryptography;
using System.Text;
using JalraRo.Radix.Security.Vault;

namespace Backend.Tests;

/// <summary>
/// Vault (004 VaultServer): a value encrypted through an opened vault decrypts to the same text, and
/// a wrong master password does not open it. The credentials are made here in the stored format
/// that VaultServer documents, with keys generated for the test.
/// </summary>
public class VaultTests
{
    [Fact]
    public void Opened_vault_decrypts_what_it_encrypted_and_a_wrong_master_password_fails()
    {
        var credentials = CreateCredentials("correct horse battery staple");

        using var vault = new VaultServer();
        Assert.True(vault.Open("BEN00000000001", "correct horse battery staple", credentials));

        var encrypted = vault.Encrypt("KZD00000000001", "S3cret-Pässwort");
        Assert.NotEqual("S3cret-Pässwort", encrypted);
        Assert.Equal("S3cret-Pässwort", vault.Decrypt("KZD00000000001", encrypted));

        using var wrong = new VaultServer();
        Assert.False(wrong.Open("BEN00000000001", "wrong password", credentials));
        Assert.ThrowsAny<InvalidOperationException>(() => wrong.Decrypt("KZD00000000001", encrypted));
    }

    /// <summary>
    /// PBKDF2-SHA256 (600000 rounds, 64 bytes): hash of the first half is MasterPasswordKey, the second
    /// half encrypts the PKCS#8 private key with AES-GCM; the vault master key is RSA-OAEP-SHA256
    /// encrypted with the public key.
    /// </summary>
    private static VaultCredentials CreateCredentials(string masterPassword)
    {
        var salt = RandomNumberGenerator.GetBytes(16);
        var derived = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(masterPassword), salt, 600000, HashAlgorithmName.SHA256, 64);

        using var rsa = RSA.Create(2048);
        var privateKey = rsa.ExportPkcs8PrivateKey();
        var nonce = RandomNumberGenerator.GetBytes(12);
        var tag = new byte[16];
        var cipher = new byte[privateKey.Length];
        using (var aes = new AesGcm(derived[32..], 16))
        {
            aes.Encrypt(nonce, privateKey, cipher, tag);
        }

        return new VaultCredentials
        {
            PublicKey = Convert.ToBase64String(rsa.ExportSubjectPublicKeyInfo()),
            EncryptedPrivateKey = Convert.ToBase64String([.. nonce, .. tag, .. cipher]),
            EncryptedVaultMasterKey = Convert.ToBase64String(rsa.Encrypt(RandomNumberGenerator.GetBytes(32), RSAEncryptionPadding.OaepSHA256)),
            MasterPasswordKey = Convert.ToBase64String(SHA256.HashData(derived.AsSpan(0, 32))),
            MasterPasswordSalt = Convert.ToBase64String(salt),
        };
    }
}
