// Stand-in for the maker's Zalviria.Win.Core library: reversible AES encryption of text.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Zalviria.Win.Core.Exceptions;

namespace Zalviria.Win.Core.Utilities
{
    public static class CryptoUtility
    {
        private const string DEFAULT_KEY = "Zalviria.Win.Core";

        public static string Encode(string text)
        {
            return Encrypt(text, DEFAULT_KEY);
        }

        public static string Decode(string text)
        {
            return Decrypt(text, DEFAULT_KEY);
        }

        public static string Encrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text)) return text;
            try
            {
                using (var aes = Create(key))
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(text);
                        crypto.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
            catch (Exception ex) { throw new EncryptionException(102, ex.Message); }
        }

        public static string Decrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text)) return text;
            try
            {
                byte[] data = Convert.FromBase64String(text);
                using (var aes = Create(key))
                {
                    byte[] iv = new byte[16];
                    Array.Copy(data, iv, 16);
                    aes.IV = iv;
                    return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
                }
            }
            catch (Exception ex) { throw new DecryptionException(103, ex.Message); }
        }

        public static string Encrypt(string text, string passPhrase, string salt, string hashAlgorithm, int iterations, string initVector, int keySize)
        {
            return Encrypt(text, string.Join("|", passPhrase, salt, hashAlgorithm, iterations, initVector, keySize));
        }

        public static string Decrypt(string text, string passPhrase, string salt, string hashAlgorithm, int iterations, string initVector, int keySize)
        {
            return Decrypt(text, string.Join("|", passPhrase, salt, hashAlgorithm, iterations, initVector, keySize));
        }

        private static Aes Create(string key)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create()) aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
            return aes;
        }
    }
}
