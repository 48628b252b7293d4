// 代替 CSkin (CCWin) 皮肤控件库：皮肤进度条。普通 ProgressBar，皮肤属性只保存设计器设置的值
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤进度条
    /// </summary>
    public class SkinProgressBar : ProgressBar
    {
        /// <summary>
        /// 进度文字格式
        /// </summary>
        public enum TxtFormat
        {
            None
        }

        public SkinProgressBar()
        {
            //设计器把背景设为透明色
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Back { get; set; }
        public Image BarBack { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public RoundStyle BarRadiusStyle { get; set; }
        public TxtFormat TextFormat { get; set; }
    }
}
