// 替代 KaiwaProjects.dll 的 KpImageViewer（第三方图片查看控件，缩放/旋转/预览/菜单）。
// 这里只是一个显示所给图片的 UserControl：按 Zoom 缩放、按 Rotation 旋转、居中画出；
// 菜单、预览、导航、GIF 动画等设计器属性只保存取值，不画出来。
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KaiwaProjects
{
    /// <summary>
    /// 图片查看控件
    /// </summary>
    public class KpImageViewer : UserControl
    {
        private Bitmap image;
        private double zoom = 100D;
        private int rotation;
        private Color backgroundColor = SystemColors.Control;

        public KpImageViewer()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        /// <summary>
        /// 显示的图片
        /// </summary>
        [DefaultValue(null)]
        public Bitmap Image
        {
            get { return image; }
            set
            {
                image = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 缩放比例（百分数，100 为原大小）
        /// </summary>
        public double Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value > 0 ? value : 100D;
                Invalidate();
            }
        }

        /// <summary>
        /// 旋转角度（按 90 度取整）
        /// </summary>
        public int Rotation
        {
            get { return rotation; }
            set
            {
                rotation = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 图片区背景色
        /// </summary>
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                backgroundColor = value;
                Invalidate();
            }
        }

        public bool GifAnimation { get; set; }

        public double GifFPS { get; set; }

        public Color MenuColor { get; set; }

        public Color MenuPanelColor { get; set; }

        public Color NavigationPanelColor { get; set; }

        public Color NavigationTextColor { get; set; }

        public bool OpenButton { get; set; }

        public bool PreviewButton { get; set; }

        public Color PreviewPanelColor { get; set; }

        public string PreviewText { get; set; }

        public Color PreviewTextColor { get; set; }

        public bool Scrollbars { get; set; }

        public bool ShowPreview { get; set; }

        public Color TextColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(backgroundColor);
            if (image == null)
            {
                return;
            }
            int turns = ((rotation / 90) % 4 + 4) % 4;
            float w = (float)(image.Width * zoom / 100D);
            float h = (float)(image.Height * zoom / 100D);
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.TranslateTransform(ClientSize.Width / 2f, ClientSize.Height / 2f);
            e.Graphics.RotateTransform(turns * 90);
            e.Graphics.DrawImage(image, -w / 2f, -h / 2f, w, h);
            e.Graphics.ResetTransform();
            base.OnPaint(e);
        }
    }
}
