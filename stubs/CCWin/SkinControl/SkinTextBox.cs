// 代替 CSkin (CCWin) 皮肤控件库：皮肤文本框。一个容器，里面是真正的文本框 SkinTxt；文本类属性直接读写 SkinTxt，背景图等皮肤属性只保存设计器设置的值
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤文本框
    /// </summary>
    public class SkinTextBox : UserControl
    {
        //字段初始化先于基类构造函数，基类构造时读取 Text 也能用
        private readonly WaterTextBox skinTxt = new WaterTextBox();

        public SkinTextBox()
        {
            skinTxt.Name = "BaseText";
            skinTxt.BorderStyle = BorderStyle.None;
            skinTxt.Dock = DockStyle.Fill;
            Padding = new Padding(5);
            Controls.Add(skinTxt);
        }

        /// <summary>
        /// 内部文本框
        /// </summary>
        public WaterTextBox SkinTxt
        {
            get { return skinTxt; }
        }

        #region 转给内部文本框的属性
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return skinTxt.Text; }
            set { skinTxt.Text = value; }
        }

        public string[] Lines
        {
            get { return skinTxt.Lines; }
            set { skinTxt.Lines = value; }
        }

        public int MaxLength
        {
            get { return skinTxt.MaxLength; }
            set { skinTxt.MaxLength = value; }
        }

        public bool Multiline
        {
            get { return skinTxt.Multiline; }
            set { skinTxt.Multiline = value; }
        }

        public bool ReadOnly
        {
            get { return skinTxt.ReadOnly; }
            set { skinTxt.ReadOnly = value; }
        }

        public ScrollBars ScrollBars
        {
            get { return skinTxt.ScrollBars; }
            set { skinTxt.ScrollBars = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return skinTxt.TextAlign; }
            set { skinTxt.TextAlign = value; }
        }

        public bool WordWrap
        {
            get { return skinTxt.WordWrap; }
            set { skinTxt.WordWrap = value; }
        }

        /// <summary>
        /// 密码字符（原库的拼写）
        /// </summary>
        public char IsPasswordChat
        {
            get { return skinTxt.PasswordChar; }
            set { skinTxt.PasswordChar = value; }
        }

        /// <summary>
        /// 使用系统密码字符
        /// </summary>
        public bool IsSystemPasswordChar
        {
            get { return skinTxt.UseSystemPasswordChar; }
            set
            {
                skinTxt.UseSystemPasswordChar = value;
                if (value)
                {
                    skinTxt.Multiline = false;
                }
            }
        }

        public string WaterText
        {
            get { return skinTxt.WaterText; }
            set { skinTxt.WaterText = value; }
        }

        public Color WaterColor
        {
            get { return skinTxt.WaterColor; }
            set { skinTxt.WaterColor = value; }
        }
        #endregion

        #region 皮肤属性
        public Image NormlBack { get; set; }
        public Image MouseBack { get; set; }
        public Image DownBack { get; set; }
        public ControlState MouseState { get; set; }
        public Image Icon { get; set; }
        public bool IconIsButton { get; set; }
        public ControlState IconMouseState { get; set; }
        #endregion

        //容器得到焦点时交给内部文本框
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            skinTxt.Focus();
        }
    }
}
