// 代替 CSkin (CCWin) 皮肤控件库：皮肤标签。普通 Label，BorderColor 只保存设计器设置的值
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤标签
    /// </summary>
    public class SkinLabel : Label
    {
        public Color BorderColor { get; set; }
    }
}
