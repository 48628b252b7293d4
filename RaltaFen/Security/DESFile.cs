using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RaltaFen.Security
{
    /// <summary>
    /// DES文件加密/解密（缓存文件存入本地时加密，使用时解密到 temp）
    /// </summary>
    public class DESFile
    {
        /// <summary>
        /// 由密钥文本得到DES的Key和IV（MD5摘要的前8字节为Key，后8字节为IV）
        /// </summary>
        private static DES makeDES(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("密钥不能为空", "key");
            }
            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            DES des = DES.Create();
            byte[] k = new byte[8];
            byte[] iv = new byte[8];
            Array.Copy(hash, 0, k, 0, 8);
            Array.Copy(hash, 8, iv, 0, 8);
            des.Key = k;
            des.IV = iv;
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }

        /// <summary>
        /// 读源文件，经加密/解密写到目标文件；源与目标相同时先写临时文件再替换；出错时不留下目标文件
        /// </summary>
        private static void transform(string srcFile, string destFile, string key, bool encrypt)
        {
            if (string.IsNullOrWhiteSpace(srcFile) || string.IsNullOrWhiteSpace(destFile))
            {
                throw new ArgumentException("文件名不能为空");
            }
            if (!File.Exists(srcFile))
            {
                throw new FileNotFoundException("文件不存在", srcFile);
            }
            bool samePath = string.Equals(Path.GetFullPath(srcFile), Path.GetFullPath(destFile), StringComparison.OrdinalIgnoreCase);
            string outFile = samePath ? destFile + ".tmp" : destFile;
            using (DES des = makeDES(key))
            {
                try
                {
                    using (FileStream fin = new FileStream(srcFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (FileStream fout = new FileStream(outFile, FileMode.Create, FileAccess.Write))
                    using (ICryptoTransform tf = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
                    using (CryptoStream cs = new CryptoStream(fout, tf, CryptoStreamMode.Write))
                    {
                        fin.CopyTo(cs);
                        cs.FlushFinalBlock();
                    }
                }
                catch
                {
                    if (File.Exists(outFile))
                    {
                        File.Delete(outFile);
                    }
                    throw;
                }
            }
            if (samePath)
            {
                File.Delete(destFile);
                File.Move(outFile, destFile);
            }
        }

        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="srcFile">原文件</param>
        /// <param name="destFile">加密后的文件</param>
        /// <param name="key">密钥</param>
        public static void EncryptFile(string srcFile, string destFile, string key)
        {
            transform(srcFile, destFile, key, true);
        }

        /// <summary>
        /// 解密文件（密钥不对时抛出 CryptographicException）
        /// </summary>
        /// <param name="srcFile">加密的文件</param>
        /// <param name="destFile">解密后的文件</param>
        /// <param name="key">密钥</param>
        public static void DecryptFile(string srcFile, string destFile, string key)
        {
            transform(srcFile, destFile, key, false);
        }
    }
}
