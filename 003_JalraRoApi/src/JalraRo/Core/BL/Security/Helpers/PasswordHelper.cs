/*
 * Encrypts and decrypts strings with AES. The key and IV both come from a fixed passphrase and
 * salt through PBKDF2 (SHA-256, 1000 iterations), so a given input always produces the same Base64
 * text and Decrypt reverses Encrypt. GetEncryptedPassword uses Decrypt as a test: if the value
 * comes back unchanged, it treats it as plain text. When that plain text matches
 * OracleDbSettings.Password in appsettings.json and the file is writable, it rewrites the setting
 * in encrypted form. It returns the plain password in either case.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace JalraRo.Core.BL.Security.Helpers
{
	public static class PasswordHelper
	{
		private static readonly string encryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

		private static readonly byte[] salt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
											 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

		internal static string Encrypt(string clearText)
		{
			// A null input is returned as null rather than encrypted.
			if (clearText == null) return null;

			// UTF-16 bytes; Decrypt must decode with Encoding.Unicode to round-trip.
			byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
			using (Aes encryptor = Aes.Create())
			{
				Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(encryptionKey, salt, 1000, HashAlgorithmName.SHA256);
				// The first 32 derived bytes become the key and the next 16 the IV, so Decrypt
				// must draw them in this same order.
				encryptor.Key = pdb.GetBytes(32);
				encryptor.IV = pdb.GetBytes(16);
				using (MemoryStream ms = new MemoryStream())
				{
					using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
					{
						cs.Write(clearBytes, 0, clearBytes.Length);
						// Closing flushes the final padded block into ms before ToArray reads it.
						cs.Close();
					}
					clearText = Convert.ToBase64String(ms.ToArray());
				}
			}
			return clearText;
		}

		internal static string Decrypt(string cipherText)
		{
			try
			{
				if (cipherText == null) return cipherText;

				// Restores '+' characters that became spaces, for example after passing through a
				// URL query.
				string cipherTextCorrected = cipherText.Replace(" ", "+");
				byte[] cipherBytes = Convert.FromBase64String(cipherTextCorrected);
				using (Aes encryptor = Aes.Create())
				{
					Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(encryptionKey, salt, 1000, HashAlgorithmName.SHA256);
					encryptor.Key = pdb.GetBytes(32);
					encryptor.IV = pdb.GetBytes(16);
					using (MemoryStream ms = new MemoryStream())
					{
						using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
						{
							cs.Write(cipherBytes, 0, cipherBytes.Length);
							cs.Close();
						}
						cipherTextCorrected = Encoding.Unicode.GetString(ms.ToArray());
					}
				}
				return cipherTextCorrected;
			}
			catch
			{
				// Bad Base64 or padding returns the input unchanged, and GetEncryptedPassword
				// relies on this to detect plain text.
				return cipherText;
			}
		}

		//changing password in appsettings.json to encrypted password
		//need support elevated startup program
		internal static string GetEncryptedPassword(string password)
		{
			string decryptedPassword = Decrypt(password);
			if (decryptedPassword == password)//not encrypted
			{
				var settingsFolderPath = System.IO.Path.Combine(JalraRo.Api.Helpers.PathHelper.GetBasePath(), @"appsettings.json");

				dynamic appSettings = JsonConvert.DeserializeObject(
					System.IO.File.ReadAllText(settingsFolderPath));

				// The file is rewritten only when its stored value is exactly this password.
				if (appSettings != null &&
					appSettings["OracleDbSettings"]["Password"] == password)
				{
					if (JalraRo.Api.Helpers.PathHelper.HasWritePermissionOnFile(settingsFolderPath))
					{
						appSettings["OracleDbSettings"]["Password"] = Encrypt(password);
						string output = JsonConvert.SerializeObject(appSettings, Formatting.Indented);
						System.IO.File.WriteAllText(settingsFolderPath, output);
					}
				}
			}
			return decryptedPassword;
		}
	}
}
