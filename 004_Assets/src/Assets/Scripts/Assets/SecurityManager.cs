/*
 * Encrypts and decrypts strings with AES in CBC mode with PKCS7 padding, producing and reading
 * Base64 text. Both directions build the cipher from the same passphrase in CreateAes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public static class SecurityManager
{
	public static string Encrypt(string key, string plainText)
	{
		using (Aes aes = CreateAes(key))
		using (ICryptoTransform encryptor = aes.CreateEncryptor())
		{
			byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
			byte[] cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
			return Convert.ToBase64String(cipherBytes);
		}
	}

	public static string Decrypt(string key, string cipherText)
	{
		using (Aes aes = CreateAes(key))
		using (ICryptoTransform decryptor = aes.CreateDecryptor())
		{
			byte[] cipherBytes = Convert.FromBase64String(cipherText.Trim());
			byte[] plainBytes = decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
			return Encoding.UTF8.GetString(plainBytes);
		}
	}

	private static Aes CreateAes(string key)
	{
		byte[] keyBytes = Encoding.UTF8.GetBytes(key);
		Aes aes = Aes.Create();
		aes.Mode = CipherMode.CBC;
		aes.Padding = PaddingMode.PKCS7;
		// SHA-256 gives a 32-byte AES-256 key and MD5 gives a 16-byte, block-sized IV, both from
		// the passphrase alone, so Decrypt rebuilds the same pair.
		aes.Key = SHA256.HashData(keyBytes);
		aes.IV = MD5.HashData(keyBytes);
		return aes;
	}
}
