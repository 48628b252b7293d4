// 替身（stand-in）：briveria_http_server.exe 中有专门逻辑的接口（原服务器不在仓库中）：
// auditService（登录、注册、改密码、短信找回密码、菜单模块）、userLicenseService（许可证服务器：一律拒绝）、
// userVipService（计费：一律未付费）、trainClassService/getPageByUserId（按 actType 同步培训缓存）。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BriveriaHttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>
        /// 已发出的短信验证码：联系方式ID → (验证码, 过期时间)；只在服务器内存里
        /// </summary>
        private readonly Dictionary<int, KeyValuePair<string, DateTime>> smsCodes = new Dictionary<int, KeyValuePair<string, DateTime>>();

        #region auditService
        private Reply audit(string method, NameValueCollection prms)
        {
            switch (method)
            {
                case "login":
                    {
                        JObject user = userByLoginName(prms["loginName"]);
                        if (user == null || !EntityStore.CheckPassword(user, prms["password"]))
                        {
                            throw new HttpError(401, "用户名或密码错误");
                        }
                        user["token"] = randomInt(100000, int.MaxValue);
                        store.Save("User");
                        return Reply.Json(store.Public("User", user));
                    }
                case "getMenuPriority":
                    return Reply.Json(menuModules(requireInt(prms, "userId"), optInt(prms, "priority", 0)));
                case "register":
                    {
                        string loginName = require(prms, "loginName");
                        string password = require(prms, "password");
                        if (userByLoginName(loginName) != null)
                        {
                            throw new HttpError(409, "登录名已存在");
                        }
                        JObject user = store.NewRow("User");
                        user["id"] = store.NextId("User");
                        foreach (string key in new[] { "loginName", "nickName", "name", "sex", "birthday", "cardId", "identifyId", "description", "roleId" })
                        {
                            if (prms[key] != null)
                            {
                                store.Apply("User", user, key, prms[key]);
                            }
                        }
                        user["registerDate"] = now();
                        user["passwordHash"] = EntityStore.HashPassword(password);
                        store.Rows("User").Add(user);
                        store.Save("User");
                        return Reply.Json(store.Public("User", user));
                    }
                case "getContacts":
                    {
                        JObject user = userByLoginName(prms["loginName"]);
                        IEnumerable<JObject> phones = user == null ? Enumerable.Empty<JObject>() :
                            store.Rows("UserContact").Where(c => EntityStore.IntOf(c["userId"]) == EntityStore.IntOf(user["id"]) && EntityStore.IntOf(c["typeId"]) == 1);
                        return Reply.Json(store.Public("UserContact", phones));
                    }
                case "getCode":
                    {
                        JObject contact = contactById(prms);
                        string code = randomInt(100000, 1000000).ToString(CultureInfo.InvariantCulture);
                        int contactId = EntityStore.IntOf(contact["id"]);
                        smsCodes[contactId] = new KeyValuePair<string, DateTime>(code, DateTime.Now.AddMinutes(10));
                        sendSms(contact, "验证码：" + code + "（10分钟内有效）");
                        return Reply.Text("1");
                    }
                case "identifyCode":
                    {
                        JObject contact = contactById(prms);
                        int contactId = EntityStore.IntOf(contact["id"]);
                        KeyValuePair<string, DateTime> sent;
                        if (!smsCodes.TryGetValue(contactId, out sent) || sent.Value < DateTime.Now || sent.Key != prms["iCode"])
                        {
                            throw new HttpError(400, "验证码错误或已过期");
                        }
                        smsCodes.Remove(contactId);
                        JObject user = store.FindById("User", EntityStore.IntOf(contact["userId"]));
                        if (user == null)
                        {
                            throw new HttpError(404, "用户不存在");
                        }
                        string password = randomInt(10000000, 100000000).ToString(CultureInfo.InvariantCulture);
                        user["passwordHash"] = EntityStore.HashPassword(password);
                        store.Save("User");
                        sendSms(contact, "新密码：" + password);
                        return Reply.Text("1");
                    }
                case "changePW":
                    {
                        JObject user = store.FindById("User", requireInt(prms, "id"));
                        string password = require(prms, "password");
                        if (user == null || !EntityStore.CheckPassword(user, prms["password0"]))
                        {
                            throw new HttpError(403, "原密码错误");
                        }
                        user["passwordHash"] = EntityStore.HashPassword(password);
                        store.Save("User");
                        return Reply.Text("1");
                    }
            }
            throw new HttpError(404, "not found");
        }

        private JObject userByLoginName(string loginName)
        {
            return string.IsNullOrEmpty(loginName) ? null : store.Rows("User").FirstOrDefault(u => EntityStore.TextOf(u["loginName"]) == loginName);
        }

        private JObject contactById(NameValueCollection prms)
        {
            JObject contact = store.FindById("UserContact", requireInt(prms, "userContactId"));
            if (contact == null)
            {
                throw new HttpError(404, "联系方式不存在");
            }
            return contact;
        }

        /// <summary>
        /// 代替短信：写到数据目录的发件箱
        /// </summary>
        private void sendSms(JObject contact, string text)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "\t" + EntityStore.TextOf(contact["id"]) + "\t"
                + EntityStore.TextOf(contact["uri"]) + "\t" + text + Environment.NewLine;
            File.AppendAllText(SmsOutboxFile, line, new UTF8Encoding(false));
        }

        /// <summary>
        /// 菜单：顶层模块（parentId=0）各带 children；模块行的内部键 priority 为能看到它的最低菜单级别
        /// （0 普通，1 可做主机，2 主机且可音视频，9 管理员）
        /// </summary>
        private JArray menuModules(int userId, int priority)
        {
            if (store.FindById("User", userId) == null)
            {
                throw new HttpError(404, "用户不存在");
            }
            List<JObject> modules = store.Rows("ModuleInfo").OrderBy(m => EntityStore.IntOf(m["displayNo"])).ToList();
            JArray result = new JArray();
            foreach (JObject top in modules.Where(m => EntityStore.IntOf(m["parentId"]) == 0))
            {
                JArray children = new JArray();
                foreach (JObject child in modules.Where(m => EntityStore.IntOf(m["parentId"]) == EntityStore.IntOf(top["id"])))
                {
                    if (EntityStore.IntOf(child["priority"]) <= priority)
                    {
                        children.Add(store.Public("ModuleInfo", child));
                    }
                }
                if (children.Count > 0)
                {
                    JObject item = store.Public("ModuleInfo", top);
                    item["children"] = children;
                    result.Add(item);
                }
            }
            return result;
        }

        private static int randomInt(int min, int max)
        {
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return min + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(max - min));
        }
        #endregion

        #region userLicenseService
        /// <summary>
        /// 许可证服务器：任何机器码都没有许可（stateId -1）；激活请求被记下，一直待审核，没有接口能批准
        /// </summary>
        private Reply userLicense(string method, NameValueCollection prms)
        {
            if (method == "getByCode")
            {
                return Reply.Json(new JObject { { "stateId", -1 }, { "licContent", "" } });
            }
            if (method == "set")
            {
                int reqUserId = optInt(prms, "reqUserId", 0);
                int reqType = optInt(prms, "reqType", 0);
                string reqCode = prms["reqCode"] ?? "";
                List<JObject> rows = store.Rows("UserLicense");
                JObject row = rows.FirstOrDefault(r => EntityStore.IntOf(r["reqUserId"]) == reqUserId && EntityStore.IntOf(r["reqType"]) == reqType && EntityStore.TextOf(r["reqCode"]) == reqCode);
                if (row == null)
                {
                    row = store.NewRow("UserLicense");
                    row["id"] = store.NextId("UserLicense");
                    row["reqUserId"] = reqUserId;
                    row["reqType"] = reqType;
                    row["reqCode"] = reqCode;
                    row["stateId"] = 0;
                    row["licContent"] = "";
                    row["reqTime"] = now();
                    rows.Add(row);
                    store.Save("UserLicense");
                }
                return Reply.Json(store.Public("UserLicense", row));
            }
            throw new HttpError(404, "not found");
        }
        #endregion

        #region userVipService
        /// <summary>
        /// 计费：checkValid 对每个用户都答未付费（0），除非测试自己用 SetVipState 设了状态；trial 什么也不给（0）
        /// </summary>
        private Reply userVip(string method, NameValueCollection prms)
        {
            if (method == "checkValid")
            {
                int userId = requireInt(prms, "userId");
                int moduleId = requireInt(prms, "moduleId");
                JObject row = store.Rows("UserVip").FirstOrDefault(r => EntityStore.IntOf(r["userId"]) == userId && EntityStore.IntOf(r["moduleId"]) == moduleId);
                return Reply.Text(row == null ? "0" : EntityStore.IntOf(row["code"]).ToString(CultureInfo.InvariantCulture));
            }
            if (method == "trial")
            {
                return Reply.Text("0");
            }
            throw new HttpError(404, "not found");
        }
        #endregion

        #region trainClassService/getPageByUserId
        private static readonly string[] TRAIN_ACT_TYPES = { "TrainClass", "TrainClassLesson", "TrainLessonTextbook", "TrainLessonCopybook", "TrainLessonVideo", "TrainLessonDatum" };

        /// <summary>
        /// 培训缓存同步：用户看得到的班级（自己教的、报了名的、withTypeId7 时再加类型 7 的），
        /// 按 stateId 过滤；actType 指定返回班级本身还是这些班级的课次/教材/字帖/视频/资料
        /// </summary>
        private Reply trainClassPage(NameValueCollection prms)
        {
            string actType = prms["actType"] ?? "";
            if (!TRAIN_ACT_TYPES.Contains(actType))
            {
                throw new HttpError(400, "actType 无效");
            }
            int userId = requireInt(prms, "userId");
            int stateId = optInt(prms, "stateId", 0);
            bool withType7 = string.Equals(prms["withTypeId7"], "true", StringComparison.OrdinalIgnoreCase);
            HashSet<int> enrolled = new HashSet<int>(store.Rows("TrainClassStudent")
                .Where(s => EntityStore.IntOf(s["userId"]) == userId && EntityStore.IntOf(s["stateId"]) != 3)
                .Select(s => EntityStore.IntOf(s["classId"])));
            List<JObject> classes = store.Rows("TrainClass").Where(c =>
                (stateId <= 0 || EntityStore.IntOf(c["stateId"]) == stateId)
                && (EntityStore.IntOf(c["teacherId"]) == userId || enrolled.Contains(EntityStore.IntOf(c["id"])) || (withType7 && EntityStore.IntOf(c["typeId"]) == 7))).ToList();
            if (actType == "TrainClass")
            {
                return Reply.Json(page(actType, classes, prms));
            }
            HashSet<int> classIds = new HashSet<int>(classes.Select(c => EntityStore.IntOf(c["id"])));
            return Reply.Json(page(actType, store.Rows(actType).Where(r => classIds.Contains(EntityStore.IntOf(r["classId"]))), prms));
        }
        #endregion
    }
}
