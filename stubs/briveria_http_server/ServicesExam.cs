// 替身（stand-in）：briveria_http_server.exe 中评测考试的接口（原服务器不在仓库中），按 UCExamManager 的调用写：
// examPlanService/getWithDetailsByPlanId、setSubject，examResultService/setSignin、setSignout（返回 resultId），
// examResultDatumService/set（客户端发的是 typeNmae，存为 typeName）。其他方法走通用实体接口。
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
        private readonly Random examRandom = new Random();

        private Reply exam(string service, string method, NameValueCollection prms)
        {
            if (service == "examPlan" && method == "getWithDetailsByPlanId")
            {
                return Reply.Json(examPlanDetails(examPlanRow(requireInt(prms, "planId")), true));
            }
            if (service == "examPlan" && method == "setSubject")
            {
                return Reply.Json(examSetSubject(examPlanRow(requireInt(prms, "id"))));
            }
            if (service == "examResult" && (method == "setSignin" || method == "setSignout"))
            {
                return Reply.Text(examSetResult(method, prms));
            }
            if (service == "examResultDatum" && method == "set")
            {
                if (prms["typeNmae"] != null && prms["typeName"] == null)
                {
                    prms["typeName"] = prms["typeNmae"];
                }
                prms.Remove("typeNmae");
                return generic("ExamResultDatum", "set", prms);
            }
            return generic(char.ToUpperInvariant(service[0]) + service.Substring(1), method, prms);
        }

        private JObject examPlanRow(int planId)
        {
            JObject plan = store.FindById("ExamPlan", planId);
            if (plan == null)
            {
                throw new HttpError(404, "ExamPlan 不存在");
            }
            return plan;
        }

        /// <summary>
        /// 考试安排 + 报名的考试结果 + 理论考试的题目（含选项，answerCode 置空）
        /// </summary>
        private JObject examPlanDetails(JObject plan, bool withResults)
        {
            JObject output = store.Public("ExamPlan", plan);
            int planId = EntityStore.IntOf(plan["id"]);
            if (withResults)
            {
                output["examResults"] = store.Public("ExamResult", store.Rows("ExamResult").Where(r => EntityStore.IntOf(r["planId"]) == planId).OrderBy(r => EntityStore.IntOf(r["id"])));
            }
            JArray subjects = new JArray();
            if (EntityStore.IntOf(plan["modeId"]) == 1 && EntityStore.IntOf(plan["subjectId"]) > 0)
            {
                int topicId = EntityStore.IntOf(plan["topicId"]);
                foreach (JObject row in store.Rows("ExamSubject").Where(r => EntityStore.IntOf(r["topicId"]) == topicId).OrderBy(r => EntityStore.IntOf(r["id"])))
                {
                    JObject subject = store.Public("ExamSubject", row);
                    subject["answerCode"] = "";
                    int subjectId = EntityStore.IntOf(row["id"]);
                    subject["options"] = store.Public("ExamSubjectOption", store.Rows("ExamSubjectOption").Where(o => EntityStore.IntOf(o["subjectId"]) == subjectId).OrderBy(o => EntityStore.IntOf(o["displayNo"])));
                    subjects.Add(subject);
                }
            }
            output["examSubjects"] = subjects;
            return output;
        }

        /// <summary>
        /// 从考试安排的题库里随机指定一个题目
        /// </summary>
        private JObject examSetSubject(JObject plan)
        {
            int topicId = EntityStore.IntOf(plan["topicId"]);
            List<JObject> candidates = store.Rows("ExamSubject").Where(r => EntityStore.IntOf(r["topicId"]) == topicId).ToList();
            if (candidates.Count == 0)
            {
                throw new HttpError(404, "题库没有题目");
            }
            JObject subject = candidates[examRandom.Next(candidates.Count)];
            plan["subjectId"] = EntityStore.IntOf(subject["id"]);
            plan["subjectTypeId"] = EntityStore.IntOf(subject["typeId"]);
            plan["subjectTypeName"] = EntityStore.TextOf(subject["typeName"]);
            plan["subjectTitle"] = EntityStore.TextOf(subject["title"]);
            plan["subjectDescription"] = EntityStore.TextOf(subject["description"]);
            plan["subjectSrcImage"] = EntityStore.TextOf(subject["srcImage"]);
            plan["subjectLastModified"] = EntityStore.TextOf(subject["lastModified"]);
            plan["registerCount"] = 1;
            store.Save("ExamPlan");
            return examPlanDetails(plan, false);
        }

        /// <summary>
        /// 签到/签退：更新考试结果的发送字段；理论考试签退时按 answerCodes（题目ID-所选答案|...）判分。返回 resultId
        /// </summary>
        private string examSetResult(string method, NameValueCollection prms)
        {
            int resultId = requireInt(prms, "resultId");
            JObject row = store.FindById("ExamResult", resultId);
            if (row == null)
            {
                throw new HttpError(404, "ExamResult 不存在");
            }
            foreach (string key in prms.AllKeys)
            {
                if (key == null || key == "id" || key == "resultId" || key == "planId" || key == "modeId" || key == "userId")
                {
                    continue;
                }
                store.Apply("ExamResult", row, key, prms[key]);
            }
            if (method == "setSignin")
            {
                row["signinTime"] = now();
            }
            else if (optInt(prms, "modeId", 0) == 1)
            {
                int score = 0;
                foreach (string pair in (prms["answerCodes"] ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split('-');
                    int subjectId;
                    if (kv.Length == 2 && int.TryParse(kv[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out subjectId))
                    {
                        JObject subject = store.FindById("ExamSubject", subjectId);
                        if (subject != null && EntityStore.TextOf(subject["code"]) == kv[1])
                        {
                            score++;
                        }
                    }
                }
                row["score"] = score;
            }
            row["lastModified"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            store.Save("ExamResult");
            return resultId.ToString(CultureInfo.InvariantCulture);
        }
    }
}
