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
        /// DES解密
        /// </summary>
        /// <param name="text">Base64密文</param>
        /// <param name="key">密钥,取前8个字节</param>
        /// <returns>明文</returns>
        public static string DecryptDES(string text, string key)
        {
            byte[] rgbKey = Encoding.UTF8.GetBytes(key).Take(8).ToArray();
            byte[] data = Convert.FromBase64String(text);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform transform = des.CreateDecryptor(rgbKey, rgbKey))
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
