// 替身（stand-in）：briveria_http_server.exe 中集字/创作用到的有专门逻辑的接口（原服务器不在仓库中）：
// calligraphyDesignService（画布连同字库、表格、格子、图片整体存取，格子的可选字形由字库算出）、
// calligraphyMaterialCategoryService/findWithChildren（素材目录树）、calligraphyMaterialService/findWithName（素材）。
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BriveriaHttpServer
{
    public sealed partial class StandInServer
    {
        private const string DESIGN = "CalligraphyDesign";

        /// <summary>
        /// calligraphyDesign / calligraphyMaterialCategory / calligraphyMaterial 三个服务
        /// </summary>
        private Reply model(string service, string method, NameValueCollection prms)
        {
            if (service == "calligraphyMaterialCategory" && method == "findWithChildren")
            {
                List<JObject> rows = filter(store.Rows("CalligraphyMaterialCategory"), prms).OrderBy(r => EntityStore.IntOf(r["id"])).ToList();
                return Reply.Json(materialTree(rows, 0));
            }
            if (service == "calligraphyMaterial" && method == "findWithName")
            {
                return Reply.Json(materials(prms));
            }
            if (service == "calligraphyDesign")
            {
                switch (method)
                {
                    case "getWithInfo":
                        {
                            JObject row = store.FindById(DESIGN, requireInt(prms, "id"));
                            if (row == null)
                            {
                                throw new HttpError(404, "画布不存在");
                            }
                            return Reply.Json(designWithModels(row));
                        }
                    case "set":
                    case "editGrid":
                    case "editCategory":
                        return Reply.Json(designWithModels(saveDesign(prms)));
                    case "del":
                        {
                            // 只删画布：背景、前景可能是素材库或模板的文件，不随画布删
                            int id = requireInt(prms, "id");
                            JObject row = store.FindById(DESIGN, id);
                            if (row == null)
                            {
                                throw new HttpError(404, "画布不存在");
                            }
                            store.Rows(DESIGN).Remove(row);
                            store.Save(DESIGN);
                            return Reply.Text(id.ToString());
                        }
                }
            }
            return generic(char.ToUpperInvariant(service[0]) + service.Substring(1), method, prms);
        }

        #region 素材
        private JArray materialTree(List<JObject> rows, int parentId)
        {
            JArray nodes = new JArray();
            foreach (JObject row in rows.Where(r => EntityStore.IntOf(r["parentId"]) == parentId))
            {
                JObject node = store.Public("CalligraphyMaterialCategory", row);
                node["children"] = materialTree(rows, EntityStore.IntOf(row["id"]));
                nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>
        /// 某目录下的素材，带目录名；typeId=0 为全部类型
        /// </summary>
        private JArray materials(NameValueCollection prms)
        {
            NameValueCollection conditions = new NameValueCollection(prms);
            if (conditions["typeId"] == "0")
            {
                conditions.Remove("typeId");
            }
            JArray result = new JArray();
            foreach (JObject row in filter(store.Rows("CalligraphyMaterial"), conditions).OrderBy(r => EntityStore.IntOf(r["id"])))
            {
                JObject m = store.Public("CalligraphyMaterial", row);
                JObject category = store.FindById("CalligraphyMaterialCategory", EntityStore.IntOf(row["categoryId"]));
                m["categoryName"] = category != null ? category["name"] : "";
                result.Add(m);
            }
            return result;
        }
        #endregion

        #region 画布
        /// <summary>
        /// 新增或更新画布（id为0新增），字库、表格、图片整体换成发来的 categoriesJson、gridsJson、imgsJson
        /// </summary>
        private JObject saveDesign(NameValueCollection prms)
        {
            int id = optInt(prms, "id", 0);
            JObject row;
            if (id > 0)
            {
                row = store.FindById(DESIGN, id);
                if (row == null)
                {
                    throw new HttpError(404, "画布不存在");
                }
            }
            else
            {
                row = store.NewRow(DESIGN);
                row["id"] = store.NextId(DESIGN);
                row["createDate"] = now();
                store.Rows(DESIGN).Add(row);
            }
            int designId = EntityStore.IntOf(row["id"]);
            foreach (string key in prms.AllKeys)
            {
                if (key != null && key != "id" && key != "createDate" && !key.EndsWith("Json"))
                {
                    store.Apply(DESIGN, row, key, prms[key]);
                }
            }

            JArray categories = JArray.Parse(prms["categoriesJson"] ?? "[]");
            JArray grids = JArray.Parse(prms["gridsJson"] ?? "[]");
            JArray imgs = JArray.Parse(prms["imgsJson"] ?? "[]");
            for (int i = 0; i < categories.Count; i++)
            {
                JObject c = (JObject)categories[i];
                newId(c, "categories");
                c["designId"] = designId;
                c["displayNo"] = i + 1;
            }
            foreach (JObject grid in grids)
            {
                int gridId = newId(grid, "grids");
                grid["designId"] = designId;
                if (!(grid["imgs"] is JArray))
                {
                    grid["imgs"] = new JArray();
                }
                if (!(grid["contents"] is JArray))
                {
                    grid["contents"] = new JArray();
                }
                foreach (JObject content in (JArray)grid["contents"])
                {
                    newId(content, "contents");
                    content["designId"] = designId;
                    content["gridId"] = gridId;
                    content.Remove("models"); // 可选字形每次按字库算
                    foreach (string key in new[] { "srcImage", "lastModified" })
                    {
                        if (content[key] == null || content[key].Type == JTokenType.Null)
                        {
                            content[key] = "";
                        }
                    }
                }
                foreach (JObject img in (JArray)grid["imgs"])
                {
                    newId(img, "imgs");
                }
            }
            foreach (JObject img in imgs)
            {
                newId(img, "imgs");
            }
            row["categories"] = categories;
            row["grids"] = grids;
            row["imgs"] = imgs;
            row["designDate"] = now();
            chooseModels(row);
            store.Save(DESIGN);
            return row;
        }

        /// <summary>
        /// 子项（字库、表格、格子、图片）没有id时给一个新id（各类子项在所有画布里编号）
        /// </summary>
        private int newId(JObject item, string kind)
        {
            int id = EntityStore.IntOf(item["id"]);
            if (id <= 0)
            {
                id = 1 + store.Rows(DESIGN).SelectMany(d => children(d, kind)).Select(c => EntityStore.IntOf(c["id"])).DefaultIfEmpty(0).Max();
                item["id"] = id;
            }
            return id;
        }

        private static IEnumerable<JObject> children(JObject design, string kind)
        {
            JArray grids = design["grids"] as JArray ?? new JArray();
            if (kind == "contents")
            {
                return grids.OfType<JObject>().SelectMany(g => (g["contents"] as JArray ?? new JArray()).OfType<JObject>());
            }
            if (kind == "imgs")
            {
                return (design["imgs"] as JArray ?? new JArray()).OfType<JObject>()
                    .Concat(grids.OfType<JObject>().SelectMany(g => (g["imgs"] as JArray ?? new JArray()).OfType<JObject>()));
            }
            return (design[kind] as JArray ?? new JArray()).OfType<JObject>();
        }

        /// <summary>
        /// 格子的可选字形：画布各字库（按字库顺序）里与格子同字的字形
        /// </summary>
        private JArray modelsFor(JObject design, string keyword)
        {
            JArray models = new JArray();
            foreach (JObject category in children(design, "categories"))
            {
                int categoryId = EntityStore.IntOf(category["categoryId"]);
                foreach (JObject m in store.Rows("CalligraphyModel")
                    .Where(r => EntityStore.IntOf(r["categoryId"]) == categoryId && EntityStore.TextOf(r["keyword"]) == keyword)
                    .OrderBy(r => EntityStore.IntOf(r["displayNo"])).ThenBy(r => EntityStore.IntOf(r["id"])))
                {
                    models.Add(new JObject
                    {
                        { "id", m["id"] }, { "categoryId", categoryId }, { "categoryName", category["categoryName"] },
                        { "keyword", m["keyword"] }, { "title", m["title"] },
                        { "normalImage", m["normalImage"] }, { "originalImage", m["originalImage"] }, { "lastModified", m["lastModified"] }
                    });
                }
            }
            return models;
        }

        /// <summary>
        /// 字形不在可选字形里（新格子、字库删了）的格子改用第一个可选字形，没有可选字形的清空
        /// </summary>
        private void chooseModels(JObject design)
        {
            foreach (JObject content in children(design, "contents"))
            {
                JArray models = modelsFor(design, EntityStore.TextOf(content["keyword"]));
                int modelId = EntityStore.IntOf(content["modelId"]);
                if (models.Any(m => EntityStore.IntOf(m["id"]) == modelId && modelId > 0))
                {
                    continue;
                }
                JObject first = models.OfType<JObject>().FirstOrDefault();
                content["modelId"] = first != null ? first["id"] : 0;
                content["categoryId"] = first != null ? first["categoryId"] : 0;
                content["srcImage"] = first != null ? first["normalImage"] : "";
                content["lastModified"] = first != null ? first["lastModified"] : "";
            }
        }

        /// <summary>
        /// 发给客户端的整个画布，每个格子带上可选字形 models
        /// </summary>
        private JObject designWithModels(JObject row)
        {
            JObject design = store.Public(DESIGN, row);
            foreach (JObject content in children(design, "contents"))
            {
                content["models"] = modelsFor(design, EntityStore.TextOf(content["keyword"]));
            }
            return design;
        }
        #endregion
    }
}
