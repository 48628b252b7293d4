using System;

namespace RaltaFen.Data
{
    /// <summary>
    /// 数据库连接信息
    /// </summary>
    public class SqlConnInfo
    {
        /// <summary>
        /// 数据库类型（如 SqlHelper.PROVIDER_SQLITE）
        /// </summary>
        public String Provider { get; set; }

        /// <summary>
        /// 连接字符串（SQLite：Data Source=文件路径）
        /// </summary>
        public String ConnStr { get; set; }
    }
}
