// 代替 CSkin (CCWin) 皮肤控件库：带水印文字的文本框（SkinTextBox.SkinTxt 的类型）
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 带水印文字的文本框：内容为空且没有焦点时显示 WaterText
    /// </summary>
    public class WaterTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private string waterText = string.Empty;
        private Color waterColor = Color.FromArgb(127, 127, 127);

        /// <summary>
        /// 水印文字
        /// </summary>
        public string WaterText
        {
            get { return waterText; }
            set
            {
                waterText = value ?? string.Empty;
                Invalidate();
            }
        }

        /// <summary>
        /// 水印文字颜色
        /// </summary>
        public Color WaterColor
        {
            get { return waterColor; }
            set
            {
                waterColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 密码字符：设置后文本框为单行（多行文本框不显示密码字符）
        /// </summary>
        public new char PasswordChar
        {
            get { return base.PasswordChar; }
            set
            {
                base.PasswordChar = value;
                if (value != '\0')
                {
                    base.Multiline = false;
                }
            }
        }

        /// <summary>
        /// 多行：密码框保持单行
        /// </summary>
        public override bool Multiline
        {
            get { return base.Multiline; }
            set { base.Multiline = value && base.PasswordChar == '\0' && !UseSystemPasswordChar; }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            //系统画完文本框后，空内容时叠加水印文字
            if (m.Msg == WM_PAINT && waterText.Length > 0 && TextLength == 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl;
                    if (TextAlign == HorizontalAlignment.Center)
                    {
                        flags |= TextFormatFlags.HorizontalCenter;
                    }
                    else if (TextAlign == HorizontalAlignment.Right)
                    {
                        flags |= TextFormatFlags.Right;
                    }
                    TextRenderer.DrawText(g, waterText, Font, ClientRectangle, waterColor, flags);
                }
            }
        }
    }
}
