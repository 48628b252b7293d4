// 代替 CSkin (CCWin) 皮肤控件库：皮肤按钮。普通 Button，皮肤属性只保存设计器设置的值
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤按钮
    /// </summary>
    public class SkinButton : Button
    {
        public SkinButton()
        {
            DrawType = DrawStyle.Img;
            ControlState = ControlState.Normal;
        }

        public DrawStyle DrawType { get; set; }
        public ControlState ControlState { get; set; }
        public RoundStyle RoundStyle { get; set; }

        public Image NormlBack { get; set; }
        public Image MouseBack { get; set; }
        public Image DownBack { get; set; }

        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }
        public Color MouseBaseColor { get; set; }
        public Color DownBaseColor { get; set; }

        public bool IsDrawBorder { get; set; }
        public bool IsDrawGlass { get; set; }
        public bool Palace { get; set; }
    }
}
