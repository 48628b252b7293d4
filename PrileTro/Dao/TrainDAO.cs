/*
 * Reads training classes, their lessons, and each lesson's textbook, copybook, video and datum
 * rows through the helper for the "TrainData" key. The class queries share getTrainClasses, and
 * the four lesson content reads share getContentTable, which filters a named table by lessonId.
 * Every public method returns null rather than an empty list when nothing matches.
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
    public class TrainDAO
    {
        /// <summary>
        /// Shared by both class queries. It runs the given SQL and parameters and returns the
        /// mapped classes, or null when there are no rows or no items.
        /// </summary>
        private static List<TrainClass> getTrainClasses(String sql, SqlParams ps)
        {
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("TrainData"), "TrainClass", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TrainClass> cs = SqlTypeCvt<TrainClass>.ToList(dt);
                if (cs != null && cs.Count > 0)
                {
                    return cs;
                }
            }
            return null;
        }

        public static List<TrainClass> GetClasses(int id = 0)
        {
            String sql = "select * from TrainClass";
            SqlParams ps = null;
            if (id > 0)
            {
                sql += " where id=@id";
                ps = SqlParams.Inst().AddParam("id", id);
            }
            sql += " order by id";
            return getTrainClasses(sql, ps);
        }

        public static List<TrainClass> GetClassesByTeacherId(int teacherId, Boolean selfTeached)
        {
            // selfTeached true builds "where teacherId=@teacherId". False builds "where
            // teacherId<>@teacherId", which returns every class taught by someone else. Both sort
            // by typeId then id.
            String sql = "select * from TrainClass where teacherId" +
                (selfTeached ? "=" : "<>" ) + "@teacherId order by typeId,id";
            SqlParams ps = SqlParams.Inst().AddParam("teacherId", teacherId);
            return getTrainClasses(sql, ps);
        }

        public static List<TrainClassLesson> GetLessons(int classId)
        {
            // No order by is given, so the order of the lesson rows is left to the database.
            String sql = "select * from TrainClassLesson where classId=@classId";
            SqlParams ps = SqlParams.Inst().AddParam("classId", classId);
            DataTable dt = SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("TrainData"), "TrainClassLesson", sql, ps);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TrainClassLesson> los = SqlTypeCvt<TrainClassLesson>.ToList(dt);
                if (los != null && los.Count > 0)
                {
                    return los;
                }
            }

            return null;
        }

        /// <summary>
        /// tblName goes into both the SQL text and the table name argument, while lessonId is bound
        /// as a parameter. Callers in this class pass only fixed table names.
        /// </summary>
        private static DataTable getContentTable(String tblName, int lessonId)
        {
            String sql = "select * from " + tblName + " where lessonId=@lessonId";
            SqlParams ps = SqlParams.Inst().AddParam("lessonId", lessonId);
            return SqlUtils.GetDataTable(CacheUtils.GetSqlHelper("TrainData"), tblName, sql, ps);
        }

        /// <summary>
        /// Each of the four content readers below differs only in its table name and target type,
        /// and each returns null when the lesson has no rows.
        /// </summary>
        public static List<TrainLessonTextbook> GetTextbooks(int lessonId)
        {
            DataTable dt = getContentTable("TrainLessonTextbook", lessonId);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TrainLessonTextbook> contents = SqlTypeCvt<TrainLessonTextbook>.ToList(dt);
                if (contents != null && contents.Count > 0)
                {
                    return contents;
                }
            }

            return null;
        }


        public static List<TrainLessonCopybook> GetCopybooks(int lessonId)
        {

            DataTable dt = getContentTable("TrainLessonCopybook", lessonId);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TrainLessonCopybook> contents = SqlTypeCvt<TrainLessonCopybook>.ToList(dt);
                if (contents != null && contents.Count > 0)
                {
                    return contents;
                }
            }

            return null;
        }

        public static List<TrainLessonVideo> GetVideos(int lessonId)
        {
            DataTable dt = getContentTable("TrainLessonVideo", lessonId);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TrainLessonVideo> contents = SqlTypeCvt<TrainLessonVideo>.ToList(dt);
                if (contents != null && contents.Count > 0)
                {
                    return contents;
                }
            }

            return null;
        }

        public static List<TrainLessonDatum> GetDatums(int lessonId)
        {
            DataTable dt = getContentTable("TrainLessonDatum", lessonId);
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                List<TrainLessonDatum> contents = SqlTypeCvt<TrainLessonDatum>.ToList(dt);
                if (contents != null && contents.Count > 0)
                {
                    return contents;
                }
            }

            return null;
        }


    }
}
