/*
 * Reads test levels, the subjects of a level, the options of a subject, and one subject by level
 * and id, all through the helper for the "TestSubject" key. The list methods return null rather
 * than an empty list, and GetSubject returns null when no row matches.
 */
using System;
using System.Collections.Generic;
using RaltaFen.Data;
using System.Data;
using System.Data.SqlClient;
using PrileTro.Entity;

namespace PrileTro.Dao
{
    public class TestDAO
    {
        public static List<TestSubjectLevel> GetLevels()
        {
            String sql = "select * from TestSubjectLevel order by id";
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("TestSubject"), "TestSubjectLevel", sql);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TestSubjectLevel> ss = SqlTypeCvt<TestSubjectLevel>.ToList(dt);
                if (ss != null && ss.Count > 0)
                {
                    return ss;
                }
            }

            return null;
        }

        /// <summary>
        /// levelId is always applied, with no zero check. Subjects come back in id order.
        /// </summary>
        public static List<TestSubject> GetSubjects(int levelId)
        {
            String sql = "select * from TestSubject where levelId=@levelId order by id";
            SqlParams ps = SqlParams.Inst().AddParam("levelId", levelId);

            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("TestSubject"), "TestSubject", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TestSubject> ss = SqlTypeCvt<TestSubject>.ToList(dt);
                if (ss != null && ss.Count > 0)
                {
                    return ss;
                }
            }

            return null;
        }

        public static List<TestSubjectOption> GetOptions(int subjectId)
        {
            // Options are sorted by displayNo, not by id as subjects are.
            String sql = "select * from TestSubjectOption where subjectId=@subjectId order by displayNo";
            SqlParams ps = SqlParams.Inst().AddParam("subjectId", subjectId);

            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("TestSubject"), "TestSubjectOption", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TestSubjectOption> tso = SqlTypeCvt<TestSubjectOption>.ToList(dt);
                if (tso != null && tso.Count > 0)
                {
                    return tso;
                }
            }

            return null;
        }

        /// <summary>
        /// Both ids must match, so a subject id that belongs to another level gives null. If
        /// several rows match, only the first after sorting by id is kept.
        /// </summary>
        public static TestSubject GetSubject(int levelId, int subjectId)
        {
            // Stays null unless both the query and the conversion yield at least one row.
            TestSubject subj = null;
            String sql = "select * from TestSubject where levelId=@levelId and id=@subjectId order by id";
            SqlParams ps = SqlParams.Inst().AddParam("levelId", levelId).AddParam("subjectId", subjectId);
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("TestSubject"), "TestSubject", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TestSubject> ss = SqlTypeCvt<TestSubject>.ToList(dt);
                if (ss != null && ss.Count > 0)
                {
                    subj = ss[0];
                }
            }

            return subj;
        }
    }
}
