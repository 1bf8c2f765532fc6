using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Serilog;

namespace JalraRo.Api.Security;

/// <summary>
/// Encrypt and Decrypt must derive key and IV identically, or values written by one cannot be read
/// by the other.
/// </summary>
public static class PasswordHelper
{
    private static readonly string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

    private static readonly byte[] Salt = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");

    public static string? Encrypt(string clearText)
    {
        if (clearText is null) return default;
        // UTF-16 bytes, so Decrypt must decode with Encoding.Unicode as well.
        var clearBytes = Encoding.Unicode.GetBytes(clearText);
        using var encryptor = Aes.Create();
        // Key and IV come from one PBKDF2 stream, in that order: the first 32 bytes are the key,
        // the next 16 the IV. Changing order, iteration count or hash makes stored values
        // unreadable.
        var pdb = new Rfc2898DeriveBytes(EncryptionKey, Salt, 1000,HashAlgorithmName.SHA256);
        encryptor.Key = pdb.GetBytes(32);
        encryptor.IV = pdb.GetBytes(16);
        using var ms = new MemoryStream();
        using (var cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
        {
            cs.Write(clearBytes, 0, clearBytes.Length);
            // Closing flushes the final padded block before ms is read.
            cs.Close();
        }

        clearText = Convert.ToBase64String(ms.ToArray());
        return clearText;
    }

    public static string? Decrypt(string? cipherText)
    {
        try
        {
            if (cipherText is null) return cipherText;
            // Restores '+' characters that arrive as spaces, as happens when Base64 passes through
            // URL decoding.
            var base64Text = cipherText.Replace(" ", "+");
            var cipherBytes = Convert.FromBase64String(base64Text);
            using var encryptor = Aes.Create();
            var pdb = new Rfc2898DeriveBytes(EncryptionKey, Salt, 1000,HashAlgorithmName.SHA256);
            encryptor.Key = pdb.GetBytes(32);
            encryptor.IV = pdb.GetBytes(16);
            using var ms = new MemoryStream();
            using (var cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
            {
                cs.Write(cipherBytes, 0, cipherBytes.Length);
                cs.Close();
            }

            return Encoding.Unicode.GetString(ms.ToArray());
        }
        catch 
        {
            // Any failure returns the input unchanged. GetEncryptedPassword relies on this to
            // recognise a plain text value.
            return cipherText;
        }
    }
    
    /// <summary>
    /// Gets a password from the configuration file. If the password is encrypted, it will be decrypted and returned.
    /// If the password is not encrypted, it will be encrypted and stored in the configuration file,
    /// if the current user is privileged to update the configuration file
    /// </summary>
    /// <param name="password"></param>
    /// <returns></returns>
    internal static string? GetEncryptedPassword(string? password)
    {
        var decryptedPassword = Decrypt(password);

        // Equal means decryption failed, so the value is treated as plain text. A null password
        // also takes this branch.
        if (decryptedPassword == password)
        {
            var path = Path.Combine(Helpers.PathHelper.GetBasePath(), "appsettings.json");
            // With an environment name set, only appsettings.{env}.json is read and rewritten,
            // e.g. Development gives appsettings.Development.json.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")))
                path = Path.Combine(Helpers.PathHelper.GetBasePath(),
                    $"appsettings.{Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT")}.json");

            var jsonString = File.ReadAllText(path);
            var jsonDocument = JsonSerializer.Deserialize<JsonNode>(jsonString);

            var section = jsonDocument["OracleDbSettings"];

            if (section != null)
                if (section["Password"]?.GetValue<string>() == password)
                {
                    if (OperatingSystem.IsWindows() && Helpers.PathHelper.HasWritePermissionOnFile(path))
                    {
                        // here we add the encrypted password to the appsettings.json file.
                        // if we do not have permission to write to the file, we still use the decrypted password
                        // we do not want to fail the application because of this
                        section["Password"] = Encrypt(password);
                        var updatedJsonOptions = new JsonSerializerOptions { WriteIndented = true };
                        // The whole file is rewritten from the parsed tree, indented.
                        var updatedJsonString = JsonSerializer.Serialize(jsonDocument, updatedJsonOptions);
                        File.WriteAllText(path, updatedJsonString);

                        // Returns the plain value for this run. Later starts find the encrypted
                        // form and decrypt it.
                        return decryptedPassword;
                    }
                    Log.Warning("Cannot encrypt db password. Missing write permission on file: " + path);
                }
        }

        return decryptedPassword;
    }
}
