/*
 * Reads article categories and articles from the store reached through the "ArticleData" helper,
 * and adds or removes the TrainLessonArticle rows that tie an article to a class, lesson and user.
 * Each read builds SQL text, runs it through SqlUtils.GetDataTable and maps the rows with
 * SqlTypeCvt. Every read returns null instead of an empty list, so callers must check for null.
 * The join read returns each link row's id as bizId, which is the key delTrainLessonArticle
 * expects.
 */
using System;
using System.Collections.Generic;
using RaltaFen.Data;
using System.Data;
using System.Data.SqlClient;
using PrileTro.Entity;

namespace PrileTro.Dao
{
    public class ArticleDAO
    {
        public static List<ArticleCategory> GetCategories(int parentId = 0)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper("ArticleData");
            String sql = "select * from ArticleCategory";
            SqlParams ps = null;
            if (parentId > 0)
            {
                // The where clause has to be appended before the order by clause below, or the SQL
                // text would be out of order.
                sql += " where parentId=@parentId";
                ps = SqlParams.Inst().AddParam("parentId", parentId);
            }
            sql += " order by parentId,id";

            DataTable dt = SqlUtils.GetDataTable(sq, "ArticleCategory", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<ArticleCategory> cs = SqlTypeCvt<ArticleCategory>.ToList(dt);
                if (cs != null && cs.Count > 0)
                {
                    return cs;
                }
            }

            return null;
        }

        /// <summary>
        /// Runs the caller's SQL and parameters as given, with nothing added here. The true,
        /// pageOffset and pageSize arguments are handed on to SqlUtils.GetDataTable unchanged.
        /// </summary>
        public static List<Article> GetArticles(string sql, SqlParams ps, int pageOffset, int pageSize)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper("ArticleData");
            DataTable dt = SqlUtils.GetDataTable(sq, "Article", sql, ps, true, pageOffset, pageSize);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<Article> aa = SqlTypeCvt<Article>.ToList(dt);
                if (aa != null && aa.Count > 0)
                {
                    return aa;
                }
            }
            return null;
        }

        public static List<Article> GetArticles(int categoryId = 0)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper("ArticleData");
            SqlParams ps = null;
            String sql = "select * from Article";
            if (categoryId > 0)
            {
                sql += " where categoryId=@categoryId";
                ps = SqlParams.Inst().AddParam("categoryId", categoryId);
            }
            sql += " order by categoryId,displayNo";

            DataTable dt = SqlUtils.GetDataTable(sq, "Article", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<Article> aa = SqlTypeCvt<Article>.ToList(dt);
                if (aa != null && aa.Count > 0)
                {
                    return aa;
                }
            }

            return null;
        }

        /// <summary>
        /// All three ids are always filtered on, with no zero check, so a zero id matches only rows
        /// stored with zero. Rows come back in link row order.
        /// </summary>
        public static List<Article> GetArticles(int classId, int lessonId, int userId)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper("ArticleData");
            SqlParams ps = null;
            // b.id is aliased to bizId, so each returned row carries the TrainLessonArticle id
            // that delTrainLessonArticle deletes by.
            String sql = "select a.*,b.id as bizId from Article a, TrainLessonArticle b " +
                "where a.id=b.articleId and b.classId=@classId " +
                "and b.lessonId=@lessonId and b.userId=@userId";
            ps = SqlParams.Inst().AddParam("classId", classId).
                AddParam("lessonId", lessonId).AddParam("userId", userId);
            
            sql += " order by b.id";

            DataTable dt = SqlUtils.GetDataTable(sq, "Article", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<Article> aa = SqlTypeCvt<Article>.ToList(dt);
                if (aa != null && aa.Count > 0)
                {
                    return aa;
                }
            }

            return null;
        }

        public static int addTrainLessonArticle(int bizId, int classId, int lessonId, int articleId, int userId)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper("ArticleData");
            // Stored as local time text to the minute, with no seconds, so two marks made in the
            // same minute get equal text.
            String markTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // The insert lists no columns, so the six values must match the table's column order
            // exactly: bizId, classId, lessonId, articleId, userId, markTime.
            String sql = "insert into TrainLessonArticle values(@bizId, @classId, @lessonId, @articleId, @userId, @markTime)";
            SqlParams ps = SqlParams.Inst().AddParam("bizId", bizId).AddParam("classId", classId).AddParam("lessonId", lessonId).AddParam("articleId", articleId).AddParam("userId", userId).AddParam("markTime", markTime);
            // Returns whatever ExecuteNonQuery reports for the statement.
            return sq.ExecuteNonQuery(sql, ps);
        }

        /// <summary>
        /// Deletes by the link row id, which GetArticles(classId, lessonId, userId) exposes as
        /// bizId.
        /// </summary>
        public static int delTrainLessonArticle(int bizId)
        {
            SqlHelper sq = CacheUtils.GetSqlHelper("ArticleData");
            String sql = "delete from TrainLessonArticle where id=@bizId";
            SqlParams ps = SqlParams.Inst().AddParam("bizId", bizId);
            return sq.ExecuteNonQuery(sql, ps);
        }


    }
}
