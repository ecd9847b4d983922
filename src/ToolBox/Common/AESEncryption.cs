/*
 * Encrypts and decrypts strings with DES. Encryption turns the text into UTF-8 bytes, runs them
 * through a DES transform built from the key, and returns Base64. Decryption reverses those steps
 * and needs the same key string.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ToolBox.Common
{
    /// <summary>
    /// 加密解密(DES)
    /// </summary>
    public static class AESEncryption
    {
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥,取前8个字节</param>
        /// <returns>Base64密文</returns>
        public static string EncryptDES(string text, string key)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                // The same 8 bytes serve as both the DES key and the IV. The default CBC mode with
                // PKCS7 padding then applies, so "hello" (5 bytes) becomes one 8-byte block, which
                // is 12 Base64 characters.
                byte[] rgbKey = GetKey(key);
                return Convert.ToBase64String(Transform(des.CreateEncryptor(rgbKey, rgbKey), Encoding.UTF8.GetBytes(text)));
            }
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="text">Base64密文</param>
        /// <param name="key">密钥,取前8个字节</param>
        /// <returns>明文</returns>
        public static string DecryptDES(string text, string key)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] rgbKey = GetKey(key);
                return Encoding.UTF8.GetString(Transform(des.CreateDecryptor(rgbKey, rgbKey), Convert.FromBase64String(text)));
            }
        }

        private static byte[] GetKey(string key)
        {
            // This cuts at 8 bytes, not 8 characters. A key of "12345678abc" uses "12345678". A
            // key whose UTF-8 form is under 8 bytes gives a key size DES does not accept, so
            // creating the transform throws.
            return Encoding.UTF8.GetBytes(key).Take(8).ToArray();
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (transform)
            {
                // TransformFinalBlock handles the whole buffer in one call, including padding. The
                // using disposes the transform that the caller created inline.
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
