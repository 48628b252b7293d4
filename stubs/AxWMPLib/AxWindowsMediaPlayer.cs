// 替代 AxInterop.WMPLib.dll 的 AxWindowsMediaPlayer（Windows Media Player ActiveX 控件的 WinForms 包装）。
// 这里没有媒体播放器：这是一个普通控件，什么也不播放。它记下 URL、播放状态和播放位置，
// 播放/暂停/停止时改变 playState 并触发 PlayStateChange，画面上只写出文件名和状态。
// OcxState 是设计器从 .resx 读出的 ActiveX 状态，这里只保存取值。
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    /// <summary>
    /// 播放状态改变事件参数（newState 即 WMPPlayState 的数值）
    /// </summary>
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    /// <summary>
    /// 媒体播放器控件（替身，不播放）
    /// </summary>
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private readonly StandInControls controls;
        private readonly StandInSettings wmpSettings = new StandInSettings();
        private StandInMedia media;
        private WMPPlayState state = WMPPlayState.wmppsUndefined;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            controls = new StandInControls(this);
            BackColor = Color.Black;
            ForeColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// ActiveX 状态（设计器从 .resx 读出，只保存）
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 要播放的文件或地址；设置后处于就绪（自动播放时为播放中）状态
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                controls.currentPosition = 0;
                media = string.IsNullOrEmpty(url) ? null : new StandInMedia(url);
                setState(string.IsNullOrEmpty(url) ? WMPPlayState.wmppsUndefined : WMPPlayState.wmppsReady);
                if (media != null && wmpSettings.autoStart)
                {
                    setState(WMPPlayState.wmppsPlaying);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string uiMode { get; set; }

        [Browsable(false)]
        public IWMPControls Ctlcontrols
        {
            get { return controls; }
        }

        [Browsable(false)]
        public IWMPSettings settings
        {
            get { return wmpSettings; }
        }

        [Browsable(false)]
        public IWMPMedia currentMedia
        {
            get { return media; }
        }

        [Browsable(false)]
        public WMPPlayState playState
        {
            get { return state; }
        }

        /// <summary>
        /// 关闭当前媒体
        /// </summary>
        public void close()
        {
            media = null;
            url = "";
            setState(WMPPlayState.wmppsUndefined);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void setState(WMPPlayState newState)
        {
            if (state != newState)
            {
                state = newState;
                Invalidate();
                if (PlayStateChange != null)
                {
                    PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)newState));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = "媒体播放器（替身，不播放）";
            if (!string.IsNullOrEmpty(url))
            {
                text += "\r\n" + Path.GetFileName(url) + "\r\n" + state;
            }
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        private class StandInControls : IWMPControls
        {
            private readonly AxWindowsMediaPlayer owner;

            public StandInControls(AxWindowsMediaPlayer owner)
            {
                this.owner = owner;
            }

            public double currentPosition { get; set; }

            public void play()
            {
                if (owner.media != null)
                {
                    owner.setState(WMPPlayState.wmppsPlaying);
                }
            }

            public void pause()
            {
                if (owner.media != null)
                {
                    owner.setState(WMPPlayState.wmppsPaused);
                }
            }

            public void stop()
            {
                currentPosition = 0;
                if (owner.media != null)
                {
                    owner.setState(WMPPlayState.wmppsStopped);
                }
            }
        }

        private class StandInSettings : IWMPSettings
        {
            public StandInSettings()
            {
                autoStart = true;
            }

            public bool autoStart { get; set; }
        }

        private class StandInMedia : IWMPMedia
        {
            public StandInMedia(string url)
            {
                sourceURL = url;
            }

            public string sourceURL { get; private set; }

            // 不解码媒体，时长未知
            public double duration
            {
                get { return 0; }
            }
        }
    }
}
