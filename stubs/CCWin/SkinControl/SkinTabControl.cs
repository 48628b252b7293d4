// 代替 CSkin (CCWin) 皮肤控件库：皮肤选项卡。普通 TabControl / TabPage，皮肤属性只保存设计器设置的值
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤选项卡
    /// </summary>
    public class SkinTabControl : TabControl
    {
        /// <summary>
        /// 选项卡头图片位置
        /// </summary>
        public enum ePageImagePosition
        {
            Left
        }

        public AnimationType AnimatorType { get; set; }
        public Rectangle CloseRect { get; set; }
        public Image HeadBack { get; set; }
        public Point ImgTxtOffset { get; set; }
        public ePageImagePosition PageImagePosition { get; set; }
        public Color PageBaseColor { get; set; }

        public Image PageNorml { get; set; }
        public Image PageHover { get; set; }
        public Image PageDown { get; set; }
        public Image PageArrowHover { get; set; }
        public Image PageArrowDown { get; set; }
        public Image PageCloseNormal { get; set; }
        public Image PageCloseHover { get; set; }
    }

    /// <summary>
    /// 皮肤选项卡页
    /// </summary>
    public class SkinTabPage : TabPage
    {
        public Image TabItemImage { get; set; }
    }
}
