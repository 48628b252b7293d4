/*
 * Runs SQL against a SQLite database for the base SqlHelper contract, opening a new connection
 * from connInfo.ConnStr on every call and disposing it when the call ends. Writes (single or
 * batched statements, and pushing DataTable or DataSet changes back) run in one transaction per
 * call, which commits only after every step succeeds and otherwise rolls back and rethrows. Reads
 * (scalar and data-set fill) run without a transaction. Each command gets its parameters through
 * the base class's AttachParams and DetachParams. The detach sits in a finally, so it runs even
 * when execution throws.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace RaltaFen.Data.Provider
{
    /// <summary>
    /// SQLite数据库操作类
    /// </summary>
    public class SQLiteHelper : SqlHelper
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connInfo">数据库连接信息</param>
        public SQLiteHelper(SqlConnInfo connInfo) :
            base(connInfo)
        {
        }

        /// <summary>
        /// 执行SQLite Non Sql语句
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="ps">参数:可为null</param>
        /// <returns>受影响的行数,发生错误返回-1</returns>
        public override int ExecuteNonQuery(String sql, SqlParams ps)
        {
            // -1 is returned only when the guard below rejects the input; database errors surface
            // as exceptions, not as -1.
            int effect = -1;
            // A null connInfo or a null, empty or whitespace-only sql skips all database work.
            if (connInfo != null && !String.IsNullOrWhiteSpace(sql))
            {
                using (SQLiteConnection conn = new SQLiteConnection(connInfo.ConnStr))
                {
                    conn.Open();
                    // Wrapping even one command in a transaction makes everything it runs commit
                    // or roll back as a unit.
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, trans))
                            {
                                // A null ps means the statement runs with no parameters, and then
                                // nothing is detached either.
                                if (ps != null)
                                {
                                    AttachParams(cmd, ps);
                                }
                                try
                                {
                                    effect = cmd.ExecuteNonQuery();
                                }
                                finally
                                {
                                    if (ps != null)
                                    {
                                        DetachParams(cmd);
                                    }
                                }
                            }
                            // Commit is reached only after the command has finished and its
                            // parameters have been detached.
                            trans.Commit();
                        }
                        catch (Exception e)
                        {
                            // Any failure, including one from AttachParams, undoes the transaction
                            // before the exception propagates to the caller.
                            trans.Rollback();
                            throw e;
                        }
                    }
                }
            }
            // On success this holds the provider's affected-row count, e.g. 3 for an UPDATE that
            // changed three rows.
            return effect;
        }
        /// <summary>
        /// 批量执行sqlite Non Sql语句
        /// </summary>
        /// <param name="sqls">sql语句集合</param>
        /// <param name="pss">参数集合</param>
        /// <returns>受影响的行数集合,可为null</returns>
        public override int[] ExecuteNonQueryBatch(String[] sqls, SqlParams[] pss)
        {
            // Stays null when the guard fails, so callers can tell rejected input from a run that
            // executed statements.
            int[] array = null;
            // pss may be null, or else must pair one entry with each statement by index; e.g. 3
            // sqls with 2 pss returns null and runs nothing.
            if (connInfo != null && sqls != null && sqls.Length > 0 &&
                (pss == null || sqls.Length == pss.Length))
            {
                using (SQLiteConnection conn = new SQLiteConnection(connInfo.ConnStr))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            // The array is sized before the loop, so a skipped statement leaves
                            // its default of 0 at that index.
                            array = new int[sqls.Length];
                            for (int i = 0; i < sqls.Length; i++)
                            {
                                String sql = sqls[i];
                                // Blank entries are skipped rather than rejected; e.g. {"INSERT
                                // …", "", "UPDATE …"} yields {1, 0, n}.
                                if (!String.IsNullOrWhiteSpace(sql))
                                {
                                    SqlParams ps = null;
                                    if (pss != null)
                                    {
                                        // A null element inside a non-null pss is allowed and
                                        // means that statement takes no parameters.
                                        ps = pss[i];
                                    }
                                    // Every command joins the same connection and transaction, so
                                    // later statements see earlier statements' uncommitted
                                    // changes.
                                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, trans))
                                    {
                                        if (ps != null)
                                        {
                                            AttachParams(cmd, ps);
                                        }
                                        try
                                        {
                                            array[i] = cmd.ExecuteNonQuery();
                                        }
                                        finally
                                        {
                                            if (ps != null)
                                            {
                                                DetachParams(cmd);
                                            }
                                        }
                                    }
                                }
                            }
                            // The single commit after the loop makes the batch all-or-nothing: a
                            // failure at any index rolls back the ones before it too.
                            trans.Commit();
                        }
                        catch (Exception e)
                        {
                            // The partly filled array is never returned on failure, because the
                            // exception is rethrown.
                            trans.Rollback();
                            throw e;
                        }
                    }
                }
            }
            return array;
        }
        /// <summary>
        /// 执行SQLite Scalar语句
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="ps">参数:可为null</param>
        /// <returns>查询到的第一行的第一列值,结果集为空返回null</returns>
        public override Object ExecuteScalar(String sql, SqlParams ps)
        {
            // Stays null both for rejected input and for a query that yields no value.
            Object val = null;
            if (connInfo != null && !String.IsNullOrWhiteSpace(sql))
            {
                using (SQLiteConnection conn = new SQLiteConnection(connInfo.ConnStr))
                {
                    conn.Open();
                    // No transaction here, since the call only reads.
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        if (ps != null)
                        {
                            AttachParams(cmd, ps);
                        }
                        try
                        {
                            Object obj = cmd.ExecuteScalar();
                            // A database NULL arrives as DBNull.Value and is turned into null, so
                            // callers check one sentinel instead of two.
                            if (obj != DBNull.Value)
                            {
                                val = obj;
                            }
                        }
                        finally
                        {
                            if (ps != null)
                            {
                                DetachParams(cmd);
                            }
                        }
                    }
                }
            }
            return val;
        }

        /// <summary>
        /// 填充数据至数据集
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="ps">参数:可为null</param>
        /// <param name="ds">数据集</param>
        /// <param name="tName">数据表名称</param>
        /// <param name="offset">当前显示记录起始索引</param>
        /// <param name="limit">当前显示记录长度</param>
        /// <returns>填充的行数,参数无效返回-1</returns>
        public override int FillDataSet(String sql, SqlParams ps, ref DataSet ds, String tName = null,
            int offset = -1, int limit = -1)
        {
            // Also stays -1 when ds is null, because the guard below requires an existing DataSet
            // to fill.
            int count = -1; //填充的行数
            if (connInfo != null && !String.IsNullOrWhiteSpace(sql) && ds != null)
            {
                // Paging applies only when both values are valid; e.g. offset 20 and limit 10
                // appends " limit 10 offset 20", while the default -1/-1 or limit 0 leaves sql
                // unchanged.
                if (offset >= 0 && limit > 0)
                {
                    // The clause is appended to the end, so sql must be a statement that can take
                    // a trailing LIMIT/OFFSET, such as a plain SELECT without one.
                    sql = (sql + " limit " + limit + " offset " + offset);
                }
                using (SQLiteConnection conn = new SQLiteConnection(connInfo.ConnStr))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        if (ps != null)
                        {
                            AttachParams(cmd, ps);
                        }
                        try
                        {
                            using (SQLiteDataAdapter adpt = new SQLiteDataAdapter(cmd))
                            {
                                // With a name, rows go into that table in ds; without one, the
                                // adapter uses its default table naming.
                                if (!String.IsNullOrWhiteSpace(tName))
                                {
                                    // Fill returns the number of rows added, which becomes the
                                    // method's result.
                                    count = adpt.Fill(ds, tName);
                                }
                                else
                                {
                                    count = adpt.Fill(ds);
                                }
                            }
                        }
                        finally
                        {
                            if (ps != null)
                            {
                                DetachParams(cmd);
                            }
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// 更新数据表至数据库
        /// </summary>
        /// <param name="sql">sql语句,应与生成ds的sql一致</param>
        /// <param name="ps">参数:可为null</param>
        /// <param name="dt">数据表</param>
        /// <returns>被修改和新添加的行数,发生错误返回-1</returns>
        public override int UpdateDataTable(String sql, SqlParams ps, DataTable dt)
        {
            // -1 comes back for rejected input, including a table with no columns or no rows;
            // errors from the update are rethrown instead.
            int effect = -1;
            // The table must have at least one row, since an empty table has nothing to push back.
            if (connInfo != null && !String.IsNullOrWhiteSpace(sql) && dt != null &&
                dt.Columns != null && dt.Columns.Count > 0 && dt.Rows != null && dt.Rows.Count > 0)
            {
                using (SQLiteConnection conn = new SQLiteConnection(connInfo.ConnStr))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, trans))
                            {
                                if (ps != null)
                                {
                                    AttachParams(cmd, ps);
                                }
                                try
                                {
                                    // The adapter's select command is sql itself, so sql must
                                    // match the query that produced dt for column mapping and
                                    // generated statements to line up.
                                    using (SQLiteDataAdapter adpt = new SQLiteDataAdapter(cmd))
                                    {
                                        //避免连续更新报错情况
                                        adpt.AcceptChangesDuringUpdate = false;
                                        //Fix: No value given for one or more required parameters.
                                        using (SQLiteCommandBuilder builder = new SQLiteCommandBuilder(adpt))
                                        {
                                            // The builder derives INSERT, UPDATE and DELETE
                                            // commands from the select command, and Update runs
                                            // them for each changed row, returning how many rows
                                            // it applied.
                                            effect = adpt.Update(dt);
                                        }
                                    }
                                }
                                finally
                                {
                                    if (ps != null)
                                    {
                                        DetachParams(cmd);
                                    }
                                }
                            }
                            trans.Commit();
                            // Row states are cleared only after the commit, so after a rollback dt
                            // still holds its pending changes and the same call can be tried
                            // again.
                            dt.AcceptChanges(); //更新成功 接受修改
                        }
                        catch (Exception e)
                        {
                            // Because AcceptChangesDuringUpdate is false and AcceptChanges was not
                            // reached, a rollback leaves dt's RowStates matching the unchanged
                            // database.
                            trans.Rollback();
                            throw e;
                        }
                    }
                }
            }
            return effect;
        }
        /// <summary>
        /// 批量更新数据集至数据库
        /// </summary>
        /// <param name="sqls">sql语句集合(数量应与ds中的表数量相同),应与生成ds的sqls一致</param>
        /// <param name="pss">参数集合/可为null</param>
        /// <param name="ds">数据集</param>
        /// <returns>被修改和新添加的行数集合,可为null</returns>
        public override int[] UpdateDataSet(String[] sqls, SqlParams[] pss, DataSet ds)
        {
            // Stays null when the guard fails; on success each slot holds the row count for the
            // table at the same index.
            int[] array = null;
            // sqls, pss (when not null) and ds.Tables must all have the same length, because they
            // are paired purely by position.
            if (connInfo != null && sqls != null && sqls.Length > 0 &&
                (pss == null || pss.Length == sqls.Length) &&
                ds != null && ds.Tables != null && ds.Tables.Count > 0 &&
                sqls.Length == ds.Tables.Count)
            {
                using (SQLiteConnection conn = new SQLiteConnection(connInfo.ConnStr))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            array = new int[sqls.Length];
                            // Unlike ExecuteNonQueryBatch, blank statements are not skipped here;
                            // each table is always updated with its matching sql.
                            for (int i = 0; i < sqls.Length; i++)
                            {
                                String sql = sqls[i];
                                SqlParams ps = null;
                                if (pss != null)
                                {
                                    ps = pss[i];
                                }
                                // Table i is bound to sqls[i], so the order of ds.Tables must
                                // match the order of the queries that filled them.
                                DataTable dt = ds.Tables[i];
                                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, trans))
                                {
                                    if (ps != null)
                                    {
                                        AttachParams(cmd, ps);
                                    }
                                    try
                                    {
                                        using (SQLiteDataAdapter adpt = new SQLiteDataAdapter(cmd))
                                        {
                                            //避免连续更新报错情况
                                            adpt.AcceptChangesDuringUpdate = false;
                                            //Fix: No value given for one or more required parameters.
                                            using (SQLiteCommandBuilder builder = new SQLiteCommandBuilder(adpt))
                                            {
                                                // Every table's update shares the one transaction,
                                                // so a failure on table 2 also undoes the changes
                                                // already written for tables 0 and 1.
                                                array[i] = adpt.Update(dt);
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (ps != null)
                                        {
                                            DetachParams(cmd);
                                        }
                                    }
                                }
                            }
                            trans.Commit();
                            // Accepting changes across the whole DataSet only after the commit
                            // keeps every table's RowStates in step with what was actually
                            // committed.
                            ds.AcceptChanges(); //更新成功 接受修改
                        }
                        catch (Exception e)
                        {
                            // Rolling back leaves all tables' changes pending, since the adapter
                            // did not accept them during Update.
                            trans.Rollback();
                            throw e;
                        }
                    }
                }
            }
            return array;
        }
    }
}
