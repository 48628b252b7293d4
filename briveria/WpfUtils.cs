/*
 * Converts a System.Drawing Bitmap into a WPF BitmapSource by encoding it as PNG into a memory
 * stream and then decoding that stream as a frame.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.IO;


namespace briveria
{
    public class WpfUtils
    {
        /// <summary>
        /// 将Bitmap转成BitmapSource
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static BitmapSource GetBitmapSource(Bitmap bmp)
        {
            BitmapFrame bitmapsource = null;

            using (MemoryStream ms = new MemoryStream())
            {
                //先将Bitmap放到内存流，再转换为BitmapFrame
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                // OnLoad makes the frame read all pixels now. This is needed because the stream is
                // disposed when the using block ends.
                bitmapsource = BitmapFrame.Create(
                    ms,
                    BitmapCreateOptions.None,
                    BitmapCacheOption.OnLoad);
            }

            return bitmapsource;
        }
    }
}
