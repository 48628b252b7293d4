/*
 * Buffers log entries in memory and writes them to a file on a background thread. Log formats each
 * accepted entry and puts it on a synchronized queue, and Open starts doLogTask, which drains that
 * queue into the current file every 80 ms. The file is closed and a new one opened when it passes
 * 16 KB, when the date changes in daily mode, or when a write fails. Close waits for the queue to
 * empty before stopping the thread, and Log restarts a thread that has died.
 */
using System.IO;
using System.Threading;
using System.Text;
using System;
using System.Collections;
using System.Diagnostics;

namespace RaltaFen
{
    public class Logger
    {
        /// <summary>
        /// Entries are kept when their level is at or above _logLevel, by the enum's declared
        /// order, so ALL keeps every helper's entries and OFF drops them all.
        /// </summary>
        public enum Level { ALL, TRACE, DEBUG, INFO, WARN, ERROR, FATAL, OFF };
        private const string LOG_FILE_DATE_FORMAT = "yyyyMMdd";
        private const string LOG_FILE_TIME_FORMAT = "HHmmssfff";
        private const string LOG_FILE_FULL_FORMAT = "yyyyMMdd-HHmmssfff";
        private const string LOG_ITEM_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";
        private const int LOG_INTERVAL = 80;
        /// <summary>
        /// A file is rotated once it exceeds 16384 bytes. The size is checked before each drain, so
        /// one batch can push the file past this limit.
        /// </summary>
        private const int LOG_SIZE_LIMIT = 16 * 1024;
        private Level _logLevel;
        private string _appCode = "";
        private bool _showLogCnt;
        private bool _logDaily;
        public string LogFullName
        {
            get { return logFullName; }
        }
        /// <summary>
        /// 完整的日志路径文件名
        /// </summary>
        private string logFullName = "";
        /// <summary>
        /// Counts the file names the writer thread has built. Above zero, it means an earlier file
        /// exists, so the next pass renames that file before reusing the name.
        /// </summary>
        private int logFileCnt;
        private string logFileDate = ""; // 日志文件名包含的日期

        /// <summary>
        /// Queue.Synchronized makes each Enqueue and Dequeue thread-safe. Only the writer thread
        /// dequeues, so a Count above zero there guarantees the Dequeue that follows has an item.
        /// </summary>
        private Queue waitFlushTips = Queue.Synchronized(new Queue());
        private bool logging = false;
        private Thread logThread;

        /// <summary>
        /// Display counters: accepted Log calls, entries enqueued, and items dequeued (including
        /// nulls). They appear as a line prefix only when _showLogCnt is set.
        /// </summary>
        private int writeCnt;
        private int waitCnt;
        private int flushCnt;

        public Logger(Level logLevel, string appCode = "", bool showLogCnt = false, bool logDaily = false)
        {
            this._logLevel = logLevel;
            this._appCode = appCode;
            this._showLogCnt = showLogCnt;
            this._logDaily = logDaily;
            this.logFileDate = DateTime.Now.ToString(LOG_FILE_DATE_FORMAT);
        }

        /// <summary>
        /// Must be called before entries reach disk. Without it, logging stays false, Log never
        /// starts a thread, and entries only pile up in the queue.
        /// </summary>
        public void Open()
        {
            this.logging = true;
            Thread t = new Thread(new ThreadStart(this.doLogTask));
            t.IsBackground = true;
            this.logThread = t;
            t.Start();
        }

        /// <summary>
        /// Builds a logger with no counter prefix and no daily naming, and starts its writer thread
        /// before returning it.
        /// </summary>
        public static Logger GetInstance(Level logLevel, string appCode = "")
        {
            Logger logger = new Logger(logLevel, appCode, false, false);
            logger.Open();
            return logger;
        }

        public void Close()
        {
            // Polls every 100 ms until the writer has drained the queue. The IsAlive check stops
            // the wait from hanging if the thread has died.
            while (waitFlushTips.Count > 0 && this.logThread != null && this.logThread.IsAlive)
            {
                System.Threading.Thread.Sleep(100);
            }
            this.logging = false;
            // 200 ms is longer than LOG_INTERVAL, so a writer asleep between drains wakes, sees
            // logging false and leaves both loops.
            System.Threading.Thread.Sleep(200);
        }

