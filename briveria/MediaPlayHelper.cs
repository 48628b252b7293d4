using System;
using System.Windows.Forms;
using AxWMPLib;
using CCWin.SkinControl;
using RaltaFen;
using PrileTro;
using WMPLib;

namespace briveria
{
    /// <summary>
    /// 视频播放助手：把媒体播放器、进度条和提示标签连在一起（下载视频、播放、暂停、拖动进度），
    /// 老师端共享学习时把播放、暂停、拖动通过回调发出去
    /// </summary>
    public class MediaPlayHelper
    {
        /// <summary>
        /// 播放动作回调（动作，进度 0~1）
        /// </summary>
        public delegate void OnActionCallbackDelegate(MediaPlayAction action, double progress);

        private FormBase form;                          //所在窗体
        private AxWindowsMediaPlayer player;            //媒体播放器
        private SkinProgressBar progressBar;            //进度条（可为null）
        private Label lblTips;                          //提示标签
        private OnActionCallbackDelegate onActionCallback; //播放动作回调（可为null）

        private Timer progressTimer;                    //刷新进度定时器
        private string loadedUrl = "";                  //已加载的视频地址
        private bool codeDoing = false;                 //代码正在控制播放（不回调）

        public MediaPlayHelper(FormBase form, AxWindowsMediaPlayer player, SkinProgressBar progressBar, Label lblTips, OnActionCallbackDelegate onActionCallback)
        {
            this.form = form;
            this.player = player;
            this.progressBar = progressBar;
            this.lblTips = lblTips;
            this.onActionCallback = onActionCallback;
        }

        /// <summary>
        /// 初始化播放器、进度条
        /// </summary>
        public void Init()
        {
            player.uiMode = "full";
            player.settings.autoStart = false;
            player.PlayStateChange += new _WMPOCXEvents_PlayStateChangeEventHandler(Player_PlayStateChange);

            if (progressBar != null)
            {
                progressBar.Minimum = 0;
                progressBar.Maximum = 1000;
                progressBar.Value = 0;
                progressBar.MouseDown += new MouseEventHandler(ProgressBar_MouseDown);

                progressTimer = new Timer();
                progressTimer.Interval = 500;
                progressTimer.Tick += new EventHandler(ProgressTimer_Tick);
            }
        }

        /// <summary>
        /// 加载视频：fileName 为本地文件时直接播放，否则按 url、lastModified 下载（缓存）后播放
        /// </summary>
        public void LoadFile(string fileName, string url, string lastModified, bool autoPlay)
        {
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                play(fileName, fileName, autoPlay);
                return;
            }
            if (string.IsNullOrWhiteSpace(url) || string.IsNullOrWhiteSpace(lastModified))
            {
                showTips("没有视频");
                return;
            }
            if (url.Equals(loadedUrl))
            {
                if (autoPlay)
                {
                    MediaPlay();
                }
                return;
            }

            showTips("正在加载视频");
            AppHttp.Download(form, "下载视频", url, lastModified, (fName) =>
            {
                try
                {
                    string mediaFile = Utils.GetMedia("hw", fName);
                    if (string.IsNullOrWhiteSpace(mediaFile))
                    {
                        showTips("视频文件不存在");
                        return;
                    }
                    play(url, mediaFile, autoPlay);
                }
                catch (Exception ex)
                {
                    showTips("播放视频出错：" + ex.Message);
                }
            }, (msg) =>
            {
                showTips("下载视频失败：" + msg);
            });
        }

        /// <summary>
        /// 播放
        /// </summary>
        public void MediaPlay()
        {
            doControl(() => player.Ctlcontrols.play());
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void MediaPause()
        {
            doControl(() => player.Ctlcontrols.pause());
        }

        /// <summary>
        /// 跳到进度（0~1）
        /// </summary>
        public void MediaScroll(double progress)
        {
            doControl(() => scrollTo(progress));
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            if (progressTimer != null)
            {
                progressTimer.Stop();
            }
            doControl(() => player.Ctlcontrols.stop());
            setProgress(0);
        }

        /// <summary>
        /// 关闭：停止并释放当前视频
        /// </summary>
        public void Close()
        {
            Stop();
            if (progressTimer != null)
            {
                progressTimer.Dispose();
                progressTimer = null;
            }
            player.close();
            loadedUrl = "";
        }

        #region private
        private void play(string key, string mediaFile, bool autoPlay)
        {
            hideTips();
            codeDoing = true;
            try
            {
                player.URL = mediaFile;
                loadedUrl = key;
                if (autoPlay)
                {
                    player.Ctlcontrols.play();
                }
            }
            finally
            {
                codeDoing = false;
            }
            if (progressTimer != null)
            {
                progressTimer.Start();
            }
        }

        private void doControl(Action action)
        {
            codeDoing = true;
            try
            {
                action();
            }
            finally
            {
                codeDoing = false;
            }
        }

        private double getProgress()
        {
            IWMPMedia media = player.currentMedia;
            if (media != null && media.duration > 0)
            {
                return player.Ctlcontrols.currentPosition / media.duration;
            }
            return 0;
        }

        private void scrollTo(double progress)
        {
            IWMPMedia media = player.currentMedia;
            if (media != null && media.duration > 0)
            {
                player.Ctlcontrols.currentPosition = media.duration * progress;
            }
            setProgress(progress);
        }

        private void setProgress(double progress)
        {
            if (progressBar != null)
            {
                int val = (int)(progress * progressBar.Maximum);
                progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, val));
            }
        }

        private void showTips(string tips)
        {
            if (lblTips != null)
            {
                lblTips.Text = tips;
                lblTips.Visible = true;
                lblTips.BringToFront();
            }
        }

        private void hideTips()
        {
            if (lblTips != null)
            {
                lblTips.Visible = false;
            }
        }

        private void callback(MediaPlayAction action, double progress)
        {
            if (onActionCallback != null && !codeDoing)
            {
                onActionCallback(action, progress);
            }
        }

        private void Player_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            try
            {
                if (e.newState == (int)WMPPlayState.wmppsPlaying)
                {
                    callback(MediaPlayAction.Play, getProgress());
                }
                else if (e.newState == (int)WMPPlayState.wmppsPaused)
                {
                    callback(MediaPlayAction.Pause, getProgress());
                }
            }
            catch
            {
            }
        }

        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                setProgress(getProgress());
            }
            catch
            {
            }
        }

        //点进度条跳到该位置
        private void ProgressBar_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (progressBar.Width > 0)
                {
                    double progress = (double)e.X / progressBar.Width;
                    scrollTo(progress);
                    callback(MediaPlayAction.Scroll, progress);
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
