/*
 * Encrypt and Decrypt convert strings to and from AES ciphertext carried as Base64. Both take the
 * same fixed key and IV from UTF-8 strings, so only text encrypted here decrypts here. The
 * settings Aes.Create supplies by default apply, which are CBC mode and PKCS7 padding.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Lannonia
{
    class Cryptation
    {

        /// <summary>
        /// The UTF-8 byte length of the key must be 32 and the IV must be 16, or assigning aes.Key
        /// or aes.IV throws.
        /// </summary>
        private static readonly string key = "<AES-256-KEY-32-CHARACTERS-HERE>"; // 32 chars for AES-256
        private static readonly string iv = "<AES-IV-16-CHAR>";                 // 16 chars for AES IV

        public static string Encrypt(string plainText)
        {
            using var aes = Aes.Create();
            aes.Key = Encoding.UTF8.GetBytes(key);
            aes.IV = Encoding.UTF8.GetBytes(iv);

            using var ms = new MemoryStream();
            // The writer and crypto stream are disposed before ms.ToArray, which flushes the final
            // padded block; reading the buffer earlier would truncate the output.
            using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
            using (var sw = new StreamWriter(cs))
            {
                sw.Write(plainText);
            }

            return Convert.ToBase64String(ms.ToArray());
        }

        public static string Decrypt(string cipherText)
        {
            using var aes = Aes.Create();
            aes.Key = Encoding.UTF8.GetBytes(key);
            aes.IV = Encoding.UTF8.GetBytes(iv);

            // Input that is not valid Base64 throws FormatException here.
            var buffer = Convert.FromBase64String(cipherText);
            using var ms = new MemoryStream(buffer);
            using var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read);
            using var sr = new StreamReader(cs);

            return sr.ReadToEnd();
        }
    }
}
