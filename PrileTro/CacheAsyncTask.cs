/*
 * Saves one batch of JSON records into a local cache database as an AsyncTask bound to a form. The
 * constructor only stores the arguments. doTask picks the database by cache code, optionally
 * empties the table named by the action type, and writes the records. It then reports a text
 * message through the success or failure callback.
 */
using RaltaFen.Task;
using RaltaFen.Data;
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RaltaFen;

namespace PrileTro
{
    /// <summary>
    /// 考试缓存同步
    /// </summary>
    public class CacheAsyncTask:AsyncTask
    {
        /// <summary>
        /// 缓存编码
        /// </summary>
        private String cacheCode;

        /// <summary>
        /// 缓存名称
        /// </summary>
        private String cacheName;

        /// <summary>
        /// 行为类型
        /// </summary>
        private String actionType;

        /// <summary>
        /// 行为名称
        /// </summary>
        private String actionName;

        /// <summary>
        /// 数据集
        /// </summary>
        private JArray items;

        /// <summary>
        /// 是否先清除以前的数据
        /// </summary>
        private bool needClearData;


        /// <summary>
        /// 缓存保存任务
        /// </summary>
        /// <param name="cacheCode">缓存编码</param>
        /// <param name="cacheName">缓存名称</param>
        /// <param name="actionType">行为类型</param>
        /// <param name="actionName">行为名称</param>
        /// <param name="items">数据集</param>
        /// <param name="needClearData">是否先清除以前的数据</param>
        public CacheAsyncTask(Form form,string cacheCode, String cacheName, String actionType, string actionName, JArray items, bool needClearData=false):base(form)
        {
            this.cacheCode = cacheCode;
            this.cacheName = cacheName;
            this.actionType = actionType;
            this.actionName = actionName;
            this.items = items;
            this.needClearData = needClearData;
        }

        protected override void doTask()
        {
            try
            {
                // With no items and no clearing requested, nothing is done and neither callback
                // fires.
                if ((null!=items && items.Count > 0) || needClearData)
                {
                    SqlHelper sqlHelper = PrileTro.CacheUtils.GetSqlHelper(cacheCode);

                    // Clearing runs before inserting so the new rows are not wiped. With
                    // needClearData and an empty array, the table is simply emptied and the
                    // success message reports 0.
                    if (needClearData)
                    {
                        RaltaFen.Data.SqlUtils.ClearTableData(sqlHelper, actionType);
                    }

                    if (null!=items && items.Count > 0)
                    {
                        RaltaFen.Data.SqlUtils.JArrayToDB(sqlHelper, items, actionType, null, null, null, false, 100);

                        // 用户模块表的特殊处理
                        if (cacheCode.Equals("UserModule") && actionType.Equals("ModuleInfo"))
                        {
                            // For the user-module tree, each item's direct "children" array goes
                            // into the same table as its parent. Grandchildren are not written,
                            // and an item that is not a JSON object throws and reports failure.
                            for (int i = 0; i < items.Count; i++)
                            {
                                JArray children = Utils.JsonArr((JObject)items[i], "children");
                                if (null != children && children.Count > 0)
                                {
                                    SqlUtils.JArrayToDB(sqlHelper, children, actionType, null, null, null, false, 100);
                                }
                            }
                        }
                    }

                    // The count covers top-level items only, so the children written above are not
                    // included.
                    int savedCount = (null != items) ? items.Count : 0;
                    successCallback(cacheName + "(" + actionName + ")保存成功" + savedCount.ToString());
                }
            }
            catch (Exception ex)
            {
                failureCallback(cacheName + "(" + actionName + ")保存失败：" + ex.Message);
            }
            finally
            {
                // Forced collections run after every attempt, whether it succeeded or failed.
                GC.Collect();
                GC.Collect(1);
                GC.Collect(2);
            }
        }


    }
}
