// 代替 CSkin (CCWin) 皮肤控件库：标题栏效果类型（简易实现，只含调用方用到的值）
namespace CCWin
{
    /// <summary>
    /// 标题文字效果
    /// </summary>
    public enum TitleType
    {
        None,
        EffectTitle
    }
}
