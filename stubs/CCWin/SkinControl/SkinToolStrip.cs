// 代替 CSkin (CCWin) 皮肤控件库：皮肤工具条。普通 ToolStrip，皮肤属性只保存设计器设置的值
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤工具条
    /// </summary>
    public class SkinToolStrip : ToolStrip
    {
        #region 整体
        public bool SkinAllColor { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Rectangle BackRectangle { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public Color Arrow { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public TabControl BindTabControl { get; set; }
        #endregion

        #region 标题
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
        #endregion

        #region 项
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        #endregion

        #region 底色
        public Color Base { get; set; }
        public Color BaseFore { get; set; }
        public Color BaseHoverFore { get; set; }
        public bool BaseForeAnamorphosis { get; set; }
        public int BaseForeAnamorphosisBorder { get; set; }
        public Color BaseForeAnamorphosisColor { get; set; }
        public Point BaseForeOffset { get; set; }
        public bool BaseItemAnamorphosis { get; set; }
        public Color BaseItemBorder { get; set; }
        public bool BaseItemBorderShow { get; set; }
        public Image BaseItemNorml { get; set; }
        public Image BaseItemMouse { get; set; }
        public Image BaseItemDown { get; set; }
        public Color BaseItemHover { get; set; }
        public Color BaseItemPressed { get; set; }
        public int BaseItemRadius { get; set; }
        public RoundStyle BaseItemRadiusStyle { get; set; }
        public Color BaseItemSplitter { get; set; }
        #endregion
    }
}
