// 替身：代替 Oraycn ESBasic.dll 中的通用回调委托 ESBasic.CbGeneric<...>
// （OMCS 的事件类型用它；GarleLin.OmcsClient 也用它向窗体 Invoke）。
namespace ESBasic
{
    /// <summary>
    /// 带一个参数的通用回调
    /// </summary>
    public delegate void CbGeneric<T>(T obj);

    /// <summary>
    /// 带两个参数的通用回调
    /// </summary>
    public delegate void CbGeneric<T1, T2>(T1 obj1, T2 obj2);
}
