// 替身（stand-in）：briveria_http_server.exe 中书法字典的接口（原服务器不在仓库中），按 UCDictionary 的调用写：
// calligraphyModelService/findModelsByFontCategoryIdAndTypeIdAndKeyword（categoryId 为书法字类别即 fontCategoryId，
// typeId 为 2 毛笔/3 篆刻/5 硬笔，keyword 为一个字）。没有缩略图（iconImage）的字帖用正常图（normalImage）当缩略图。
// 书法字类别 calligraphyModelFontCategoryService/find 走通用实体接口。
using System;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BriveriaHttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>
        /// 字典：按书法字类别、类型和字查字帖模型
        /// </summary>
        private Reply dictModels(NameValueCollection prms)
        {
            string fontCategoryId = require(prms, "categoryId");
            string typeId = require(prms, "typeId");
            string keyword = require(prms, "keyword");
            JArray output = new JArray();
            foreach (JObject row in store.Rows("CalligraphyModel")
                .Where(r => EntityStore.TextOf(r["fontCategoryId"]) == fontCategoryId
                    && EntityStore.TextOf(r["typeId"]) == typeId
                    && EntityStore.TextOf(r["keyword"]) == keyword)
                .OrderBy(r => EntityStore.IntOf(r["displayNo"])).ThenBy(r => EntityStore.IntOf(r["id"])))
            {
                JObject model = store.Public("CalligraphyModel", row);
                if (string.IsNullOrEmpty(EntityStore.TextOf(model["iconImage"])))
                {
                    model["iconImage"] = model["normalImage"];
                }
                output.Add(model);
            }
            return Reply.Json(output);
        }
    }
}
