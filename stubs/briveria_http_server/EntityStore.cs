// 替身（stand-in）：briveria_http_server.exe 的数据存储。原服务器的数据库不在仓库中；
// 这里每个实体一个 JSON 文件（<数据目录>/<实体名>.json，内容为行数组），首次启动时由种子文件填入。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BriveriaHttpServer
{
    /// <summary>
    /// 通用实体存储：行为 JObject，键即客户端缓存表的列名
    /// </summary>
    internal sealed class EntityStore
    {
        /// <summary>
        /// 只在服务器内部使用、永不发给客户端的键
        /// </summary>
        private static readonly string[] HIDDEN_KEYS = { "password", "passwordHash", "priority" };

        private readonly string dataDir;
        private readonly Dictionary<string, List<JObject>> tables = new Dictionary<string, List<JObject>>();
        private readonly Dictionary<string, JObject> templates = new Dictionary<string, JObject>();

        public EntityStore(string dataDir)
        {
            this.dataDir = dataDir;
            Directory.CreateDirectory(dataDir);
        }

        #region 种子
        /// <summary>
        /// 读入种子文件：fields 为每个实体的全部字段及默认值；data 为初始行（数据目录里还没有该实体文件时写入）
        /// </summary>
        public void LoadSeed(string seedFile)
        {
            JObject seed = JObject.Parse(File.ReadAllText(seedFile, Encoding.UTF8));
            JObject fields = seed["fields"] as JObject;
            if (fields != null)
            {
                foreach (JProperty p in fields.Properties())
                {
                    templates[p.Name] = (JObject)p.Value;
                }
            }
            JObject data = seed["data"] as JObject;
            if (data != null)
            {
                foreach (JProperty p in data.Properties())
                {
                    if (File.Exists(FileOf(p.Name)))
                    {
                        continue;
                    }
                    List<JObject> rows = new List<JObject>();
                    foreach (JObject row in ((JArray)p.Value).Children<JObject>())
                    {
                        JObject copy = (JObject)row.DeepClone();
                        JToken plain = copy["password"];
                        if (plain != null)
                        {
                            copy.Remove("password");
                            copy["passwordHash"] = HashPassword(plain.ToString());
                        }
                        rows.Add(copy);
                    }
                    tables[p.Name] = rows;
                    Save(p.Name);
                }
            }
        }
        #endregion

        #region 表
        public IEnumerable<string> EntityNames()
        {
            HashSet<string> names = new HashSet<string>(templates.Keys);
            foreach (string file in Directory.GetFiles(dataDir, "*.json"))
            {
                names.Add(Path.GetFileNameWithoutExtension(file));
            }
            return names;
        }

        private string FileOf(string entity)
        {
            return Path.Combine(dataDir, entity + ".json");
        }

        /// <summary>
        /// 实体的全部行（调用方持有服务器锁）
        /// </summary>
        public List<JObject> Rows(string entity)
        {
            List<JObject> rows;
            if (!tables.TryGetValue(entity, out rows))
            {
                rows = new List<JObject>();
                string file = FileOf(entity);
                if (File.Exists(file))
                {
                    foreach (JObject row in JArray.Parse(File.ReadAllText(file, Encoding.UTF8)).Children<JObject>())
                    {
                        rows.Add(row);
                    }
                }
                tables[entity] = rows;
            }
            return rows;
        }

        public bool HasEntity(string entity)
        {
            return templates.ContainsKey(entity) || File.Exists(FileOf(entity));
        }

        public void Save(string entity)
        {
            string file = FileOf(entity);
            string tmp = file + ".tmp";
            File.WriteAllText(tmp, new JArray(Rows(entity)).ToString(Formatting.Indented), new UTF8Encoding(false));
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            File.Move(tmp, file);
        }

        public JObject FindById(string entity, int id)
        {
            return Rows(entity).FirstOrDefault(r => IntOf(r["id"]) == id);
        }

        public int NextId(string entity)
        {
            List<JObject> rows = Rows(entity);
            return rows.Count == 0 ? 1 : rows.Max(r => IntOf(r["id"])) + 1;
        }

        /// <summary>
        /// 新行：实体的全部字段取默认值
        /// </summary>
        public JObject NewRow(string entity)
        {
            JObject template;
            return templates.TryGetValue(entity, out template) ? (JObject)template.DeepClone() : new JObject { { "id", 0 } };
        }

        public JObject Template(string entity)
        {
            JObject template;
            return templates.TryGetValue(entity, out template) ? template : null;
        }
        #endregion

        #region 输出与写入
        /// <summary>
        /// 发给客户端的行：补齐缺少的字段（客户端对每个字段都调用 ToString），去掉内部键
        /// </summary>
        public JObject Public(string entity, JObject row)
        {
            JObject output = new JObject();
            JObject template = Template(entity);
            if (template != null)
            {
                foreach (JProperty p in template.Properties())
                {
                    if (HIDDEN_KEYS.Contains(p.Name))
                    {
                        continue;
                    }
                    JToken value = row[p.Name];
                    output[p.Name] = (value == null || value.Type == JTokenType.Null) ? p.Value.DeepClone() : value.DeepClone();
                }
            }
            foreach (JProperty p in row.Properties())
            {
                if (output[p.Name] == null && !HIDDEN_KEYS.Contains(p.Name))
                {
                    output[p.Name] = p.Value.DeepClone();
                }
            }
            return output;
        }

        public JArray Public(string entity, IEnumerable<JObject> rows)
        {
            return new JArray(rows.Select(r => Public(entity, r)));
        }

        /// <summary>
        /// 把表单里的字符串值按字段的类型写入行；没有模板的实体保留全部参数
        /// </summary>
        public void Apply(string entity, JObject row, string key, string value)
        {
            JObject template = Template(entity);
            JToken sample = template != null ? template[key] : row[key];
            if (template != null && sample == null)
            {
                return; // 实体没有这个字段
            }
            row[key] = Convert(sample, key, value);
        }

        private static JToken Convert(JToken sample, string key, string value)
        {
            JTokenType type = sample != null ? sample.Type : (key == "id" || key.EndsWith("Id", StringComparison.Ordinal) ? JTokenType.Integer : JTokenType.String);
            if (type == JTokenType.Integer)
            {
                long l;
                return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out l) ? new JValue(l) : new JValue(0);
            }
            if (type == JTokenType.Float)
            {
                decimal d;
                return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? new JValue(d) : new JValue(0m);
            }
            if (type == JTokenType.Boolean)
            {
                return new JValue(value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase));
            }
            return new JValue(value ?? "");
        }

        /// <summary>
        /// 相等过滤时的字段文本
        /// </summary>
        public static string TextOf(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null)
            {
                return "";
            }
            if (token.Type == JTokenType.Boolean)
            {
                return (bool)token ? "true" : "false";
            }
            JValue v = token as JValue;
            return v != null ? System.Convert.ToString(v.Value, CultureInfo.InvariantCulture) : token.ToString(Formatting.None);
        }

        public static int IntOf(JToken token)
        {
            int i;
            return int.TryParse(TextOf(token), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 0;
        }
        #endregion

        #region 密码
        /// <summary>
        /// PBKDF2 加盐散列，格式 pbkdf2$迭代次数$盐$散列
        /// </summary>
        public static string HashPassword(string password)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, 10000))
            {
                return "pbkdf2$10000$" + System.Convert.ToBase64String(salt) + "$" + System.Convert.ToBase64String(kdf.GetBytes(32));
            }
        }

        public static bool CheckPassword(JObject user, string password)
        {
            string stored = TextOf(user["passwordHash"]);
            string[] parts = stored.Split('$');
            if (parts.Length != 4 || parts[0] != "pbkdf2" || password == null)
            {
                return false;
            }
            byte[] salt = System.Convert.FromBase64String(parts[2]);
            byte[] expected = System.Convert.FromBase64String(parts[3]);
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, int.Parse(parts[1], CultureInfo.InvariantCulture)))
            {
                byte[] actual = kdf.GetBytes(expected.Length);
                int diff = 0;
                for (int i = 0; i < expected.Length; i++)
                {
                    diff |= expected[i] ^ actual[i];
                }
                return diff == 0;
            }
        }
        #endregion
    }
}
