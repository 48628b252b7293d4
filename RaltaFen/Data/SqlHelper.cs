using System;
using System.Data;
using System.Data.Common;
using RaltaFen.Data.Provider;

namespace RaltaFen.Data
{
    /// <summary>
    /// 数据库操作基类：具体的数据库（如 SQLiteHelper）实现各抽象方法，DB(connInfo) 按连接信息选出实现
    /// </summary>
    public abstract class SqlHelper
    {
        /// <summary>
        /// 数据库类型：SQLite
        /// </summary>
        public const String PROVIDER_SQLITE = "SQLite";

        /// <summary>
        /// 数据库连接信息
        /// </summary>
        protected SqlConnInfo connInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connInfo">数据库连接信息</param>
        protected SqlHelper(SqlConnInfo connInfo)
        {
            this.connInfo = connInfo;
        }

        /// <summary>
        /// 按连接信息的数据库类型取得操作类
        /// </summary>
        /// <param name="connInfo">数据库连接信息</param>
        /// <returns>数据库操作类</returns>
        public static SqlHelper DB(SqlConnInfo connInfo)
        {
            if (connInfo == null)
            {
                throw new ArgumentNullException("connInfo");
            }
            if (String.IsNullOrWhiteSpace(connInfo.ConnStr))
            {
                throw new ArgumentException("数据库连接字符串不能为空", "connInfo");
            }
            if (String.Equals(connInfo.Provider, PROVIDER_SQLITE, StringComparison.OrdinalIgnoreCase))
            {
                return new SQLiteHelper(connInfo);
            }
            throw new NotSupportedException("不支持的数据库类型：" + connInfo.Provider);
        }

        #region 参数
        /// <summary>
        /// 把参数加到命令上（参数名前补@）
        /// </summary>
        /// <param name="cmd">命令</param>
        /// <param name="ps">参数</param>
        protected void AttachParams(DbCommand cmd, SqlParams ps)
        {
            foreach (var item in ps.Items)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@" + item.Key;
                p.Value = item.Value ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
        }

        /// <summary>
        /// 从命令上取下参数（同一 SqlParams 可再用于下一条命令）
        /// </summary>
        /// <param name="cmd">命令</param>
        protected void DetachParams(DbCommand cmd)
        {
            cmd.Parameters.Clear();
        }
        #endregion

        #region 抽象方法
        /// <summary>
        /// 执行 Non Sql语句
        /// </summary>
        /// <returns>受影响的行数</returns>
        public abstract int ExecuteNonQuery(String sql, SqlParams ps);

        /// <summary>
        /// 在一个事务中批量执行 Non Sql语句
        /// </summary>
        /// <returns>受影响的行数集合</returns>
        public abstract int[] ExecuteNonQueryBatch(String[] sqls, SqlParams[] pss);

        /// <summary>
        /// 执行 Scalar语句
        /// </summary>
        /// <returns>第一行第一列的值，没有时为null</returns>
        public abstract Object ExecuteScalar(String sql, SqlParams ps);

        /// <summary>
        /// 填充数据至数据集（offset/limit 有效时分页）
        /// </summary>
        /// <returns>填充的行数</returns>
        public abstract int FillDataSet(String sql, SqlParams ps, ref DataSet ds, String tName = null,
            int offset = -1, int limit = -1);

        /// <summary>
        /// 把数据表的修改写回数据库
        /// </summary>
        /// <returns>被修改和新添加的行数</returns>
        public abstract int UpdateDataTable(String sql, SqlParams ps, DataTable dt);

        /// <summary>
        /// 把数据集各表的修改写回数据库
        /// </summary>
        /// <returns>被修改和新添加的行数集合</returns>
        public abstract int[] UpdateDataSet(String[] sqls, SqlParams[] pss, DataSet ds);
        #endregion
    }
}
