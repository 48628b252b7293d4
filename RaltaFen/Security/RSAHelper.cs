using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RaltaFen.Security
{
    /// <summary>
    /// RSA解密（密钥由调用方给出，本类不带密钥）
    /// </summary>
    public class RSAHelper
    {
        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="text">密文：Base64，按密钥长度分块（PKCS#1 v1.5）</param>
        /// <param name="key">含私钥的RSA密钥（XML格式 &lt;RSAKeyValue&gt;）</param>
        /// <returns>明文（UTF-8）；密文或密钥为空时返回空字符串</returns>
        public static string DecryptString(string text, string key)
        {
            if (string.IsNullOrWhiteSpace(text) || string.IsNullOrWhiteSpace(key))
            {
                return "";
            }
            byte[] data = Convert.FromBase64String(text.Trim());
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(key);
                int block = rsa.KeySize / 8;
                if (data.Length == 0 || data.Length % block != 0)
                {
                    throw new CryptographicException("密文长度与密钥不符");
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    for (int i = 0; i < data.Length; i += block)
                    {
                        byte[] part = new byte[block];
                        Array.Copy(data, i, part, 0, block);
                        byte[] plain = rsa.Decrypt(part, false);
                        ms.Write(plain, 0, plain.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }
    }
}
