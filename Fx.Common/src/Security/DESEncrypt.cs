/*
 * Converts strings to uppercase-hex DES ciphertext and back, and produces uppercase-hex MD5
 * digests. Encrypt and Decrypt each build their provider through CreateProvider, so both sides use
 * the same key and IV. Both return an empty string for null or empty input.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Fx.Common.Security
{
    /// <summary>
    /// DES加密解密，密文为大写十六进制；空串加密后仍为空串
    /// </summary>
    public static class DESEncrypt
    {
        private const string Key = "iMS@2010";

        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            using (DESCryptoServiceProvider des = CreateProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                // The CryptoStream must be disposed before ms.ToArray so that the final padded
                // block is flushed. With the default PKCS7 padding, "abc" (3 UTF-8 bytes) becomes
                // one 8-byte block, which is 16 hex characters.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] input = Encoding.UTF8.GetBytes(text);
                    cs.Write(input, 0, input.Length);
                }
                return ToHex(ms.ToArray());
            }
        }

        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            // Each pair of hex digits becomes one byte, so an odd trailing digit is dropped. A
            // pair that is not hex makes Convert.ToByte throw FormatException.
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++)
            {
                input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            using (DESCryptoServiceProvider des = CreateProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                // Disposing the stream processes the final block and strips the padding, so
                // ciphertext made with another key, or a truncated string, fails at this point.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// MD5摘要，大写十六进制
        /// </summary>
        public static string MD5(string text)
        {
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
            {
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
            }
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder ret = new StringBuilder();
            foreach (byte b in bytes)
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        private static DESCryptoServiceProvider CreateProvider()
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = Encoding.ASCII.GetBytes(Key);
            des.IV = Encoding.ASCII.GetBytes(Key);
            return des;
        }
    }
}
