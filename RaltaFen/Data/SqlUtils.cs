using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RaltaFen.Data
{
    /// <summary>
    /// 数据库常用操作（取表、取值、清表、Json数组入库）
    /// </summary>
    public class SqlUtils
    {
        /// <summary>
        /// 表名/列名加引号
        /// </summary>
        private static String quote(String name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        #region 取数据
        /// <summary>
        /// 查询数据表
        /// </summary>
        /// <param name="sh">数据库操作类</param>
        /// <param name="tName">数据表名称（sql为空时查询整张表）</param>
        /// <param name="sql">查询语句，可为null</param>
        /// <param name="ps">参数，可为null</param>
        /// <param name="ignoreError">出错时不抛出异常而返回null（缓存库未建好时按“没有数据”处理）</param>
        /// <param name="offset">分页：起始记录索引</param>
        /// <param name="limit">分页：记录数</param>
        /// <returns>数据表</returns>
        public static DataTable GetDataTable(SqlHelper sh, String tName, String sql = null, SqlParams ps = null,
            bool ignoreError = false, int offset = -1, int limit = -1)
        {
            try
            {
                if (sh == null)
                {
                    throw new ArgumentNullException("sh");
                }
                if (String.IsNullOrWhiteSpace(tName))
                {
                    throw new ArgumentException("数据表名称不能为空", "tName");
                }
                if (String.IsNullOrWhiteSpace(sql))
                {
                    sql = "select * from " + quote(tName);
                }
                DataSet ds = new DataSet();
                sh.FillDataSet(sql, ps, ref ds, tName, offset, limit);
                return ds.Tables.Contains(tName) ? ds.Tables[tName] : null;
            }
            catch (Exception) when (ignoreError)
            {
                return null;
            }
        }

        /// <summary>
        /// 取第一行第一列的值
        /// </summary>
        /// <param name="sh">数据库操作类</param>
        /// <param name="sql">查询语句</param>
        /// <param name="ps">参数，可为null</param>
        /// <param name="defaultVal">没有值时返回的默认值</param>
        public static Object GetValue(SqlHelper sh, String sql, SqlParams ps, Object defaultVal)
        {
            if (sh == null)
            {
                throw new ArgumentNullException("sh");
            }
            Object val = sh.ExecuteScalar(sql, ps);
            return val ?? defaultVal;
        }

        /// <summary>
        /// 取第一行第一列的整数值
        /// </summary>
        /// <param name="sh">数据库操作类</param>
        /// <param name="sql">查询语句</param>
        /// <param name="ps">参数，可为null</param>
        /// <param name="defaultVal">没有值或不是整数时返回的默认值</param>
        public static int GetInt(SqlHelper sh, String sql, SqlParams ps, int defaultVal)
        {
            Object val = GetValue(sh, sql, ps, null);
            if (val == null)
            {
                return defaultVal;
            }
            try
            {
                return Convert.ToInt32(val, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return defaultVal;
            }
        }
        #endregion

        #region 写数据
        /// <summary>
        /// 清空数据表
        /// </summary>
        /// <param name="sh">数据库操作类</param>
        /// <param name="tName">数据表名称</param>
        /// <returns>删除的行数</returns>
        public static int ClearTableData(SqlHelper sh, String tName)
        {
            if (sh == null)
            {
                throw new ArgumentNullException("sh");
            }
            if (String.IsNullOrWhiteSpace(tName))
            {
                throw new ArgumentException("数据表名称不能为空", "tName");
            }
            return sh.ExecuteNonQuery("delete from " + quote(tName), null);
        }

        /// <summary>
        /// Json数组存入数据表：每个对象一行，对象的键对应表的列（不区分大小写），表中没有的键（如 children）不存；
        /// 主键相同的行被替换（insert or replace）
        /// </summary>
        /// <param name="sh">数据库操作类</param>
        /// <param name="items">Json数组（元素为对象）</param>
        /// <param name="tName">数据表名称</param>
        /// <param name="fields">只存这些列，null 为表的全部列</param>
        /// <param name="excludeFields">不存这些列，可为null</param>
        /// <param name="fieldMap">Json键与列名不同时的对照（键 -> 列名），可为null</param>
        /// <param name="clearTable">存之前先清空数据表</param>
        /// <param name="batchSize">每个事务写入的行数</param>
        /// <returns>写入的行数</returns>
        public static int JArrayToDB(SqlHelper sh, JArray items, String tName, String[] fields = null, String[] excludeFields = null,
            Dictionary<String, String> fieldMap = null, bool clearTable = false, int batchSize = 100)
        {
            if (sh == null)
            {
                throw new ArgumentNullException("sh");
            }
            if (String.IsNullOrWhiteSpace(tName))
            {
                throw new ArgumentException("数据表名称不能为空", "tName");
            }
            if (batchSize <= 0)
            {
                batchSize = 100;
            }

            //表的列
            DataTable info = GetDataTable(sh, "TableInfo", "pragma table_info(" + quote(tName) + ")");
            if (info == null || info.Rows.Count == 0)
            {
                throw new Exception("数据表不存在：" + tName);
            }
            List<String> columns = new List<String>();
            foreach (DataRow row in info.Rows)
            {
                String col = Convert.ToString(row["name"]);
                if (fields != null && Array.FindIndex(fields, f => String.Equals(f, col, StringComparison.OrdinalIgnoreCase)) < 0)
                {
                    continue;
                }
                if (excludeFields != null && Array.FindIndex(excludeFields, f => String.Equals(f, col, StringComparison.OrdinalIgnoreCase)) >= 0)
                {
                    continue;
                }
                columns.Add(col);
            }

            //列名 -> Json键
            Dictionary<String, String> colToKey = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
            if (fieldMap != null)
            {
                foreach (var kv in fieldMap)
                {
                    colToKey[kv.Value] = kv.Key;
                }
            }

            if (clearTable)
            {
                ClearTableData(sh, tName);
            }
            if (items == null || items.Count == 0 || columns.Count == 0)
            {
                return 0;
            }

            int saved = 0;
            List<String> sqls = new List<String>();
            List<SqlParams> pss = new List<SqlParams>();
            foreach (JToken token in items)
            {
                JObject obj = token as JObject;
                if (obj == null)
                {
                    continue;
                }
                List<String> cols = new List<String>();
                List<String> names = new List<String>();
                SqlParams ps = SqlParams.Inst();
                foreach (String col in columns)
                {
                    String key;
                    if (!colToKey.TryGetValue(col, out key))
                    {
                        key = col;
                    }
                    JToken val = obj.GetValue(key, StringComparison.OrdinalIgnoreCase);
                    if (val == null)
                    {
                        continue;
                    }
                    String pName = "p" + cols.Count;
                    cols.Add(quote(col));
                    names.Add("@" + pName);
                    ps.AddParam(pName, toDbValue(val));
                }
                if (cols.Count == 0)
                {
                    continue;
                }
                sqls.Add("insert or replace into " + quote(tName) + " (" + String.Join(",", cols) + ") values (" + String.Join(",", names) + ")");
                pss.Add(ps);
                if (sqls.Count >= batchSize)
                {
                    saved += sum(sh.ExecuteNonQueryBatch(sqls.ToArray(), pss.ToArray()));
                    sqls.Clear();
                    pss.Clear();
                }
            }
            if (sqls.Count > 0)
            {
                saved += sum(sh.ExecuteNonQueryBatch(sqls.ToArray(), pss.ToArray()));
            }
            return saved;
        }

        private static int sum(int[] counts)
        {
            int n = 0;
            if (counts != null)
            {
                foreach (int c in counts)
                {
                    n += c;
                }
            }
            return n;
        }

        /// <summary>
        /// Json值转为数据库值：对象/数组存Json文本，日期存“yyyy-MM-dd HH:mm:ss”
        /// </summary>
        private static Object toDbValue(JToken val)
        {
            switch (val.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                case JTokenType.Object:
                case JTokenType.Array:
                    return val.ToString(Formatting.None);
                case JTokenType.Date:
                    return ((DateTime)val).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                default:
                    JValue v = val as JValue;
                    return v != null ? v.Value : val.ToString();
            }
        }
        #endregion
    }
}
