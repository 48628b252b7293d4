/*
 * Reads the exam hierarchy of organisations, topics, subjects and options, all through the helper
 * for the "ExamSubject" key. Each level is fetched by the id of the level above it, so callers
 * walk down from GetOrgs to GetOptions. Every method returns null rather than an empty list when
 * nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RaltaFen.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data;

using PrileTro.Entity;

namespace PrileTro.Dao
{
    public class ExamDAO
    {
        /// <summary>
        /// orgId and orgName are aliased to id and name so the rows map onto ListItem. distinct
        /// works on the pair, so one orgId stored with two different names comes back as two items
        /// with the same id.
        /// </summary>
        public static List<ListItem> GetOrgs()
        {
            String sql = "select distinct orgId as id,orgName as name from ExamTopic order by orgId";
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("ExamSubject"), "ExamTopic", sql);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<ListItem> orgs = SqlTypeCvt<ListItem>.ToList(dt);
                if (orgs != null && orgs.Count > 0)
                {
                    return orgs;
                }
            }

            return null;
        }

        /// <summary>
        /// An orgId of zero or below returns the topics of all organisations, sorted by orgId then
        /// id. A positive orgId adds the where clause ahead of the sort.
        /// </summary>
        public static List<ExamTopic> GetTopics(int orgId = 0)
        {
            String sql = "select * from ExamTopic";
            SqlParams ps = null;
            if (orgId > 0)
            {
                sql += " where orgId=@orgId";
                ps = SqlParams.Inst().AddParam("orgId", orgId);
            }
            sql += " order by orgId,id";

            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("ExamSubject"), "ExamTopic", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<ExamTopic> ts = SqlTypeCvt<ExamTopic>.ToList(dt);
                if (ts != null && ts.Count > 0)
                {
                    return ts;
                }
            }

            return null;
        }

        /// <summary>
        /// topicId is always applied, with no zero check, so zero matches only subjects stored with
        /// topic zero. Subjects come back in id order.
        /// </summary>
        public static List<ExamSubject> GetSubjects(int topicId)
        {
            String sql = "select * from ExamSubject where topicId=@topicId order by id";
            SqlParams ps = SqlParams.Inst().AddParam("topicId", topicId);

            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("ExamSubject"), "ExamSubject", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<ExamSubject> ss = SqlTypeCvt<ExamSubject>.ToList(dt);
                if (ss != null && ss.Count > 0)
                {
                    return ss;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the options of one subject in id order, or null when the subject has none.
        /// </summary>
        public static List<ExamSubjectOption> GetOptions(int subjectId)
        {
            String sql = "select * from ExamSubjectOption where subjectId=@subjectId order by id";
            SqlParams ps = SqlParams.Inst().AddParam("subjectId", subjectId);

            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("ExamSubject"), "ExamSubjectOption", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<ExamSubjectOption> ss = SqlTypeCvt<ExamSubjectOption>.ToList(dt);
                if (ss != null && ss.Count > 0)
                {
                    return ss;
                }
            }

            return null;
        }
    }
}
