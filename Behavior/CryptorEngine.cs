/*
 * Converts strings to and from Base64 text by Triple DES encryption under a key derived from a
 * fixed passphrase. Both methods rebuild the same key the same way. The passphrase's UTF-8 bytes
 * are hashed with MD5 into 16 bytes, which serve as a two-key Triple DES key. ECB mode needs no
 * IV, so text from Encrypt decrypts with Decrypt and no other state. Null or empty input gives an
 * empty string in both directions.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Behavior
{
    public class CryptorEngine
    {
        const string SecurityKey = "YOUR-SECURITY-KEY";

        public static string Encrypt(string toEncrypt)
        {
            if (string.IsNullOrEmpty(toEncrypt))
                return string.Empty;

            var toEncryptString = Encoding.UTF8.GetBytes(toEncrypt);
            var hashProvider = new MD5CryptoServiceProvider();
            var securityKey = hashProvider.ComputeHash(Encoding.UTF8.GetBytes(SecurityKey));
            hashProvider.Clear();

            var desProvider = new TripleDESCryptoServiceProvider()
            {
                Key = securityKey,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var cryptographicTransform = desProvider.CreateEncryptor();

            var result = cryptographicTransform.TransformFinalBlock(toEncryptString, 0, toEncryptString.Length);
            desProvider.Clear();
            // PKCS7 pads to whole 8-byte blocks. A 5-byte input gives 8 cipher bytes, which become
            // 12 Base64 characters. An 8-byte input gets a full extra padding block, giving 16
            // bytes and 24 characters.
            return Convert.ToBase64String(result, 0, result.Length);
        }

        public static string Decrypt(string cipherString)
        {
            if (string.IsNullOrEmpty(cipherString))
                return string.Empty;

            // Text that isn't valid Base64 throws FormatException here, before any key work is
            // done.
            var toDecryptBytes = Convert.FromBase64String(cipherString);
            var hashProvider = new MD5CryptoServiceProvider();
            byte[] securityKey = hashProvider.ComputeHash(Encoding.UTF8.GetBytes(SecurityKey));
            hashProvider.Clear();

            var desProvider = new TripleDESCryptoServiceProvider()
            {
                Key = securityKey,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            var cryptographicTransform = desProvider.CreateDecryptor();

            var result = cryptographicTransform.TransformFinalBlock(toDecryptBytes, 0, toDecryptBytes.Length);

            desProvider.Clear();

            return Encoding.UTF8.GetString(result);
        }
    }
}
