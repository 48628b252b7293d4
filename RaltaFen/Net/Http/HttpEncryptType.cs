namespace RaltaFen.Net.Http
{
    /// <summary>
    /// HTTP加密类型
    /// </summary>
    public enum HttpEncryptType
    {
        /// <summary>
        /// 不需要加密
        /// </summary>
        NotNeedEncrypt,
        /// <summary>
        /// 需要加密
        /// </summary>
        NeedEncrypt,
        /// <summary>
        /// 已经加密
        /// </summary>
        HasEncrypt
    }
}
