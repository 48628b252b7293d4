/*
 * Reads calligraphy models through the helper for the "ExploreModel" key: the whole table, a slice
 * of it, or the distinct fonts in it. Each method maps rows with SqlTypeCvt and returns null, not
 * an empty list, when no rows come back.
 */
using System;
using System.Collections.Generic;
using RaltaFen.Data;
using System.Data;
using System.Data.SqlClient;
using PrileTro.Entity;

namespace PrileTro.Dao
{
    public class ExploreDAO
    {
        public static List<CalligraphyModel> GetModels()
        {
            // No SQL text is given here, only the helper and the table name, so which rows are
            // read is decided by SqlUtils.GetDataTable.
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("ExploreModel"), "CalligraphyModel");
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<CalligraphyModel> pms = SqlTypeCvt<CalligraphyModel>.ToList(dt);
                if (pms != null && pms.Count > 0)
                {
                    return pms;
                }
            }

            return null;
        }

        public static List<CalligraphyModel> GetModelPage(int pageOffset, int pageSize)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper("ExploreModel");
            // Ordering by id keeps the row order the same from one call to the next, whatever
            // pageOffset and pageSize are passed.
            String sql = "select * from CalligraphyModel order by id";
            DataTable dt = SqlUtils.GetDataTable(sq, "CalligraphyModel", sql, null, true, pageOffset, pageSize);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<CalligraphyModel> cs = SqlTypeCvt<CalligraphyModel>.ToList(dt);
                if (cs != null && cs.Count > 0)
                {
                    return cs;
                }
            }

            return null;
        }

        public static List<ListItem> GetModelFonts()
        {
            // fontId and fontName are aliased to id and name to fit ListItem. A fontId stored with
            // two different names yields two items.
            String sql = "select distinct fontId as id,fontName as name from CalligraphyModel order by fontId";
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("ExploreModel"), "ModelFonts", sql);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<ListItem> fonts = SqlTypeCvt<ListItem>.ToList(dt);
                if (fonts != null && fonts.Count > 0)
                {
                    return fonts;
                }
            }

            return null;
        }

    }
}
