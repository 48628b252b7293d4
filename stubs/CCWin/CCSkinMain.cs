// 代替 CSkin (CCWin) 皮肤控件库：皮肤窗体。普通 Form，皮肤属性只保存设计器设置的值，标题栏由系统绘制
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>
    /// 皮肤窗体
    /// </summary>
    public class CCSkinMain : Form
    {
        private readonly List<CmSysButton> sysButtonItems = new List<CmSysButton>();

        /// <summary>
        /// 皮肤的边框和标题栏占的客户区（设计器里停靠的控件都从 (4, 28) 开始，底边留 4）
        /// </summary>
        protected override Padding DefaultPadding
        {
            get { return new Padding(4, 28, 4, 4); }
        }

        #region 标题栏
        public Color BorderColor { get; set; }
        public Color CaptionBackColorTop { get; set; }
        public Color CaptionBackColorBottom { get; set; }
        public Font CaptionFont { get; set; }
        public Color TitleColor { get; set; }
        public bool TitleCenter { get; set; }
        public bool ShowDrawIcon { get; set; }
        public Color EffectBack { get; set; }
        public TitleType EffectCaption { get; set; }
        public Point ControlBoxOffset { get; set; }
        #endregion

        #region 系统按钮
        public Size CloseBoxSize { get; set; }
        public Image CloseNormlBack { get; set; }
        public Image CloseMouseBack { get; set; }
        public Image CloseDownBack { get; set; }

        public Size MaxSize { get; set; }
        public Image MaxNormlBack { get; set; }
        public Image MaxMouseBack { get; set; }
        public Image MaxDownBack { get; set; }

        public Image RestoreNormlBack { get; set; }
        public Image RestoreMouseBack { get; set; }
        public Image RestoreDownBack { get; set; }

        public Size MiniSize { get; set; }
        public Image MiniNormlBack { get; set; }
        public Image MiniMouseBack { get; set; }
        public Image MiniDownBack { get; set; }

        /// <summary>
        /// 自定义系统按钮
        /// </summary>
        public List<CmSysButton> SysButtonItems
        {
            get { return sysButtonItems; }
        }
        #endregion
    }

    /// <summary>
    /// 自定义系统按钮项
    /// </summary>
    public class CmSysButton
    {
        public CmSysButton()
        {
            Visibale = true;
        }

        public string Name { get; set; }

        /// <summary>
        /// 是否显示（原库的拼写）
        /// </summary>
        public bool Visibale { get; set; }
    }
}
