// 代替 CSkin (CCWin) 皮肤控件库：皮肤复选框。普通 CheckBox，皮肤属性只保存设计器设置的值
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤复选框
    /// </summary>
    public class SkinCheckBox : CheckBox
    {
        public ControlState ControlState { get; set; }
        public Color BaseColor { get; set; }
        public bool LightEffect { get; set; }

        public Image NormlBack { get; set; }
        public Image MouseBack { get; set; }
        public Image DownBack { get; set; }
        public Image SelectedNormlBack { get; set; }
        public Image SelectedMouseBack { get; set; }
        public Image SelectedDownBack { get; set; }
    }
}
