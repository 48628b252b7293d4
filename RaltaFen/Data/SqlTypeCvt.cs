using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace RaltaFen.Data
{
    /// <summary>
    /// 数据表转实体列表：列名对应实体的公共属性（先按原名，再不区分大小写，如列 typeName -> 属性 TypeName）
    /// </summary>
    /// <typeparam name="T">实体类型（要有无参构造方法）</typeparam>
    public class SqlTypeCvt<T>
    {
        /// <summary>
        /// 属性名 -> 属性（不区分大小写）
        /// </summary>
        private static readonly Dictionary<String, PropertyInfo> props = makeProps();

        private static Dictionary<String, PropertyInfo> makeProps()
        {
            var dict = new Dictionary<String, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanWrite && p.GetIndexParameters().Length == 0 && !dict.ContainsKey(p.Name))
                {
                    dict.Add(p.Name, p);
                }
            }
            return dict;
        }

        /// <summary>
        /// 数据表转实体列表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>实体列表，数据表为null时返回null</returns>
        public static List<T> ToList(DataTable dt)
        {
            if (dt == null)
            {
                return null;
            }
            //列 -> 属性
            var map = new List<KeyValuePair<DataColumn, PropertyInfo>>();
            foreach (DataColumn col in dt.Columns)
            {
                PropertyInfo p = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance);
                if (p == null || !p.CanWrite)
                {
                    props.TryGetValue(col.ColumnName, out p);
                }
                if (p != null)
                {
                    map.Add(new KeyValuePair<DataColumn, PropertyInfo>(col, p));
                }
            }
            List<T> list = new List<T>(dt.Rows.Count);
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                T item = (T)Activator.CreateInstance(typeof(T));
                foreach (var kv in map)
                {
                    Object val = row[kv.Key];
                    if (val == null || val == DBNull.Value)
                    {
                        continue;
                    }
                    Object v;
                    if (tryConvert(val, kv.Value.PropertyType, out v))
                    {
                        kv.Value.SetValue(item, v, null);
                    }
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 值转换为属性类型，转换不了（如空文本转整数）时返回false，属性保持默认值
        /// </summary>
        private static bool tryConvert(Object val, Type type, out Object result)
        {
            result = null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (t.IsInstanceOfType(val))
                {
                    result = val;
                }
                else if (t == typeof(String))
                {
                    result = (val is DateTime) ? ((DateTime)val).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                        : Convert.ToString(val, CultureInfo.InvariantCulture);
                }
                else if (t.IsEnum)
                {
                    result = (val is String) ? Enum.Parse(t, (String)val, true) : Enum.ToObject(t, Convert.ToInt64(val, CultureInfo.InvariantCulture));
                }
                else if (t == typeof(bool) && val is String)
                {
                    String s = ((String)val).Trim();
                    long n;
                    result = Int64.TryParse(s, out n) ? n != 0 : Boolean.Parse(s);
                }
                else
                {
                    result = Convert.ChangeType(val, t, CultureInfo.InvariantCulture);
                }
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }
    }
}
