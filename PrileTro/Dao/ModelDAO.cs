/*
 * Reads calligraphy model categories through the helper for the "ModelCategory" key, either all of
 * them or only the children of one parent. It returns null rather than an empty list when none are
 * found.
 */
using System;
using System.Collections.Generic;
using RaltaFen.Data;
using System.Data;
using System.Data.SqlClient;
using PrileTro.Entity;

namespace PrileTro.Dao
{
    public class ModelDAO
    {
        public static List<CalligraphyModelCategory> GetCategories(int parentId = 0)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper("ModelCategory");
            SqlParams ps = null;
            // Only id, name and parentId are selected, so those are the only columns SqlTypeCvt
            // has to fill from.
            String sql = "select id,name,parentId from CalligraphyModelCategory";
            if (parentId > 0)
            {
                sql += " where parentId=@parentId";
                ps = SqlParams.Inst().AddParam("parentId", parentId);
            }

            sql += " order by parentId,id";

            DataTable dt = SqlUtils.GetDataTable(sq, "CalligraphyModelCategory", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<CalligraphyModelCategory> cs = SqlTypeCvt<CalligraphyModelCategory>.ToList(dt);
                if (cs != null && cs.Count > 0)
                {
                    return cs;
                }
            }

            return null;
        }

    }
}
