/*
 * Runs a subclass's work on a background thread and hands its success, failure and progress
 * reports back to the owning form's UI thread. DoTask stores the three callbacks and then starts a
 * thread on the overridable doTask. The subclass's doTask calls successCallback, failureCallback
 * or progressCallback, either directly or through resetProgress and addProgress. When one of those
 * is called off the UI thread, it re-posts itself through the form's BeginInvoke. A callback or
 * form that is null makes the matching helper do nothing, so callbacks must be set before doTask
 * runs.
 */
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;

namespace RaltaFen.Task
{
    public class AsyncTask
    {
        protected Form form;


        /// <summary>
        /// The running progress pair passed to the progress callback. A subclass sets pdTotal
        /// itself, because resetProgress zeroes both values.
        /// </summary>
        protected int pdTotal;
        protected int pdCount;

        public delegate void SuccessDelegate(string data);
        public delegate void FailureDelegate(string msg);
        public delegate void ProgressDelegate(int value, int total);

        private SuccessDelegate _success;
        private FailureDelegate _failure;
        private ProgressDelegate _progress;

        public AsyncTask(Form form)
        {
            this.form = form;
        }

        protected void successCallback(string data)
        {
            if (_success != null && form != null)
            {
                // 判断是否需要跨线程调用
                if (form.InvokeRequired)
                {
                    // BeginInvoke queues this same method on the UI thread and returns at once, so
                    // the worker is not blocked. On the UI thread InvokeRequired is false, so the
                    // else branch runs the callback.
                    form.BeginInvoke(new SuccessDelegate(successCallback), data);
                }
                else
                {
                    _success(data);
                }
            }
        }

        protected void failureCallback(string msg)
        {
            if (_failure != null && form != null)
            {
                // 判断是否需要跨线程调用
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(new FailureDelegate(failureCallback), msg);
                }
                else
                {
                    _failure(msg);
                }
            }
        }

        protected void progressCallback(int value, int total)
        {
            if (_progress != null && form != null)
            {
                // 判断是否需要跨线程调用
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(new ProgressDelegate(progressCallback), value, total);
                }
                else
                {
                    _progress(value, total);
                }
            }
        }

        protected void resetProgress()
        {
            pdTotal = 0;
            pdCount = 0;

            // Reports 0 of 0, so a listener sees the reset before any work starts. A listener that
            // divides value by total must handle a zero total.
            progressCallback(pdCount, pdTotal);
        }

        protected void addProgress(int cnt)
        {
            pdCount += cnt;
            progressCallback(pdCount, pdTotal);
        }

        protected virtual void doTask()
        {

        }

        public void DoTask(SuccessDelegate success, FailureDelegate failure, ProgressDelegate progress)
        {
            this._success = success;
            this._failure = failure;
            this._progress = progress;

            ThreadStart start = doTask;

            Thread thread = new Thread(start);
            // A background thread does not keep the process alive, so closing the application ends
            // an unfinished task.
            thread.IsBackground = true;//不创建用户线程
            thread.Start();
        }
    }
}
