// 代替 CSkin (CCWin) 皮肤控件库：皮肤滑块。普通 TrackBar，皮肤属性只保存设计器设置的值
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤滑块
    /// </summary>
    public class SkinTrackBar : TrackBar
    {
        public SkinTrackBar()
        {
            //设计器把背景设为透明色
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Bar { get; set; }
        public Image Track { get; set; }
        public HSLTrackBarStyle BarStyle { get; set; }
    }
}
