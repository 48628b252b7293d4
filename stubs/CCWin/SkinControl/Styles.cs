// 代替 CSkin (CCWin) 皮肤控件库：控件绘制相关的枚举（简易实现，只含调用方用到的值）
namespace CCWin.SkinControl
{
    /// <summary>
    /// 按钮绘制方式
    /// </summary>
    public enum DrawStyle
    {
        Img,
        WaterBelow
    }

    /// <summary>
    /// 选项卡切换动画
    /// </summary>
    public enum AnimationType
    {
        HorizSlide
    }

    /// <summary>
    /// 滑块样式
    /// </summary>
    public enum HSLTrackBarStyle
    {
        Opacity
    }
}
