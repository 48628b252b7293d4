// 代替 CSkin (CCWin) 皮肤控件库：皮肤下拉框。普通 ComboBox；设计器设为自绘（OwnerDrawFixed）时由本类画出项文字，未选择时画水印文字
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 皮肤下拉框
    /// </summary>
    public class SkinComboBox : ComboBox
    {
        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>
        /// 未选择任何项时显示的水印文字
        /// </summary>
        public string WaterText { get; set; }

        //自绘模式下画出项文字（调用方没有自己处理 DrawItem）
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();

            string text;
            Color color;
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                text = GetItemText(Items[e.Index]);
                color = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SystemColors.HighlightText : ForeColor;
            }
            else
            {
                text = WaterText;
                color = SystemColors.GrayText;
            }

            if (!string.IsNullOrEmpty(text))
            {
                TextRenderer.DrawText(e.Graphics, text, e.Font ?? Font, e.Bounds, color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            }

            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
