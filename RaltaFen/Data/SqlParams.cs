using System;
using System.Collections.Generic;

namespace RaltaFen.Data
{
    /// <summary>
    /// SQL参数集合（按添加顺序保存“参数名-值”，可连续调用：SqlParams.Inst().AddParam(..).AddParam(..)）
    /// </summary>
    public class SqlParams
    {
        /// <summary>
        /// 参数名（不含@）与参数值
        /// </summary>
        internal readonly List<KeyValuePair<String, Object>> Items = new List<KeyValuePair<String, Object>>();

        /// <summary>
        /// 新建参数集合
        /// </summary>
        public static SqlParams Inst()
        {
            return new SqlParams();
        }

        /// <summary>
        /// 添加参数，同名参数覆盖原值
        /// </summary>
        /// <param name="name">参数名（sql中写作@name，这里可带可不带@）</param>
        /// <param name="value">参数值：null 作为数据库 NULL</param>
        /// <returns>本集合</returns>
        public SqlParams AddParam(String name, Object value)
        {
            if (String.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("参数名不能为空", "name");
            }
            name = name.Trim().TrimStart('@', ':', '$');
            for (int i = 0; i < Items.Count; i++)
            {
                if (String.Equals(Items[i].Key, name, StringComparison.OrdinalIgnoreCase))
                {
                    Items[i] = new KeyValuePair<String, Object>(name, value);
                    return this;
                }
            }
            Items.Add(new KeyValuePair<String, Object>(name, value));
            return this;
        }
    }
}
