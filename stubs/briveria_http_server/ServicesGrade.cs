// 替身（stand-in）：briveria_http_server.exe 中作品与评级的接口（原服务器不在仓库中），按 UCGradeCalligraphy、
// FormGradeCalligraphy、FormGradeFileInfo、FormGradeScore 的调用写：
// gradeLevelService/findWithRules（等级带评分规则树 rules/children），gradeCalligraphyService 的
// findWithNameByPublisherIdAndLevelId / findWithNameByOrgIdAndLevelId（发布人的作品 / 机构已发布的作品）、
// setStatus、setPassed（返回 id）、del（连同作品文件和评分卡），gradeScoreCardService 的
// findWithNameAndItemsByCalligraphyId[AndUserId]（评分卡带评分项树 items）和 set（itemsJson 为评分项树的 JSON 文本）。
// 其他方法（gradeFont/gradePattern/gradeLevel 的 find，作品和作品文件的 set/find/del）走通用实体接口。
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
        private Reply grade(string service, string method, NameValueCollection prms)
        {
            if (service == "gradeLevel" && method == "findWithRules")
            {
                return Reply.Json(gradeLevelsWithRules());
            }
            if (service == "gradeCalligraphy")
            {
                if (method == "findWithNameByPublisherIdAndLevelId")
                {
                    return gradeCalligraphies(prms, "publisherId", "levelId");
                }
                if (method == "findWithNameByOrgIdAndLevelId")
                {
                    return gradeCalligraphies(prms, "orgId", "levelId", "status");
                }
                if (method == "setStatus" || method == "setPassed")
                {
                    string field = method == "setStatus" ? "status" : "passed";
                    JObject row = gradeRow("GradeCalligraphy", requireInt(prms, "id"));
                    store.Apply("GradeCalligraphy", row, field, require(prms, field));
                    store.Save("GradeCalligraphy");
                    return Reply.Text(EntityStore.IntOf(row["id"]).ToString(CultureInfo.InvariantCulture));
                }
                if (method == "del")
                {
                    int id = requireInt(prms, "id");
                    gradeRow("GradeCalligraphy", id);
                    gradeDeleteWhere("GradeCalligraphyFile", "calligraphyId", id);
                    gradeDeleteWhere("GradeScoreCard", "calligraphyId", id);
                    return generic("GradeCalligraphy", "del", prms);
                }
            }
            if (service == "gradeScoreCard")
            {
                if (method == "findWithNameAndItemsByCalligraphyId")
                {
                    return gradeCards(prms, "calligraphyId");
                }
                if (method == "findWithNameAndItemsByCalligraphyIdAndUserId")
                {
                    return gradeCards(prms, "calligraphyId", "gradeUserId");
                }
                if (method == "set")
                {
                    return Reply.Json(gradeSetCard(prms));
                }
            }
            return generic(char.ToUpperInvariant(service[0]) + service.Substring(1), method, prms);
        }

        private JObject gradeRow(string entity, int id)
        {
            JObject row = store.FindById(entity, id);
            if (row == null)
            {
                throw new HttpError(404, entity + " 不存在");
            }
            return row;
        }

        private void gradeDeleteWhere(string entity, string field, int id)
        {
            List<JObject> rows = store.Rows(entity).Where(r => EntityStore.IntOf(r[field]) == id).ToList();
            if (rows.Count > 0)
            {
                foreach (JObject row in rows)
                {
                    deleteOwnedFiles(row);
                    store.Rows(entity).Remove(row);
                }
                store.Save(entity);
            }
        }

        /// <summary>
        /// 等级（按 id），每个带 rules：该等级顶层规则（parentId 为 0），每条带 children
        /// </summary>
        private JArray gradeLevelsWithRules()
        {
            List<JObject> rules = store.Rows("GradeRule");
            JArray levels = new JArray();
            foreach (JObject level in store.Rows("GradeLevel").OrderBy(r => EntityStore.IntOf(r["id"])))
            {
                JObject output = store.Public("GradeLevel", level);
                int levelId = EntityStore.IntOf(level["id"]);
                output["rules"] = gradeRuleTree(rules.Where(r => EntityStore.IntOf(r["levelId"]) == levelId).ToList(), 0);
                levels.Add(output);
            }
            return levels;
        }

        private JArray gradeRuleTree(List<JObject> rules, int parentId)
        {
            JArray output = new JArray();
            foreach (JObject rule in rules.Where(r => EntityStore.IntOf(r["parentId"]) == parentId).OrderBy(r => EntityStore.IntOf(r["id"])))
            {
                JObject item = store.Public("GradeRule", rule);
                item["children"] = gradeRuleTree(rules, EntityStore.IntOf(rule["id"]));
                output.Add(item);
            }
            return output;
        }

        /// <summary>
        /// 作品列表：只按给出的字段过滤（其他参数不参与）
        /// </summary>
        private Reply gradeCalligraphies(NameValueCollection prms, params string[] fields)
        {
            Dictionary<string, string> conditions = fields.ToDictionary(f => f, f => require(prms, f));
            IEnumerable<JObject> rows = store.Rows("GradeCalligraphy")
                .Where(r => conditions.All(c => EntityStore.TextOf(r[c.Key]) == c.Value))
                .OrderBy(r => EntityStore.IntOf(r["id"]));
            return Reply.Json(store.Public("GradeCalligraphy", rows));
        }

        private Reply gradeCards(NameValueCollection prms, params string[] fields)
        {
            Dictionary<string, string> conditions = fields.ToDictionary(f => f, f => require(prms, f));
            IEnumerable<JObject> rows = store.Rows("GradeScoreCard")
                .Where(r => conditions.All(c => EntityStore.TextOf(r[c.Key]) == c.Value))
                .OrderBy(r => EntityStore.IntOf(r["id"]));
            return Reply.Json(store.Public("GradeScoreCard", rows));
        }

        /// <summary>
        /// 保存评分卡：插入或更新卡，评分项换成 itemsJson 里的树（项的 cardId、calligraphyId 随卡）；没有评分日期时填当前时间
        /// </summary>
        private JObject gradeSetCard(NameValueCollection prms)
        {
            string itemsJson = require(prms, "itemsJson");
            JArray items = JArray.Parse(itemsJson);
            require(prms, "calligraphyId");
            NameValueCollection cardPrms = new NameValueCollection(prms);
            cardPrms.Remove("itemsJson");
            if (string.IsNullOrEmpty(cardPrms["gradeDate"]))
            {
                cardPrms["gradeDate"] = now();
            }
            JObject card = set("GradeScoreCard", cardPrms);
            int cardId = EntityStore.IntOf(card["id"]);
            int itemId = 0;
            gradeSetItems(items, cardId, card["calligraphyId"], ref itemId);
            card["items"] = items;
            store.Save("GradeScoreCard");
            return store.Public("GradeScoreCard", card);
        }

        private static void gradeSetItems(JArray items, int cardId, JToken calligraphyId, ref int itemId)
        {
            foreach (JObject item in items.Children<JObject>())
            {
                item["id"] = ++itemId;
                item["cardId"] = cardId;
                item["calligraphyId"] = calligraphyId;
                JArray children = item["children"] as JArray;
                if (children != null)
                {
                    gradeSetItems(children, cardId, calligraphyId, ref itemId);
                }
            }
        }
    }
}
