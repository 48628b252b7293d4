// 代替 CSkin (CCWin) 皮肤控件库：圆角样式（简易实现，只含调用方用到的值）
namespace CCWin.SkinClass
{
    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle
    {
        All
    }
}
