// AES (Rijndael) encryption of the saved server data; the key string is hashed into a 256-bit key.
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class RijndaleEnc {

	/// <summary>
	/// Aes defaults to CBC with PKCS7 padding, so the output fills whole 16-byte blocks: 5 bytes of
	/// text give 16 bytes and 16 give 32.
	/// </summary>
	public byte[] Encrypt (string plainText, string key) {
		using (Aes aes = CreateAes (key)) {
			using (ICryptoTransform encryptor = aes.CreateEncryptor ()) {
				byte[] data = Encoding.UTF8.GetBytes (plainText);
				return encryptor.TransformFinalBlock (data, 0, data.Length);
			}
		}
	}

	public string Decrypt (byte[] cipherText, string key) {
		using (Aes aes = CreateAes (key)) {
			using (ICryptoTransform decryptor = aes.CreateDecryptor ()) {
				return Encoding.UTF8.GetString (decryptor.TransformFinalBlock (cipherText, 0, cipherText.Length));
			}
		}
	}

	/// <summary>
	/// The SHA-256 hash of the key string is the 32-byte AES-256 key, and the MD5 hash of that is
	/// the 16-byte IV. Decrypt rebuilds the same pair from the same string.
	/// </summary>
	Aes CreateAes (string key) {
		Aes aes = Aes.Create ();
		byte[] hash = SHA256.HashData (Encoding.UTF8.GetBytes (key));
		aes.Key = hash;
		aes.IV = MD5.HashData (hash);
		return aes;
	}
}
