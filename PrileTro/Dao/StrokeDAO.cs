/*
 * Reads stroke categories and strokes through a helper chosen by the caller's cacheType key,
 * unlike the other readers here, which fix their key. Each read maps rows with SqlTypeCvt and
 * returns null rather than an empty list.
 */
using System;
using System.Collections.Generic;
using RaltaFen.Data;
using System.Data;
using System.Data.SqlClient;
using PrileTro.Entity;

namespace PrileTro.Dao
{
    public class StrokeDAO
    {
        /// <summary>
        /// cacheType picks the helper. A parentId of zero or below returns every category, ordered
        /// by parentId then id.
        /// </summary>
        public static List<CalligraphyStrokeCategory> GetCategories(String cacheType, int parentId = 0)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper(cacheType);
            String sql = "select * from CalligraphyStrokeCategory";
            SqlParams ps = null;
            if (parentId > 0)
            {
                sql += " where parentId=@parentId";
                ps = SqlParams.Inst().AddParam("parentId", parentId);
            }
            sql += " order by parentId,id";

            DataTable dt = SqlUtils.GetDataTable(sq, "CalligraphyStrokeCategory", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<CalligraphyStrokeCategory> cs = SqlTypeCvt<CalligraphyStrokeCategory>.ToList(dt);
                if (cs != null && cs.Count > 0)
                {
                    return cs;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs the caller's SQL with no parameters. A call with a string second argument binds
        /// here, while an int second argument, or none at all, binds to the overload below.
        /// </summary>
        public static List<CalligraphyStroke> GetStrokes(String cacheType, String sql)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper(cacheType);

            DataTable dt = SqlUtils.GetDataTable(sq, "CalligraphyStroke", sql);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<CalligraphyStroke> ss = SqlTypeCvt<CalligraphyStroke>.ToList(dt);
                if (ss != null && ss.Count > 0)
                {
                    return ss;
                }
            }

            return null;
        }


        /// <summary>
        /// Sorted by categoryId, then parentId, then displayNo. With categoryId 0 every stroke
        /// comes back, grouped by category.
        /// </summary>
        public static List<CalligraphyStroke> GetStrokes(String cacheType, int categoryId = 0)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper(cacheType);
            SqlParams ps = null;
            String sql = "select * from CalligraphyStroke";
            if (categoryId > 0)
            {
                sql += " where categoryId=@categoryId";
                ps = SqlParams.Inst().AddParam("categoryId", categoryId);
            }
            sql += " order by categoryId,parentId,displayNo";

            DataTable dt = SqlUtils.GetDataTable(sq, "CalligraphyStroke", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<CalligraphyStroke> pms = SqlTypeCvt<CalligraphyStroke>.ToList(dt);
                if (pms != null && pms.Count > 0)
                {
                    return pms;
                }
            }

            return null;
        }


    }
}
