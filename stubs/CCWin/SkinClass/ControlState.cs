// 代替 CSkin (CCWin) 皮肤控件库：控件状态（简易实现，只含调用方用到的值）
namespace CCWin.SkinClass
{
    /// <summary>
    /// 控件的鼠标状态
    /// </summary>
    public enum ControlState
    {
        Normal,
        Default
    }
}