        private void doLogTask()
        {
            try
            {
                while (this.logging)
                {
                    // Each pass of the outer loop handles one file: rename the previous file,
                    // build the name, then append until a rotation condition breaks the inner
                    // loop.
                    if (!string.IsNullOrWhiteSpace(this.logFullName) && System.IO.File.Exists(this.logFullName))
                    {
                        if (this.logFileCnt > 0)
                        {
                            // 把上一个log文件 rename
                            int i = this.logFullName.LastIndexOf('.');
                            if (i > 0)
                            {
                                // Inserts a timestamp before the extension. For example, in
                                // non-daily mode app.log becomes app-yyyyMMdd-HHmmssfff.log. Daily
                                // names already carry the date, so app-yyyyMMdd.log only gets
                                // -HHmmssfff added.
                                string tmp = this.logFullName.Substring(0, i) + "-";
                                if (this._logDaily)
                                {
                                    tmp += DateTime.Now.ToString(LOG_FILE_TIME_FORMAT);
                                }
                                else
                                {
                                    tmp += DateTime.Now.ToString(LOG_FILE_FULL_FORMAT);
                                }
                                tmp += this.logFullName.Substring(i);
                                System.IO.File.Move(this.logFullName, tmp);
                            }
                        }
                    }
                    // 生成本次使用的日志文件名
                    logFileCnt++;
                    // GetEntryAssembly can return null, and the null-conditional then falls back
                    // to the main module's path. The name and default folder of the log both come
                    // from this path.
                    var binPath = System.Reflection.Assembly.GetEntryAssembly()?.Location ?? Process.GetCurrentProcess().MainModule.FileName; // Mono 下 MainModule 是 mono 本身
                    var logName = Path.GetFileNameWithoutExtension(binPath);
                    if (this._logDaily)
                    {
                        logName = logName + "-" + DateTime.Now.ToString(LOG_FILE_DATE_FORMAT);
                    }
                    logName += ".log";
                    var logPath = "";
                    if (!string.IsNullOrWhiteSpace(this._appCode))
                    {
                        // An empty result here, or an empty _appCode, sends the file to a "log"
                        // folder beside the binary.
                        logPath = Utils.GetProgramLogPath(this._appCode);
                    }
                    if (string.IsNullOrWhiteSpace(logPath))
                    {
                        logPath = Path.GetDirectoryName(binPath) + Path.DirectorySeparatorChar + "log";
                    }
                    this.logFullName = logPath + Path.DirectorySeparatorChar + logName;
                    if (!System.IO.Directory.Exists(logPath))
                    {
                        System.IO.Directory.CreateDirectory(logPath);
                    }
                    // Append mode keeps any content already in a file with this name.
                    // FileShare.Read lets other processes read the log while it is held open.
                    using (FileStream fs = new FileStream(this.logFullName, FileMode.Append, FileAccess.Write, FileShare.Read))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                        {
                            while (this.logging)
                            {
                                if (this._logDaily)
                                {
                                    // On a date change, the new date is stored and the loop
                                    // breaks. The outer loop then renames the old file and builds
                                    // a name with the new date.
                                    string df = DateTime.Now.ToString(LOG_FILE_DATE_FORMAT);
                                    if (!df.Equals(this.logFileDate))
                                    {
                                        this.logFileDate = df;
                                        break;
                                    }
                                }

                                System.IO.FileInfo fileInfo = new System.IO.FileInfo(this.logFullName);
                                if (fileInfo.Length > LOG_SIZE_LIMIT)
                                {
                                    break;
                                }
                                bool err = false;
                                while (waitFlushTips.Count > 0)
                                {
                                    var o = waitFlushTips.Dequeue();
                                    this.flushCnt++;
                                    if (o != null)
                                    {
                                        var tips = o.ToString().Trim();
                                        if (!string.IsNullOrWhiteSpace(tips) && sw != null)
                                        {
                                            if (this._showLogCnt)
                                            {
                                                tips = "writeCnt=" + this.writeCnt.ToString()
                                                    + ",waitCnt=" + this.waitCnt.ToString()
                                                    + ",flushCnt=" + this.flushCnt.ToString()
                                                    + " " + tips;
                                            }
                                            try
                                            {
                                                // The entry was trimmed, so WriteLine ends it and
                                                // the extra CRLF adds a blank separator line.
                                                // Flushing after each entry puts it on disk straight
                                                // away.
                                                sw.WriteLine(tips + "\r\n");
                                                sw.Flush();
                                            }
                                            catch
                                            {
                                                // A failed write ends the drain and the inner loop,
                                                // which disposes the writer. The outer loop then
                                                // renames the current file and opens a fresh one.
                                                err = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (!this.logging)
                                    {
                                        break;
                                    }
                                }
                                if (err)
                                {
                                    break;
                                }
                                if (this.logging)
                                {
                                    System.Threading.Thread.Sleep(LOG_INTERVAL);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds type, message, source, stack trace and target site on separate CRLF lines, then
        /// recurses into each InnerException. The result holds the whole chain from outermost to
        /// innermost, and a null exception returns an empty string.
        /// </summary>
        public static string ErrorToString(Exception ex)
        {
            string errInfo = "";
            if (ex != null)
            {
                errInfo = ex.GetType().ToString()
                    + "\r\nMessage: " + ex.Message
                    + "\r\nSource: " + ex.Source
                    + "\r\nStackTrace: " + ex.StackTrace
                    + "\r\nTargetSite: " + ex.TargetSite?.ToString()
                    + "\r\nData: " + ex.Data?.ToString();
                if (ex.InnerException != null)
                {
                    var inner = ErrorToString(ex.InnerException);
                    if (!string.IsNullOrWhiteSpace(inner))
                    {
                        errInfo += "\r\n" + inner;
                    }
                }
            }
            return errInfo;
        }

        public void Log(Level level, string msg = "", Exception ex = null)
        {
            try
            {
                // 如果日志级别小 则不记录
                if (level >= this._logLevel)
                {
                    // Calls with neither text nor an exception are dropped before any counter
                    // changes.
                    if (!string.IsNullOrWhiteSpace(msg) || ex!=null)
                    {
                        this.writeCnt++;
                        StringBuilder builder = new StringBuilder();
                        // The first line of each entry holds the timestamp and the level name, and
                        // the message and exception details follow on their own lines.
                        builder.AppendLine(DateTime.Now.ToString(LOG_ITEM_FORMAT) + " " + level.ToString());
                        if (!string.IsNullOrWhiteSpace(msg))
                        {
                            builder.AppendLine(msg);
                        }
                        if (ex!=null)
                        {
                            var errInfo = ErrorToString(ex);
                            builder.AppendLine(errInfo);
                        }
                        if (!string.IsNullOrWhiteSpace(builder.ToString().Trim()))
                        {
                            this.waitFlushTips.Enqueue(builder.ToString());
                            this.waitCnt++;
                        }
                        // 写日志线程出错结束后，由下一条日志重新启动，排队的日志不丢
                        lock (this)
                        {
                            if (this.logging && !this.logThread.IsAlive)
                            {
                                this.Open();
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 跟踪
        /// </summary>
        public void Trace(string msg)
        {
            this.Log(Level.TRACE, msg);
        }
        /// <summary>
        /// 调试
        /// </summary>
        public void Debug(string msg)
        {
            this.Log(Level.DEBUG, msg);
        }
        /// <summary>
        /// 信息
        /// </summary>
        public void Info(string msg)
        {
            this.Log(Level.INFO, msg);
        }
        /// <summary>
        /// 警告
        /// </summary>
        public void Warn(string msg)
        {
            this.Log(Level.WARN, msg);
        }
        /// <summary>
        /// 错误
        /// </summary>
        public void Error(string msg, Exception ex = null)
        {
            this.Log(Level.ERROR, msg, ex);
        }
        /// <summary>
        /// 致命的
        /// </summary>
        public void Fatal(string msg, Exception ex = null)
        {
            this.Log(Level.FATAL, msg, ex);
        }
    }
}
