using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;
using briveria.train;

namespace briveria
{
    //内容加载器
    public class ContentLoader
    {
        private FormBase mainParent;                       //主窗体
        private Timer loadContentTimer;                    //加载内容条目定时器
        private Queue loadContentQueue;                    //加载内容条目队列
        private string contentType;                        //内容类别
        private ImageList imgList;                         //图像列表
#if WPF
        private WpfGridDetailView gridView;                //网格明细视图
#endif

        private HttpUtils.SuccessDelegate success;         //成功回调
        private HttpUtils.FailureDelegate failure;         //失败回调

        //初始化
#if WPF
        public ContentLoader(FormBase mainParent, string contentType, ImageList imgList = null, WpfGridDetailView gridView = null)
#else
        public ContentLoader(FormBase mainParent, string contentType, ImageList imgList = null, object gridView = null)
#endif
        {
            this.mainParent = mainParent;
            this.contentType = contentType;
            this.imgList = imgList;
#if WPF
            this.gridView = gridView;
#endif

            loadContentQueue = new Queue();

            loadContentTimer = new Timer();
            loadContentTimer.Interval = 50;
            loadContentTimer.Tick += new EventHandler(LoadContentTimer_Tick);
        }

        //停止
        public void Stop()
        {
            if (loadContentTimer != null && loadContentTimer != null)
            {
                loadContentTimer.Stop();
            }

            if (loadContentQueue != null && loadContentQueue.Count > 0)
            {
                loadContentQueue.Clear();
            }
        }

        //开始
        public void Start(List<ListItem> needDownItems, HttpUtils.SuccessDelegate success, HttpUtils.FailureDelegate failure)
        {
            if (needDownItems != null && needDownItems.Count > 0 && success != null && failure != null)
            {
                this.success = success;
                this.failure = failure;

                foreach (ListItem item in needDownItems)
                {
                    loadContentQueue.Enqueue(item);
                }

                loadContentTimer.Start();
            }
            else
            {
                throw new Exception("参数不能为空");
            }
        }

        //成功回调
        private void successCallback(string data)
        {
            if (success != null)
            {
                success(data);
            }
        }

        //失败回调
        private void failureCallback(string msg)
        {
            if (failure != null)
            {
                failure(msg);
            }
        }

        //加载内容条目定时器事件处理器
        private void LoadContentTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                loadContentTimer.Stop();
                if (loadContentQueue != null && loadContentQueue.Count > 0)
                {
                    //读取需要下载的条目
                    ListItem needDownItem = (ListItem)loadContentQueue.Dequeue();

                    string url = needDownItem.Id;
                    string filename = needDownItem.Name;
                    int seq = loadContentQueue.Count + 1;

                    //加载条目图片
                    string loadFlag = "加载" + this.contentType + seq;

                    AppHttp.Download(this.mainParent, loadFlag, url, filename, (fileName) =>
                    {
                        try
                        {
                            if (this.imgList != null)
                            {
                                if (needDownItem.Tag is ListViewItem)
                                {
                                    ListViewItem lvwItem = (ListViewItem)needDownItem.Tag;
                                    Utils.SetListViewItemImage(this.imgList, lvwItem, "hw", fileName, true, false);
                                }
                            }
#if WPF
                            else if (this.gridView != null)
                            {
                                if (needDownItem.Tag is System.Windows.Controls.Primitives.ToggleButton)
                                {
                                    System.Windows.Controls.Primitives.ToggleButton tbtn = (System.Windows.Controls.Primitives.ToggleButton)needDownItem.Tag;
                                    this.gridView.SetItemIcon(tbtn, "hw", fileName);
                                }
                            }
#endif
                            this.loadContentTimer.Start();
                        }
                        catch (Exception ex)
                        {
                            this.failureCallback("设置" + this.contentType + "的图片出错：" + ex.Message);
                        }
                    },
                    (msg) =>
                    {
                        this.failureCallback("下载" + this.contentType + "的图片出错：" + msg);
                    });
                }
                else
                {
                    Utils.CollectGC();
                    this.successCallback("加载" + this.contentType + "的图片完成");
                }
            }
            catch (Exception ex)
            {
                this.failureCallback("加载" + this.contentType + "的图片出错：" + ex.Message);
            }
        }
    }
}
