// 替身（stand-in）：briveria_http_server.exe 中培训班模块（[classes]）有专门逻辑的接口（原服务器不在仓库中）：
// 报名（trainClassStudentService/set：收费的远程班核对会员卡支付密码并从余额扣费）、带名字的班级/课次/签到/评价/作业列表
// （typeName、teacherName、studentName、studentCount、myStudentId、workCount 等都由存着的行算出来）、签到的按
// (班级, 课次, 学员) 更新或插入。其他（trainClassType/trainSubject 的 find、trainRewardCard/findByClassId、del 等）走通用接口。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BriveriaHttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>
        /// 学员状态：3 已退费（不再算本班学员）
        /// </summary>
        private const int STUDENT_STATE_REFUNDED = 3;

        #region trainClassService/findWithNameBy*
        /// <summary>
        /// 培训班列表（带类型名、老师名）：
        /// BySigninUserId（userId, stateId）与 ByStudentUserId（userId）为该用户报了名的班，ByLookTeacherId（teacherId）为该老师教的班，
        /// ByIds2（userId, stateId, typeId, subjectId, provinceId, cityId, districtId，0 为不限）为选课搜索，另带 studentCount、myStudentId、myStudentStateId
        /// </summary>
        private Reply trainClassFindWithName(string method, NameValueCollection prms)
        {
            IEnumerable<JObject> classes = store.Rows("TrainClass");
            int stateId = optInt(prms, "stateId", 0);
            if (stateId > 0)
            {
                classes = classes.Where(c => EntityStore.IntOf(c["stateId"]) == stateId);
            }
            int userId = optInt(prms, "userId", 0);
            switch (method)
            {
                case "findWithNameBySigninUserId":
                case "findWithNameByStudentUserId":
                    {
                        HashSet<int> enrolled = new HashSet<int>(classStudents(0).Where(s => EntityStore.IntOf(s["userId"]) == userId).Select(s => EntityStore.IntOf(s["classId"])));
                        classes = classes.Where(c => enrolled.Contains(EntityStore.IntOf(c["id"])));
                        break;
                    }
                case "findWithNameByLookTeacherId":
                    {
                        int teacherId = requireInt(prms, "teacherId");
                        classes = classes.Where(c => EntityStore.IntOf(c["teacherId"]) == teacherId);
                        break;
                    }
                case "findWithNameByIds2":
                    foreach (string key in new[] { "typeId", "subjectId", "provinceId", "cityId", "districtId" })
                    {
                        int value = optInt(prms, key, 0);
                        if (value > 0)
                        {
                            classes = classes.Where(c => EntityStore.IntOf(c[key]) == value);
                        }
                    }
                    break;
                default:
                    throw new HttpError(404, "not found");
            }
            JArray result = new JArray();
            foreach (JObject c in classes.OrderBy(c => EntityStore.IntOf(c["id"])))
            {
                JObject row = store.Public("TrainClass", c);
                int classId = EntityStore.IntOf(c["id"]);
                row["typeName"] = nameOf("TrainClassType", c["typeId"], row["typeName"]);
                row["teacherName"] = nameOf("User", c["teacherId"], row["teacherName"]);
                if (method == "findWithNameByIds2")
                {
                    List<JObject> students = classStudents(classId);
                    JObject mine = students.FirstOrDefault(s => EntityStore.IntOf(s["userId"]) == userId);
                    row["studentCount"] = students.Count;
                    row["myStudentId"] = mine == null ? 0 : EntityStore.IntOf(mine["id"]);
                    row["myStudentStateId"] = mine == null ? 0 : EntityStore.IntOf(mine["stateId"]);
                }
                result.Add(row);
            }
            return Reply.Json(result);
        }

        /// <summary>
        /// 班级的在读学员（没有退费的），classId 为 0 时为全部班级
        /// </summary>
        private List<JObject> classStudents(int classId)
        {
            return store.Rows("TrainClassStudent").Where(s => (classId == 0 || EntityStore.IntOf(s["classId"]) == classId)
                && EntityStore.IntOf(s["stateId"]) != STUDENT_STATE_REFUNDED).OrderBy(s => EntityStore.IntOf(s["id"])).ToList();
        }

        /// <summary>
        /// 按 id 取实体的 name（用户、类型等）；找不到时用 fallback
        /// </summary>
        private JToken nameOf(string entity, JToken id, JToken fallback)
        {
            JObject row = store.FindById(entity, EntityStore.IntOf(id));
            return row != null ? (JToken)EntityStore.TextOf(row["name"]) : (fallback ?? "");
        }
        #endregion

        #region 培训班其他接口
        /// <summary>
        /// trainClassLesson / trainClassSignin / trainClassComment / trainClassWork / trainClassStudent 的专门方法，其余走通用接口
        /// </summary>
        private Reply trainClasses(string service, string method, NameValueCollection prms)
        {
            switch (service + "/" + method)
            {
                case "trainClassLesson/findWithStateName":
                case "trainClassLesson/findWithStateNameByTeacherId":
                    return lessonsWithStateName(method, prms);
                case "trainClassSignin/findAllWithNameByLessonId":
                    return signinsOfLesson(prms);
                case "trainClassSignin/findAllWithNameByStudentUserId":
                    return signinsOfStudent(prms);
                case "trainClassSignin/set":
                    return signin(prms);
                case "trainClassComment/findWithNameByStudentId":
                case "trainClassComment/findWithNameByTeacherId":
                    return Reply.Json(new JArray(store.Rows("TrainClassComment").Where(r => matches(r, prms)).OrderBy(r => EntityStore.IntOf(r["id"])).Select(commentWithName)));
                case "trainClassComment/set":
                    {
                        NameValueCollection ps = new NameValueCollection(prms);
                        ps["commentDate"] = now();
                        return Reply.Json(commentWithName(set("TrainClassComment", ps)));
                    }
                case "trainClassWork/findWithNameByTeacherId":
                    // 老师看到的是已提交（待批改、已批改）的作业，写作中的不给老师
                    return Reply.Json(store.Public("TrainClassWork", store.Rows("TrainClassWork")
                        .Where(r => matches(r, prms) && EntityStore.IntOf(r["stateId"]) >= 2).OrderBy(r => EntityStore.IntOf(r["id"]))));
                case "trainClassStudent/set":
                    return enrol(prms);
                case "trainClassStudent/findWithNameByClassId":
                    return Reply.Json(new JArray(classStudents(requireInt(prms, "classId")).Select(s =>
                    {
                        JObject row = store.Public("TrainClassStudent", s);
                        row["studentName"] = nameOf("User", s["userId"], "");
                        return row;
                    })));
            }
            string entity = char.ToUpperInvariant(service[0]) + service.Substring(1);
            return generic(entity, method, prms);
        }

        /// <summary>
        /// 行的字段与参数相等（参数里空值不比较）
        /// </summary>
        private static bool matches(JObject row, NameValueCollection prms)
        {
            foreach (string key in prms.AllKeys)
            {
                if (key != null && !string.IsNullOrEmpty(prms[key]) && row[key] != null && EntityStore.TextOf(row[key]) != prms[key])
                {
                    return false;
                }
            }
            return true;
        }

        private JObject commentWithName(JObject comment)
        {
            JObject row = store.Public("TrainClassComment", comment);
            row["studentName"] = nameOf("User", comment["studentId"], "");
            return row;
        }

        private static readonly Dictionary<int, string> LESSON_STATE_NAMES = new Dictionary<int, string> { { 1, "未上课" }, { 2, "已上课" } };

        /// <summary>
        /// 培训班的课次（带状态名）；ByTeacherId 只给该老师教的班，另带 workCount（待批改的作业数）
        /// </summary>
        private Reply lessonsWithStateName(string method, NameValueCollection prms)
        {
            int classId = requireInt(prms, "classId");
            if (method == "findWithStateNameByTeacherId")
            {
                JObject c = store.FindById("TrainClass", classId);
                if (c == null || EntityStore.IntOf(c["teacherId"]) != requireInt(prms, "teacherId"))
                {
                    return Reply.Json(new JArray());
                }
            }
            JArray result = new JArray();
            foreach (JObject lesson in store.Rows("TrainClassLesson").Where(l => EntityStore.IntOf(l["classId"]) == classId).OrderBy(l => EntityStore.IntOf(l["lessonOrder"])))
            {
                JObject row = store.Public("TrainClassLesson", lesson);
                string stateName;
                if (LESSON_STATE_NAMES.TryGetValue(EntityStore.IntOf(lesson["stateId"]), out stateName))
                {
                    row["stateName"] = stateName;
                }
                if (method == "findWithStateNameByTeacherId")
                {
                    int lessonId = EntityStore.IntOf(lesson["id"]);
                    row["workCount"] = store.Rows("TrainClassWork").Count(w => EntityStore.IntOf(w["lessonId"]) == lessonId && EntityStore.IntOf(w["stateId"]) == 2);
                }
                result.Add(row);
            }
            return Reply.Json(result);
        }

        private JObject signinOf(int lessonId, int studentId)
        {
            return store.Rows("TrainClassSignin").FirstOrDefault(r => EntityStore.IntOf(r["lessonId"]) == lessonId && EntityStore.IntOf(r["studentId"]) == studentId);
        }

        /// <summary>
        /// 一个签到格：学员 × 课次，已签到时带签到行的 id/状态/时间，没签到时 canSignin=1
        /// </summary>
        private JObject signinCell(JObject student, JObject lesson)
        {
            int studentId = EntityStore.IntOf(student["id"]);
            int lessonId = EntityStore.IntOf(lesson["id"]);
            JObject s = signinOf(lessonId, studentId);
            JObject row = new JObject();
            row["id"] = s == null ? 0 : EntityStore.IntOf(s["id"]);
            row["classId"] = EntityStore.IntOf(lesson["classId"]);
            row["lessonId"] = lessonId;
            row["studentId"] = studentId;
            row["userId"] = EntityStore.IntOf(student["userId"]);
            row["studentName"] = nameOf("User", student["userId"], "");
            row["stateId"] = s == null ? 0 : EntityStore.IntOf(s["stateId"]);
            row["stateName"] = s == null ? "" : EntityStore.TextOf(s["stateName"]);
            row["signinTime"] = s == null ? "" : EntityStore.TextOf(s["signinTime"]);
            row["canSignin"] = s == null ? 1 : 0;
            return row;
        }

        /// <summary>
        /// 老师查看考勤：课次的每个在读学员一格
        /// </summary>
        private Reply signinsOfLesson(NameValueCollection prms)
        {
            JObject lesson = store.FindById("TrainClassLesson", requireInt(prms, "lessonId"));
            if (lesson == null)
            {
                throw new HttpError(404, "课次不存在");
            }
            return Reply.Json(new JArray(classStudents(EntityStore.IntOf(lesson["classId"])).Select(s => signinCell(s, lesson))));
        }

        /// <summary>
        /// 学生签到：自己所在班的每个课次一格（带课次序号、状态名、时间）
        /// </summary>
        private Reply signinsOfStudent(NameValueCollection prms)
        {
            int userId = requireInt(prms, "userId");
            int classId = requireInt(prms, "classId");
            JObject student = classStudents(classId).FirstOrDefault(s => EntityStore.IntOf(s["userId"]) == userId);
            JArray result = new JArray();
            if (student == null)
            {
                return Reply.Json(result);
            }
            foreach (JObject lesson in store.Rows("TrainClassLesson").Where(l => EntityStore.IntOf(l["classId"]) == classId).OrderBy(l => EntityStore.IntOf(l["lessonOrder"])))
            {
                JObject row = signinCell(student, lesson);
                string stateName;
                row["lessonOrder"] = EntityStore.IntOf(lesson["lessonOrder"]);
                row["lessonStateName"] = LESSON_STATE_NAMES.TryGetValue(EntityStore.IntOf(lesson["stateId"]), out stateName) ? stateName : EntityStore.TextOf(lesson["stateName"]);
                row["beginTime"] = EntityStore.TextOf(lesson["beginTime"]);
                row["endTime"] = EntityStore.TextOf(lesson["endTime"]);
                result.Add(row);
            }
            return Reply.Json(result);
        }

        /// <summary>
        /// 签到：按 (classId, lessonId, studentId) 更新或插入，签到时间为现在
        /// </summary>
        private Reply signin(NameValueCollection prms)
        {
            int classId = requireInt(prms, "classId");
            int lessonId = requireInt(prms, "lessonId");
            int studentId = requireInt(prms, "studentId");
            JObject student = store.FindById("TrainClassStudent", studentId);
            if (student == null || EntityStore.IntOf(student["classId"]) != classId)
            {
                throw new HttpError(404, "学员不存在");
            }
            JObject row = signinOf(lessonId, studentId);
            NameValueCollection ps = new NameValueCollection(prms);
            ps["id"] = row == null ? "0" : EntityStore.TextOf(row["id"]);
            ps["signinTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Reply.Json(store.Public("TrainClassSignin", set("TrainClassSignin", ps)));
        }

        /// <summary>
        /// 报名：已报名或已报满时拒绝；收费的远程班要会员卡支付密码（mcPassword），核对后从余额扣费、记一笔账，学员状态为已缴费
        /// </summary>
        private Reply enrol(NameValueCollection prms)
        {
            int classId = requireInt(prms, "classId");
            int userId = requireInt(prms, "userId");
            JObject c = store.FindById("TrainClass", classId);
            if (c == null)
            {
                throw new HttpError(404, "培训班不存在");
            }
            List<JObject> students = classStudents(classId);
            if (students.Any(s => EntityStore.IntOf(s["userId"]) == userId))
            {
                throw new HttpError(409, "已经报名");
            }
            if (students.Count >= EntityStore.IntOf(c["studentMaxCount"]))
            {
                throw new HttpError(409, "已报满");
            }
            NameValueCollection ps = new NameValueCollection(prms);
            ps.Remove("mcPassword");
            ps["id"] = "0";
            string typeName = EntityStore.TextOf(nameOf("TrainClassType", c["typeId"], c["typeName"]));
            decimal fee = c["feeValue"] == null ? 0m : c["feeValue"].Value<decimal>();
            bool free = typeName.Contains("免费") || EntityStore.TextOf(c["feeTypeName"]).Contains("免费") || fee == 0m;
            if (!free && typeName.Contains("远程"))
            {
                JObject card = store.Rows("MemberCard").FirstOrDefault(r => EntityStore.IntOf(r["userId"]) == userId);
                if (card == null || !EntityStore.CheckPassword(card, prms["mcPassword"]))
                {
                    throw new HttpError(403, "会员卡支付密码错误");
                }
                decimal balance = card["balance"] == null ? 0m : card["balance"].Value<decimal>();
                if (balance < fee)
                {
                    throw new HttpError(402, "会员卡余额不足");
                }
                card["balance"] = balance - fee;
                store.Save("MemberCard");
                JObject account = store.NewRow("MemberCardAccount");
                account["id"] = store.NextId("MemberCardAccount");
                account["cardId"] = EntityStore.IntOf(card["id"]);
                account["chargeDate"] = now();
                account["accountName"] = "培训费";
                account["operateName"] = "支付";
                account["chargeValue"] = -fee;
                account["description"] = EntityStore.TextOf(c["name"]);
                store.Rows("MemberCardAccount").Add(account);
                store.Save("MemberCardAccount");
                ps["stateId"] = "2"; //已缴费
            }
            return Reply.Json(store.Public("TrainClassStudent", set("TrainClassStudent", ps)));
        }
        #endregion
    }
}
