/*
 * Static helpers used across the application: string and Base64 transforms, registry access under
 * HKEY_LOCAL_MACHINE, file paths beneath per-application folders keyed by appCode, a centred
 * loading indicator, image loading and resizing for WinForms controls, and process and Windows
 * service control. Encrypted media goes through EncryptFile, which writes an extension-less copy
 * through DESFile and deletes the source. DecryptFile decrypts that copy into a randomly named
 * hidden file in the app's temp folder, and GetImage loads such a file into memory and then
 * deletes it. Path helpers build on GetAppDataPath, and UrlToFileName throws for URLs that resolve
 * outside it.
 */
using RaltaFen.Security;
using KaiwaProjects;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace RaltaFen
{
    /// <summary>
    /// 工具
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Called after WriteFile and ResetImageList release large strings or bitmaps, so memory is
        /// reclaimed at once rather than at the collector's next own run.
        /// </summary>
        public static void CollectGC()
        {
            GC.Collect(); //GC
            GC.Collect(1);
            GC.Collect(2);
        }

        #region 字符串处理
        /// <summary>
        /// 移除空格和换行
        /// </summary>
        /// <param name="txt">要处理的字符串</param>
        /// <returns></returns>
        public static string RemoveTextCrLf(string txt)
        {
            // Null, empty or whitespace-only input gives an empty string, never null. For example,
            // " a b\r\n" becomes "ab". Only the ASCII space is removed, not tabs.
            var newTxt = "";
            if (!string.IsNullOrWhiteSpace(txt))
                newTxt = txt.Replace(" ", "").Replace("\r", "").Replace("\n", "");
            return newTxt;
        }

        /// <summary>
        /// Strips spaces and line breaks first, then ASCII commas and the full-width comma and full
        /// stop. For example, "1, 2。" becomes "12".
        /// </summary>
        public static string RemoveTextFormat(string txt)
        {
            var newTxt = "";
            if (!string.IsNullOrWhiteSpace(txt))
            {
                txt = RemoveTextCrLf(txt);
                newTxt = txt.Replace(",", "").Replace("，", "").Replace("。", "");
            }
            return newTxt;
        }

        /// <summary>
        /// 使用指定字符串左填充字符串
        /// </summary>
        /// <param name="paddingStr"></param>
        /// <param name="paddingNum"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string PaddingString(string paddingStr, int paddingNum, object val)
        {
            var str = "";
            // A blank paddingStr or a paddingNum of zero or less returns an empty string, even
            // when val is set.
            if (!string.IsNullOrWhiteSpace(paddingStr) && paddingNum > 0)
            {
                for (var i = 0; i < paddingNum; i++)
                {
                    str += paddingStr;
                }
                if (val != null)
                {
                    str += val.ToString();
                }
                if (!string.IsNullOrWhiteSpace(str) && str.Length > 0 && str.Length >= paddingNum)
                {
                    // Keeping only the last paddingNum characters right-aligns val in a fixed
                    // width. For example, ("0", 4, 7) builds "00007" and returns "0007". A longer
                    // val is cut from the left: ("0", 2, 123) gives "23".
                    str = str.Substring(str.Length - paddingNum);
                }
            }
            return str;
        }

        /// <summary>
        /// 所有都是大写
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsAllUpper(string str)
        {
            // Null or whitespace-only input returns false. Otherwise the result is true when no
            // ASCII lowercase letter appears, so "A1-" and "123" both count as upper.
            var isUpper = false;
            if (!string.IsNullOrWhiteSpace(str))
            {
                isUpper = !Regex.IsMatch(str, @"[a-z]");
            }
            return isUpper;
        }

        /// <summary>
        /// 所有都是小写
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsAllLower(string str)
        {
            // Mirrors IsAllUpper: true when no ASCII A–Z appears, so "123" also returns true here.
            var isLower = false;
            if (!string.IsNullOrWhiteSpace(str))
            {
                isLower = !Regex.IsMatch(str, @"[A-Z]");
            }
            return isLower;
        }

        /// <summary>
        /// 字符串转 Base64
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToBase64String(string str)
        {
            var output = "";
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Encodes the UTF-8 bytes; for example, "ab" becomes "YWI=". Whitespace-only input
                // returns "" instead of encoding the spaces.
                output = Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
            }
            return output;
        }

        /// <summary>
        /// Base64 转 字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string FromBase64String(string str)
        {
            var output = "";
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Throws FormatException for text that is not valid Base64. The bytes are decoded
                // as UTF-8 to pair with ToBase64String.
                byte[] bytes = Convert.FromBase64String(str);
                output = Encoding.UTF8.GetString(bytes);
            }
            return output;
        }

        public static string ReverseString(string str)
        {
            var output = "";
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Reverses UTF-16 code units, so a surrogate pair would be swapped. This does not
                // arise for the ASCII Base64 text that ToBase64R and FromBase64R pass in.
                var charArr = str.ToCharArray();
                Array.Reverse(charArr);
                output = new string(charArr);
            }
            return output;
        }

        /// <summary>
        /// 自定义 Encrypt
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToBase64R(string str)
        {
            var output = "";
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Example: "ab" → "YWI=" → "=IWY". FromBase64R undoes this by running the same two
                // steps in reverse order.
                output = ReverseString(ToBase64String(str)); // B64 + R
            }
            return output;
        }

        /// <summary>
        /// 自定义 Decrypt
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string FromBase64R(string str)
        {
            var output = "";
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Reversing first restores the Base64 text, so "=IWY" becomes "YWI=" and then
                // "ab".
                output = FromBase64String(ReverseString(str)); // R + B64 Decode
            }
            return output;
        }

        /// <summary>
        /// 将字符串转换为一个指定类型的枚举或者结构
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <returns></returns>
        public static T ToEnum<T>(string str)
        {
            try
            {
                // Parsing is case-sensitive and also accepts numeric strings. Any failure returns
                // default(T), including a null str or a T that is not an enum. For an enum that
                // default is the value 0.
                return (T)Enum.Parse(typeof(T), (string)str);
            }
            catch
            {
                return default(T);
            }
        }
        #endregion

        #region 注册表操作
        /// <summary>
        /// 注册表项是否存在
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool RegistryExist(string key)
        {
            var exists = false;
            if (!string.IsNullOrWhiteSpace(key))
            {
                // Keys are paths relative to HKEY_LOCAL_MACHINE. OpenSubKey returns null for a
                // missing key, and that null is how absence is detected.
                using (var regKey = Registry.LocalMachine.OpenSubKey(key))
                {
                    if (regKey != null)
                    {
                        exists = true;
                    }
                }
            }
            return exists;
        }

        /// <summary>
        /// 注册表项的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="defaultVal"></param>
        /// <returns></returns>
        public static object RegistryGetValue(string key, string name, object defaultVal)
        {
            // Returns null, not defaultVal, when key or name is blank or the key is missing.
            // defaultVal is returned only when the key exists but the named value does not.
            object val = null;
            if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(name))
            {
                using (var regKey = Registry.LocalMachine.OpenSubKey(key))
                {
                    if (regKey != null)
                    {
                        val = regKey.GetValue(name, defaultVal);
                        regKey.Close();
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// 注册表项的值 - string
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="defaultVal"></param>
        /// <returns></returns>
        public static string RegistryGetString(string key, string name, string defaultVal)
        {
            // Starting from defaultVal means blank arguments and a missing key both give it back.
            // Any stored type is turned into text with ToString; for example, a DWORD 5 becomes
            // "5".
            var val = defaultVal;
            if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(name))
            {
                var objVal = RegistryGetValue(key, name, defaultVal);
                if (objVal != null)
                {
                    val = (string)objVal.ToString();
                }
            }
            return val;
        }

        /// <summary>
        /// 注册表项的值 - int
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="defaultVal"></param>
        /// <returns></returns>
        public static int RegistryGetInt(string key, string name, int defaultVal)
        {
            // Convert.ToInt32 accepts both DWORD values and numeric strings. A non-numeric string
            // value throws FormatException instead of falling back to defaultVal.
            var val = defaultVal;
            if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(name))
            {
                var objVal = RegistryGetValue(key, name, defaultVal);
                if (objVal != null)
                {
                    val = (int)Convert.ToInt32(objVal);
                }
            }
            return val;
        }

        /// <summary>
        /// 注册表项设置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="val"></param>
        public static void RegistrySetValue(string key, string name, object val)
        {
            // A missing key makes this a silent no-op; the key is not created, so call
            // RegistryCreateKey first. SetValue chooses the registry type from the .NET type of
            // val; for example, an int becomes a DWORD.
            if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(name))
            {
                // Opening writable under HKEY_LOCAL_MACHINE normally needs administrator rights,
                // and without them OpenSubKey throws.
                using (var regKey = Registry.LocalMachine.OpenSubKey(key, true))
                {
                    if (regKey != null)
                    {
                        regKey.SetValue(name, val);
                        regKey.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 注册表项删除
        /// </summary>
        /// <param name="key"></param>
        public static void RegistryDeleteValue(string key, string name)
        {
            if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(name))
            {
                using (var regKey = Registry.LocalMachine.OpenSubKey(key, true))
                {
                    if (regKey != null)
                    {
                        // DeleteValue throws when the named value does not exist. A missing key is
                        // therefore silent, but a missing value is not.
                        regKey.DeleteValue(name);
                        regKey.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 创建注册表项
        /// </summary>
        /// <param name="key"></param>
        public static void RegistryCreateKey(string key)
        {
            var regKey = Registry.LocalMachine;
            // CreateSubKey opens the key if it already exists and creates any missing parent keys
            // along the path.
            regKey.CreateSubKey(key);
        }

        /// <summary>
        /// 删除注册表项
        /// </summary>
        /// <param name="key"></param>
        public static void RegistryDeleteKey(string key)
        {
            var regKey = Registry.LocalMachine;
            // Removes the key with all its subkeys and values, and throws when the key does not
            // exist.
            regKey.DeleteSubKeyTree(key);
        }
        #endregion

        #region Json对象处理
        /// <summary>
        /// 对象的数组属性
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static JArray JsonArr(JObject obj, string key)
        {
            JArray arr = null;
            if (obj != null && !string.IsNullOrWhiteSpace(key))
            {
                // Returns null for a missing key, a non-array value or an empty array, because
                // HasValues is false for []. Callers cannot tell an empty array from an absent
                // one.
                JToken jToken = obj[key];
                if (jToken != null && jToken.HasValues && jToken is JArray)
                {
                    arr = (JArray)jToken;
                }
            }
            return arr;
        }
        #endregion

        #region 通过后缀归类文件
        public static string GetMimeType(string fileExtension)
        {
            var mime = "";
            // Matching is exact and case-sensitive and expects the leading dot that
            // Path.GetExtension returns, so ".JPG" maps to an empty string. A null extension
            // throws.
            if (fileExtension.Equals(".jpg") || fileExtension.Equals(".jpeg"))
            {
                mime = "image/jpeg";
            }
            else if (fileExtension.Equals(".png"))
            {
                mime = "image/png";
            }
            else if (fileExtension.Equals(".bmp"))
            {
                mime = "image/bmp";
            }
            else if (fileExtension.Equals(".gif"))
            {
                mime = "image/gif";
            }
            else if (fileExtension.Equals(".mp4"))
            {
                mime = "video/mp4";
            }
            else if (fileExtension.Equals(".mp3"))
            {
                mime = "audio/mpeg";
            } 
            return mime;
        }

        public static bool IsImageFile(string fileExtension)
        {
            var isImgFile = false;
            if (fileExtension.Equals(".bmp")
                || fileExtension.Equals(".jpg")
                || fileExtension.Equals(".jpeg")
                || fileExtension.Equals(".png")
                || fileExtension.Equals(".gif"))
            {
                isImgFile = true;
            }
            return isImgFile;
        }

        public static bool IsVideoFile(string fileExtension)
        {
            var isVdoFile = false;
            // Audio extensions .mp3 and .wav are counted here as well. Matching is case-sensitive,
            // as in GetMimeType.
            if (fileExtension.Equals(".mp4")
                || fileExtension.Equals(".mp3")
                || fileExtension.Equals(".mov")
                || fileExtension.Equals(".flv")
                || fileExtension.Equals(".wav")
                || fileExtension.Equals(".wmv")
                || fileExtension.Equals(".avi"))
            {
                isVdoFile = true;
            }
            return isVdoFile;
        }
        #endregion

        #region 文件操作
        /// <summary>
        /// 读文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string ReadFile(string fileName)
        {
            string data = "";
            // FileShare.ReadWrite lets the file be read while another handle has it open for
            // writing. A missing file throws FileNotFoundException. The reader still honours a
            // byte order mark for another encoding.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader reader = new StreamReader(fs, Encoding.UTF8))
                {
                    data = reader.ReadToEnd();
                    return data;
                }
            }
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="data"></param>
        public static void WriteFile(string fileName, string data)
        {
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                // For a bare file name GetDirectoryName returns an empty string, and
                // CreateDirectory throws on it, so fileName must include a folder.
                var directory = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                else if (File.Exists(fileName))
                {
                    // Deleting first matters because opening a file marked Hidden, such as those
                    // from hideFile, with FileMode.Create throws UnauthorizedAccessException.
                    File.Delete(fileName);
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // Encoding.UTF8 writes a byte order mark at the start of the file, and
                    // ReadFile's UTF-8 reader skips it.
                    using (StreamWriter writer = new StreamWriter(fs, Encoding.UTF8))
                    {
                        writer.Write(data);
                        // Clearing the parameter lets CollectGC reclaim the string once no caller
                        // still references it.
                        data = null;
                        CollectGC();
                        return;
                    }
                }
            }
        }
        #endregion

        #region 指示器(PictureBox)
        /// <summary>
        /// Tag value that marks the loading PictureBox, so AddIndicator and RemoveIndicator can
        /// find it among the container's other controls.
        /// </summary>
        private static string ACTION_INDICATOR = "actionIndicator";
        /// <summary>
        /// 添加指示器
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static PictureBox AddIndicator(Control container)
        {
            // Reuses the first tagged PictureBox found and shows it if hidden, so repeated calls
            // do not stack indicators. A new one is created only when none exists. A null
            // container returns null.
            PictureBox pictureBox = null;
            if (container != null)
            {
                //查看是否存在指示器
                foreach (Control c in container.Controls)
                {
                    if (c is PictureBox && c.Tag != null && c.Tag.ToString() == ACTION_INDICATOR)
                    {
                        pictureBox = (PictureBox)c;
                        if (pictureBox.Visible)
                        {
                            break;
                        }
                        else
                        {
                            //预设为显示
                            pictureBox.Show();
                            break;
                        }
                    }
                }
                if (pictureBox == null)
                {
                    pictureBox = NewIndicator(container);
                }
            }
            return pictureBox;
        }

        /// <summary>
        /// 创建新的指示器
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static PictureBox NewIndicator(Control container)
        {
            var pictureBox = new PictureBox();
            pictureBox.Tag = ACTION_INDICATOR; //赋标识

            var image = RaltaFen.Properties.Resources.loading35;
            pictureBox.BackColor = Color.Transparent;
            pictureBox.Size = new Size(image.Width, image.Height);

            pictureBox.Image = image;
            // Centres the image in the container's current client area. For example, a 400x300
            // client and a 32x32 image give (184, 134). AnchorStyles.None then moves it in
            // proportion as the container resizes.
            pictureBox.Location = new Point((container.ClientSize.Width - pictureBox.Size.Width) / 2, (container.ClientSize.Height - pictureBox.Size.Height) / 2);
            pictureBox.Anchor = AnchorStyles.None;

            container.Controls.Add(pictureBox);

            // Placing it above controls added earlier keeps it from being hidden behind them.
            pictureBox.BringToFront();

            return pictureBox;
        }

        /// <summary>
        /// 移除指示器
        /// </summary>
        /// <param name="container"></param>
        public static void RemoveIndicator(Control container)
        {
            if (container != null)
            {
                //遍历容器内的控件
                foreach (Control c in container.Controls)
                {
                    // Only direct children are searched, not nested containers. Each match is
                    // removed through the two-argument overload.
                    if (c is PictureBox && c.Tag != null && c.Tag.ToString() == ACTION_INDICATOR)
                    {
                        var pb = (PictureBox)c;
                        RemoveIndicator(container, pb);
                    }
                }
            }
        }

        /// <summary>
        /// 移除指定指示器
        /// </summary>
        /// <param name="container"></param>
        /// <param name="indicator"></param>
        public static void RemoveIndicator(Control container, PictureBox indicator)
        {
            if (container != null && indicator != null)
            {
                // The Contains check makes removal a no-op for an indicator that is already gone
                // or belongs to another container.
                if (container.Controls.Contains(indicator))
                    container.Controls.Remove(indicator);
            }
        }
        #endregion

        #region 加密/解密File
        /// <summary>
        /// Key passed to DESFile by both EncryptFile and DecryptFile, so a file can be read back
        /// only with the same key it was written with.
        /// </summary>
        private static string FILE_KEY = "YOUR_FILE_ENCRYPTION_KEY";

        /// <summary>
        /// 文件存在并且长度大于零
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool FileIsExistsAndGood(string fileName)
        {
            // A zero-length file counts as not good, so EncryptFile and DecryptFile treat an empty
            // file like a missing one.
            var good = false;
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                if (File.Exists(fileName))
                {
                    FileInfo fileInfo = new FileInfo(fileName);
                    if (fileInfo.Length > 0)
                    {
                        good = true;
                    }
                }
            }
            return good;
        }


        #region 加密
        /// <summary>
        /// 加密后的文件名 - 把原文件名后缀去掉
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetEncryptFileName(string fileName)
        {
            string encryptFile = "";
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                // Cuts at the last dot in the whole path, so C:\a\b.jpg becomes C:\a\b. A path
                // with no dot, or with its only dot at index 0, is returned unchanged.
                var dotIdx = fileName.LastIndexOf(".");
                if (dotIdx > 0)
                {
                    encryptFile = fileName.Substring(0, dotIdx);
                }
                else
                {
                    encryptFile = fileName;
                }
            }
            return encryptFile;
        }

        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string EncryptFile(string fileName)
        {
            string newFile = "";
            if (FileIsExistsAndGood(fileName))
            {
                var tempFile = GetEncryptFileName(fileName);
                // The encrypted copy goes beside the source under the extension-less name. The
                // source is deleted only when the names differ, because for an extension-less name
                // the two paths are the same and deleting would remove the output. A missing or
                // empty source returns "".
                DESFile.EncryptFile(fileName, tempFile, FILE_KEY);
                if (tempFile != fileName)
                {
                    File.Delete(fileName);
                }

                newFile = tempFile;
            }
            return newFile;
        }
        #endregion

        #region 解密
        /// <summary>
        /// 重置 Temp 文件夹
        /// </summary>
        /// <param name="appCode"></param>
        public static void ResetTempPath(string appCode)
        {
            // Recursively deletes the app's temp folder, with every decrypted file in it, and
            // recreates it empty. A file still held open makes the delete throw IOException.
            var tempPath = GetAppTempPath(appCode);
            if (Directory.Exists(tempPath))
            {
                Directory.Delete(tempPath, true);
            }
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
        }

        /// <summary>
        /// temp 目录下，和原文件后缀一样的文件名
        /// </summary>
        /// <param name="appCode"></param>
        /// <param name="fileExt"></param>
        /// <returns></returns>
        private static string makeTempFileName(string appCode, string fileExt)
        {
            //应用程序下的 temp 目录
            var tempPath = GetAppTempPath(appCode);
            //如果目录不存在，创建
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);
            // A GUID with its dashes removed gives a 32-hex-character name, so separate
            // decryptions do not collide. fileExt is appended so the decrypted file keeps the
            // original extension.
            return tempPath + Path.DirectorySeparatorChar + Guid.NewGuid().ToString().Replace("-", "") + fileExt;
        }

        private static void hideFile(string fileName)
        {
            FileInfo info = new FileInfo(fileName);
            if (info != null && info.Exists)
                info.Attributes = FileAttributes.Hidden;
        }

        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string DecryptFile(string appCode, string fileName, bool isLocal = false)
        {
            string decryptFile = "";
            // With isLocal the file is plain and used in place, and nothing is written. Otherwise
            // fileName carries the original extension: data is read from the extension-less path
            // and written to temp under a new name with that extension. For example, x.png is read
            // from x and written as <guid>.png. An empty result means no usable source.
            if (isLocal)
            {
                //本地文件
                if (FileIsExistsAndGood(fileName))
                {
                    decryptFile = fileName;
                }
            }
            else
            {
                var fileExt = Path.GetExtension(fileName); //原始文件后缀名
                var srcFile = GetEncryptFileName(fileName); //加密文件路径
                if (FileIsExistsAndGood(srcFile)) //文件存在并且有内容
                {
                    //temp下随机文件名
                    string tempFile = makeTempFileName(appCode, fileExt);

                    // The caller owns the temp file. GetImage deletes it after loading, while
                    // GetMedia and GetImageGif return it without deleting it.
                    DESFile.DecryptFile(srcFile, tempFile, FILE_KEY);

                    //把新文件隐藏
                    hideFile(tempFile);

                    //解密文件存储位置
                    decryptFile = tempFile;
                }
            }
            return decryptFile;
        }
        #endregion

        #endregion

        #region 获取本机路径
        /// <summary>
        /// 应用程序目录 imgs 里的图片
        /// </summary>
        /// <param name="imgName"></param>
        /// <returns></returns>
        public static string GetAppImgPath(string imgName)
        {
            // Uses literal backslashes rather than Path.Combine, so the result is a Windows-style
            // path under the executable's folder.
            return Application.StartupPath + "\\imgs\\" + imgName;
        }

        /// <summary>
        /// 本地 AppData 目录
        /// </summary>
        /// <returns></returns>
        public static string GetAppDataPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }

        /// <summary>
        /// 共有 AppData 目录
        /// </summary>
        /// <returns></returns>
        public static string GetProgramDataPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        /// <summary>
        /// log 文件路径
        /// </summary>
        /// <returns></returns>
        public static string GetProgramLogPath(string appCode)
        {
            // The log folder sits under the machine-wide CommonApplicationData folder. The file,
            // cache and temp folders from GetAppCustomPath are under the per-user local one
            // instead.
            return GetProgramDataPath() + Path.DirectorySeparatorChar + appCode + Path.DirectorySeparatorChar + "log";
        }

        /// <summary>
        /// 远程 url 地址变为本地地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string UrlToFileName(string url)
        {
            // The URL path is appended directly to the LocalApplicationData folder, with slashes
            // turned into the platform separator, so it should start with a slash. For example,
            // "/img/a.png" gives <LocalAppData>\img\a.png. appCode is not part of this path.
            var urlPath = url.Replace('/', Path.DirectorySeparatorChar);
            var basePath = Utils.GetAppDataPath();
            var fileName = basePath + urlPath;
            // The trailing separator stops a sibling folder whose name merely starts with the base
            // name, such as Local2, from passing the prefix test.
            var fullBase = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments before the check, so "/../x" lands outside the
            // base and throws ArgumentException. The returned path is the unresolved
            // concatenation.
            var fullName = Path.GetFullPath(fileName);
            if (!fullName.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("url path is outside of the application data directory", "url");
            }
            return fileName;
        }

        /// <summary>
        /// 把本地文件存储到 url 地址
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string LocalFileToUrlFile(string localFile, string url)
        {
            var fileName = UrlToFileName(url);
            // Maps the URL to its local path and replaces any file there with a copy of localFile.
            // The folder is created only when no file existed, because an existing file means its
            // folder exists.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            else
            {
                var filePath = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
            }
            File.Copy(localFile, fileName, true);
            return fileName;
        }

        public static string GetAppCustomPath(string appCode, string customPath)
        {
            // The layout is <LocalApplicationData>\<appCode>\<customPath>. The file, cache and
            // temp helpers below differ only in the last segment, and nothing is created here.
            return Utils.GetAppDataPath() + Path.DirectorySeparatorChar + appCode + Path.DirectorySeparatorChar + customPath;
        }

        public static string GetAppFilePath(string appCode)
        {
            return GetAppCustomPath(appCode, "file");
        }

        public static string GetAppCachePath(string appCode)
        {
            return GetAppCustomPath(appCode, "cache");
        }

        public static string GetAppTempPath(string appCode)
        {
            return GetAppCustomPath(appCode, "temp");
        }

        /// <summary>
        /// Without a name, a yyyyMMddHHmmss timestamp is used, so two calls in the same second with
        /// the same extension return the same path. The folder is created, including any subfolders
        /// in fileName, but the file is not.
        /// </summary>
        public static string GetSaveFileName(string appCode, string fileExt, string fileDir = "temp", string fileName = "")
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            var baseDir = GetAppCustomPath(appCode, fileDir);
            var filePath = baseDir + Path.DirectorySeparatorChar + fileName + fileExt;

            var directory = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            return filePath;
        }

        /// <summary>
        /// 文件夹大小
        /// </summary>
        /// <param name="dirPath"></param>
        /// <returns></returns>
        public static long GetDirectoryLength(string dirPath)
        {
            // Sums file sizes recursively and returns 0 for a missing folder. An unreadable
            // subfolder makes GetFiles or GetDirectories throw, which ends the whole sum.
            if (!Directory.Exists(dirPath))
            {
                return 0;
            }

            long len = 0;
            DirectoryInfo di = new DirectoryInfo(dirPath);
            //计算单前文件夹内文件大小
            foreach (FileInfo fi in di.GetFiles())
            {
                len += fi.Length;
            }
            DirectoryInfo[] dis = di.GetDirectories();
            if (dis.Length > 0)
            {
                //迭代计算文件夹的大小
                for (int i = 0; i < dis.Length; i++)
                {
                    len += GetDirectoryLength(dis[i].FullName);
                }
            }
            return len;
        }

        /// <summary>
        /// 占用的空间大小 - Byte 转 M
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string ByteCountToDisplaySize(long length)
        {
            // Divides by 1024 twice to give mebibytes, rounded to three decimals and formatted in
            // the current culture. For example, 1572864 bytes gives 1.5, shown as "1,5" under a
            // comma-decimal culture.
            var numberString = ((double)length / 1024 / 1024);
            numberString = Math.Round(numberString, 3);
            return numberString.ToString();
        }
        #endregion

        #region 网络
        /// <summary>
        /// 得到本机的私有ip
        /// </summary>
        /// <returns></returns>
        public static System.Net.IPAddress GetLocalIPv4Address()
        {
            IPAddress ipAddress = null;
            // Takes the first IPv4 address in the order DNS returns them for this host name.
            // Returns null when none is IPv4.
            foreach (IPAddress _IPAddress in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                //判断是否为IPV4
                if (_IPAddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddress = _IPAddress;
                    break;
                }
            }
            return ipAddress;
        }
        #endregion

        #region Process
        /// <summary>
        /// 结束指定进程
        /// </summary>
        /// <param name="processName"></param>
        public static void ProcessKill(string processName)
        {
            // Matches the process name without ".exe" and kills every instance. Kill returns
            // before the process has ended, and it throws for a process the caller may not access.
            var processArr = Process.GetProcessesByName(processName);
            if (processArr != null && processArr.Length > 0)
            {
                foreach (var _process in processArr)
                {
                    _process.Kill();
                }
            }
        }

        /// <summary>
        /// 启动窗口程序
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="exeFileName"></param>
        /// <param name="args"></param>
        /// <param name="workingDir"></param>
        /// <param name="useShellExec"></param>
        /// <param name="createNoWindow"></param>
        /// <param name="runAsAdmin"></param>
        /// <param name="killBeforeRun"></param>
        /// <returns></returns>
        public static Process ProcessStart(string processName, string exeFileName, string args = "", string workingDir = "", bool useShellExec = false, bool createNoWindow = true, bool runAsAdmin = false, bool killBeforeRun = false)
        {
            if (killBeforeRun && !string.IsNullOrWhiteSpace(processName))
            {
                ProcessKill(processName);
                // The pause gives killed processes time to exit before the new one starts, because
                // Kill does not wait.
                Thread.Sleep(200);
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // For a bare name such as "sc", GetDirectoryName is empty, so the fallback below
            // applies.
            if (string.IsNullOrWhiteSpace(workingDir))
                workingDir = Path.GetDirectoryName(exeFileName);
            //再判断一次（Mono 下 MainModule 是 mono 本身，取程序目录；Mono 也不像 Windows 那样先在程序目录里找文件）
            if (string.IsNullOrWhiteSpace(workingDir))
            {
                workingDir = AppDomain.CurrentDomain.BaseDirectory;
                // exeFileName is made absolute only when a file of that name exists in the
                // application folder. Otherwise the bare name is left for the system to resolve,
                // as with sc and net.
                if (File.Exists(Path.Combine(workingDir, exeFileName)))
                    exeFileName = Path.Combine(workingDir, exeFileName);
            }
            startInfo.WorkingDirectory = workingDir; //启动目录
            startInfo.UseShellExecute = useShellExec; //是否使用系统外壳程序
            startInfo.CreateNoWindow = createNoWindow; //是否创建窗口
            startInfo.FileName = exeFileName; //启动文件
            if (!string.IsNullOrWhiteSpace(args))
            {
                startInfo.Arguments = args;
            }
            // The runas verb requests elevation and only takes effect when useShellExec is true.
            if (runAsAdmin)
            {
                startInfo.Verb = "runas"; //管理员
            }
            // Throws Win32Exception when the executable cannot be found. The method does not wait
            // for the started process.
            return Process.Start(startInfo);
        }

        /// <summary>
        /// 命令行参数加引号
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private static string QuoteArg(string arg)
        {
            // Deletes any quotes inside the value and wraps it in double quotes, so an embedded
            // quote cannot end the quoted argument. For example, my "svc" becomes "my svc". null
            // becomes an empty quoted pair.
            return "\"" + (arg ?? "").Replace("\"", "") + "\"";
        }

        /// <summary>
        /// sc create 服务
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="binPath"></param>
        public static void ScServiceCreate(string serviceName, string binPath)
        {
            // sc requires a space after each option's equals sign, which is why the text has
            // "binPath= " and "start= ". "start= auto" registers the service to start at boot.
            ProcessStart("sc", "sc", " create " + QuoteArg(serviceName) + " binPath= " + QuoteArg(binPath) + " start= auto");
        }

        /// <summary>
        /// sc delete 服务
        /// </summary>
        /// <param name="serviceName"></param>
        public static void ScServiceDelete(string serviceName)
        {
            ProcessStart("sc", "sc", " delete " + QuoteArg(serviceName));
        }

        /// <summary>
        /// net start
        /// </summary>
        /// <param name="serviceName"></param>
        public static void ScServiceStart(string serviceName)
        {
            // Returns once net has been launched, without waiting for the service to change state.
            ProcessStart("net", "net", " start " + QuoteArg(serviceName));
        }

        /// <summary>
        /// net stop
        /// </summary>
        /// <param name="serviceName"></param>
        public static void ScServiceStop(string serviceName)
        {
            ProcessStart("net", "net", " stop " + QuoteArg(serviceName));
        }
        #endregion

        #region ServiceController
        /// <summary>
        /// 系统服务是否存在
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static bool ServiceIsExisted(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController s in services)
            {
                // The comparison is ordinal and case-sensitive and uses the short service name,
                // not the display name.
                if (s.ServiceName.Equals(serviceName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 安装windows服务
        /// </summary>
        /// <param name="serviceFilePath">服务文件</param>
        public static void ServiceInstall(string serviceFilePath)
        {
            using (AssemblyInstaller installer = new AssemblyInstaller())
            {
                // UseNewContext starts a fresh install log. Install and then Commit, with the same
                // state dictionary, complete the two-phase install run by the assembly's installer
                // classes.
                installer.UseNewContext = true;
                installer.Path = serviceFilePath;
                IDictionary savedState = new Hashtable();
                installer.Install(savedState);
                installer.Commit(savedState);
            }
        }

        /// <summary>
        /// 卸载windows服务
        /// </summary>
        /// <param name="serviceFilePath">服务文件</param>
        public static void ServiceUninstall(string serviceFilePath)
        {
            using (AssemblyInstaller installer = new AssemblyInstaller())
            {
                installer.UseNewContext = true;
                installer.Path = serviceFilePath;
                IDictionary savedState = new Hashtable();
                installer.Uninstall(null);
            }
        }

        /// <summary>
        /// 开启服务
        /// </summary>
        /// <param name="serviceName">服务名</param>
        public static void ServiceStart(string serviceName)
        {
            using (ServiceController control = new ServiceController(serviceName))
            {
                // Only a Stopped service is started, and the call returns without waiting for
                // Running. A service name that does not exist throws InvalidOperationException
                // when Status is read.
                if (control.Status == ServiceControllerStatus.Stopped)
                {
                    control.Start();
                }
            }
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        /// <param name="serviceName"></param>
        public static void ServiceStop(string serviceName)
        {
            using (ServiceController control = new ServiceController(serviceName))
            {
                // Only a Running service is asked to stop, and the call does not wait for Stopped.
                if (control.Status == ServiceControllerStatus.Running)
                {
                    control.Stop();
                }
            }
        }

        /// <summary>
        /// 卸载系统服务
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="serviceFilePath"></param>
        public static void ServiceUninstall(string serviceName, string serviceFilePath)
        {
            // Does nothing when serviceName is not registered. Otherwise it requests a stop first
            // and then runs the assembly's uninstallers.
            if (ServiceIsExisted(serviceName))
            {
                ServiceStop(serviceName);
                ServiceUninstall(serviceFilePath);
            }
        }
        #endregion

        #region Form
        /// <summary>
        /// 图片对象
        /// </summary>
        /// <param name="img"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="stretch"></param>
        /// <returns></returns>
        public static Bitmap GetImage(System.Drawing.Image img, int width = 0, int height = 0, bool stretch = true)
        {
            Bitmap bitmap = null;
            if (img != null)
            {
                // Both sizes must be positive to resize; otherwise a same-size copy is returned.
                // With stretch the image is scaled to exactly width x height, ignoring the aspect
                // ratio.
                if (width > 0 && height > 0)
                {
                    if (stretch)
                    {
                        bitmap = new Bitmap(img, width, height);
                    }
                    else
                    {
                        // The larger shrink factor fits the whole image inside the box, and the
                        // margins stay transparent. For example, 800x400 into 200x200 gives scX 4
                        // and scY 2, so sc is 4 and a 200x100 copy is drawn at (0, 50).
                        var scX = (float)img.Width / (float)width;
                        var scY = (float)img.Height / (float)height;
                        if (scX != scY)
                        {
                            var sc = Math.Max(scX, scY);
                            bitmap = new Bitmap(width, height);
                            var w = (int)(img.Width / sc);
                            var h = (int)(img.Height / sc);
                            var resized = new Bitmap(img, w, h);
                            var graphics = Graphics.FromImage(bitmap);
                            float x = (width - w) / 2f;
                            float y = (height - h) / 2f;
                            graphics.DrawImage(resized, x, y);
                            graphics.Dispose();
                            resized.Dispose();
                        }
                        else
                        {
                            // Equal factors mean the aspect ratios already match, so a plain
                            // resize gives the same result.
                            bitmap = new Bitmap(img, width, height);
                        }
                    }
                }
                else
                {
                    bitmap = new Bitmap(img);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// 图片对象
        /// </summary>
        /// <param name="appCode"></param>
        /// <param name="fileName"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="stretch"></param>
        /// <returns></returns>
        public static Bitmap GetImage(string appCode, string fileName, int width = 0, int height = 0, bool stretch = true, bool isLocal = false)
        {
            Bitmap newImg = null;
            string destFile = DecryptFile(appCode, fileName, isLocal);

            if (!string.IsNullOrWhiteSpace(destFile))
            {
                FileStream fs = new FileStream(destFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                var img = System.Drawing.Image.FromStream(fs);
                fs.Close();
                // The decrypted temp file is deleted right after loading, so plaintext copies do
                // not build up in temp. A local file is left in place.
                if (!isLocal)
                {
                    File.Delete(destFile); //删除解密后的文件
                }
                // Copying into a new Bitmap through the overload above makes the result
                // independent of the loaded image, which is then disposed. An empty destFile
                // returns null.
                newImg = Utils.GetImage(img, width, height, stretch);
                img.Dispose();
            }
            return newImg;
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <param name="appCode"></param>
        /// <param name="fileName"></param>
        /// <param name="stretch"></param>
        public static void SetPictureBoxImage(PictureBox pictureBox, string appCode, string fileName, bool stretch = true, bool isLocal = false)
        {
            // The box's current size is the target, so call this after layout has sized the box.
            Bitmap hwImg = Utils.GetImage(appCode, fileName, pictureBox.Size.Width, pictureBox.Size.Height, stretch, isLocal);
            if (hwImg != null)
            {
                // The old image is disposed only after the new one is assigned, so the box never
                // paints a disposed image. When loading fails, the current image stays.
                var oldImg = pictureBox.Image;
                pictureBox.Image = hwImg;
                if (oldImg != null)
                {
                    oldImg.Dispose();
                }
            }
        }

        /// <summary>
        /// 设置PictureBox
        /// </summary>
        /// <param name="pictureBox"></param>
        /// <param name="appCode"></param>
        /// <param name="fileName"></param>
        /// <param name="imgUrl"></param>
        /// <param name="lastModified"></param>
        /// <param name="stretch"></param>
        public static void SetPictureBoxImage(PictureBox pictureBox, string appCode, string fileName, string imgUrl, string lastModified, bool stretch = true)
        {
            // A non-empty fileName is treated as a plain local file. Otherwise the encrypted cache
            // path mapped from imgUrl is used, but only when lastModified is also non-empty.
            bool isLocal = false;
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                isLocal = true;
            }
            else if (!string.IsNullOrWhiteSpace(imgUrl) && !string.IsNullOrWhiteSpace(lastModified))
            {
                fileName = Utils.UrlToFileName(imgUrl);
            }
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                SetPictureBoxImage(pictureBox, appCode, fileName, stretch, isLocal);
            }
        }

        public static void SetKpImageViewer(KpImageViewer imgViewer, string appCode, string fileName, string imgUrl, string lastModified)
        {
            bool isLocal = false;
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                isLocal = true;
            }
            else if (!string.IsNullOrWhiteSpace(imgUrl) && !string.IsNullOrWhiteSpace(lastModified))
            {
                fileName = Utils.UrlToFileName(imgUrl);
            }
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                // The current image is cleared and disposed before loading, so a failed load
                // leaves the viewer empty. The new image is loaded at full size.
                if (imgViewer.Image != null)
                {
                    Bitmap img = imgViewer.Image;
                    imgViewer.Image = null;
                    img.Dispose();
                }
                Bitmap newImg = GetImage(appCode, fileName, 0, 0, true, isLocal);
                if (newImg != null)
                {
                    imgViewer.Image = newImg;
                }
            }
        }

        /// <summary>
        /// 设置ImageList
        /// </summary>
        /// <param name="imgList"></param>
        /// <param name="appCode"></param>
        /// <param name="fileName"></param>
        /// <param name="stretch"></param>
        /// <param name="needCutImage">先把图片裁成 ImageList 的宽高比（保留顶部），再缩放，不变形</param>
        /// <param name="needCutCenterX">裁剪时水平居中（否则从左边起）</param>
        public static void SetListViewItemImage(ImageList imgList, ListViewItem lvItem, string appCode, string fileName, bool stretch = true, bool isLocal = false, bool needCutImage = false, bool needCutCenterX = false)
        {
            // The key is the bare file name, so files with the same name in different folders
            // share one slot, and the later one replaces the earlier.
            var imgKey = Path.GetFileName(fileName);
            Bitmap img = null;
            if (needCutImage)
            {
                // Cropping to the list's aspect ratio first means the stretch to its exact size
                // that follows causes no distortion.
                Bitmap full = GetImage(appCode, fileName, 0, 0, stretch, isLocal);
                if (full != null)
                {
                    Bitmap cut = CutImage(full, imgList.ImageSize.Width, imgList.ImageSize.Height, needCutCenterX);
                    full.Dispose();
                    img = GetImage(cut, imgList.ImageSize.Width, imgList.ImageSize.Height, true);
                    cut.Dispose();
                }
            }
            else
            {
                img = GetImage(appCode, fileName, imgList.ImageSize.Width, imgList.ImageSize.Height, stretch, isLocal);
            }
            if (img != null)
            {
                // An existing entry under the key is removed and disposed first, so the key maps
                // to a single image.
                if (imgList.Images.ContainsKey(imgKey))
                {
                    var imgOld = (Bitmap)imgList.Images[imgKey];
                    imgList.Images.RemoveByKey(imgKey);
                    imgOld.Dispose();
                }
                imgList.Images.Add(imgKey, img);
                lvItem.ImageKey = imgKey;
            }
        }

        /// <summary>
        /// 把图片裁成 width:height 的宽高比（保留顶部）
        /// </summary>
        /// <param name="img">原图</param>
        /// <param name="width">目标宽</param>
        /// <param name="height">目标高</param>
        /// <param name="centerX">水平居中裁剪（否则从左边起）</param>
        /// <returns>裁好的新图</returns>
        private static Bitmap CutImage(System.Drawing.Image img, int width, int height, bool centerX)
        {
            var w = img.Width;
            var h = img.Height;
            if (width > 0 && height > 0)
            {
                // Cross-multiplying in long compares aspect ratios without division or overflow.
                // If the image is wider than width:height the width is cut; otherwise the height
                // is. For example, 1000x500 for a 100x100 target keeps 500x500, starting at x 250
                // with centerX.
                if ((long)img.Width * height > (long)img.Height * width)
                {
                    // Math.Max keeps at least one pixel for very thin images, because a Bitmap of
                    // zero width or height throws.
                    w = Math.Max(1, (int)((long)img.Height * width / height));
                }
                else
                {
                    h = Math.Max(1, (int)((long)img.Width * height / width));
                }
            }
            var x = centerX ? (img.Width - w) / 2 : 0;
            var bitmap = new Bitmap(w, h);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                // Copies the source rectangle at (x, 0) pixel for pixel into the new bitmap. y is
                // always 0, so a height cut removes rows from the bottom.
                graphics.DrawImage(img, new Rectangle(0, 0, w, h), new Rectangle(x, 0, w, h), GraphicsUnit.Pixel);
            }
            return bitmap;
        }

        /// <summary>
        /// ImageList 的 Images 只能添加，无法释放。需要定期清理本机缓存，再重新创建就可以释放内存了
        /// </summary>
        /// <param name="imgList"></param>
        /// <param name="retainCnt"></param>
        public static void ResetImageList(ImageList imgList, int retainCnt)
        {
            if (retainCnt < 0)
            {
                retainCnt = 0;
            }
            // Removes from the end so earlier entries keep their indices, disposing each bitmap
            // after removal. A negative retainCnt is treated as 0, which clears the list.
            while (imgList.Images.Count > retainCnt)
            {
                var idx = imgList.Images.Count - 1;
                var img = (Bitmap)imgList.Images[idx];
                imgList.Images.RemoveAt(idx);
                img.Dispose();
            }
            Utils.CollectGC(); //GC
        }
        #endregion



        #region MediaPlayer
        /// <summary>
        /// Media Path Name
        /// </summary>
        /// <param name="appCode"></param>
        /// <param name="fileName"></param>
        public static string GetMedia(string appCode, string fileName, bool isLocal = false)
        {
            // Returns a decrypted temp path for a player to open. Unlike GetImage, nothing here
            // deletes that file.
            return Utils.DecryptFile(appCode, fileName, isLocal);
        }

        public static string GetImageGif(string appCode, string fileName, bool isLocal = false)
        {
            // Same as GetMedia: the result is a file path rather than a loaded Bitmap.
            return Utils.DecryptFile(appCode, fileName, isLocal);
        }
        #endregion

        #region TreeNode
        public static string GetPathName(TreeNode node)
        {
            // Walks up the Parent chain, prepending each ancestor's text and a backslash. For
            // example, root > a > b gives root\a\b.
            System.Text.StringBuilder path = new System.Text.StringBuilder(node.Text);
            while (node.Parent != null)
            {
                node = node.Parent;
                path.Insert(0, node.Text + "\\");
            }
            return path.ToString();
        }
        #endregion

        #region 圆形控件
        /// <summary>
        /// 控件圆形
        /// </summary>
        /// <param name="control"></param>
        public static void EllipseControl(Control control)
        {
            GraphicsPath shape = new GraphicsPath();
            // The ellipse fits the current client rectangle, so after a resize it must be applied
            // again. The GraphicsPath is needed only to build the Region.
            shape.AddEllipse(control.ClientRectangle);
            Region region = new Region(shape);
            control.Region = region;
            shape.Dispose();
            //region 归控件所有：Mono 绘制时按它裁剪，这里不释放
        }
        #endregion

        #region 视频播放窗口默认尺寸
        /// <summary>
        /// 视频播放窗口默认尺寸
        /// </summary>
        /// <param name="videoSizeStr"></param>
        /// <param name="defaultSizeStr"></param>
        /// <returns></returns>
        public static System.Drawing.Size ParseVideoSize(string videoSizeStr, string defaultSizeStr = "640x480")
        {
            if (string.IsNullOrWhiteSpace(videoSizeStr))
            {
                videoSizeStr = defaultSizeStr;
            }
            // Accepts "x", a comma or a space as the separator, as in "1280x720" or "1280,720".
            // "640 x 480" leaves empty parts that make Convert.ToInt32 throw, and a single number
            // throws IndexOutOfRangeException.
            var splitArr = videoSizeStr.Split(new char[] { 'x', ',', ' ' });
            var width = Convert.ToInt32(splitArr[0]);
            var height = Convert.ToInt32(splitArr[1]);
            return new System.Drawing.Size(width, height);
        }
        #endregion
    }

}
