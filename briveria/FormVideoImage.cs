/*
 * Shows one content item at a time in a two-pane viewer. The left pane plays the item's video or
 * shows one of its images. The right pane draws a practice grid or the item image at a chosen
 * size, or a zoomable viewer in teacher mode. Load creates a MediaPlayHelper, fills the three
 * radio lists and calls loadPage, which works out the views the item offers and then fills the
 * right and left panes. With learn sharing on, a master instance broadcasts its view, grid, size,
 * media and close actions through ucTrainClassLearn, and a student instance, disabled for input,
 * replays them in BrowseAction. The shared codeDoing flag marks programmatic changes, so the radio
 * handlers neither save nor broadcast them; a student form may close only while it is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaltaFen.Net.Http;
using KaiwaProjects;
using AxWMPLib;

namespace briveria
{
    public class FormVideoImage : FormContentBrowse
    {

        /// <summary>
        /// Used as the form's Name in InitializeComponent.
        /// </summary>
        private const String TAG = "FormVideoImage";

        /// <summary>
        /// Compared with "teacher" in setRightInfo and with FormUtils.LEARN_MODE_VIDEO in
        /// setLeftInfo, so it must be set before the form loads; a null value makes Equals throw
        /// inside loadPage, and Load's catch then shows the error box.
        /// </summary>
        public String learnMode;

        /// <summary>
        /// Created in Load, so it is null until then; BrowseAction and the close handlers check for
        /// null before using it.
        /// </summary>
        private MediaPlayHelper mediaPlayHelper;

        public FormVideoImage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Student side of learn sharing: replays an action the master sent, and does nothing
        /// outside student sharing mode or without ucTrainClassLearn. Any exception is swallowed,
        /// so a malformed args string (for example "abc" for a page flag or a progress value)
        /// silently drops that action.
        /// </summary>
        public override void BrowseAction(String learnAction, String args)
        {
            try
            {
                if (PrileTro.AppEnv.IsStudent() && PrileTro.AppEnv.LEARN_SHARING && ucTrainClassLearn != null)
                {
                    if (learnAction.Equals("ShareLearnActionFormClose"))
                    {
                            CloseEx();
                    }
                    else if (learnAction.Equals("ShareLearnActionFormPagePrev") || learnAction.Equals("ShareLearnActionFormPageNext"))
                    {
                            // For paging actions args carries a numeric flag rather than the
                            // action name deciding direction, so both prev and next go through
                            // turnToAssignPage.
                            int pagerFlag = Convert.ToInt32(args);
                            turnToAssignPage(pagerFlag);
                    }
                    else if (learnAction.Equals("ShareLearnActionFormMediaPause") || learnAction.Equals("ShareLearnActionFormMediaPlay") || learnAction.Equals("ShareLearnActionFormMediaScroll"))
                    {
                        if (mediaPlayHelper != null)
                        {
                            if (learnAction.Equals("ShareLearnActionFormMediaPause"))
                            {
                                mediaPlayHelper.MediaPause();
                            }
                            else if (learnAction.Equals("ShareLearnActionFormMediaPlay"))
                            {
                                mediaPlayHelper.MediaPlay();
                            }
                            else if (learnAction.Equals("ShareLearnActionFormMediaScroll"))
                            {
                                // args is the text the master built with Double.ToString in
                                // mediaPlayHelper_OnActionCallback; both sides use the current
                                // culture to format and parse it.
                                double progress = Convert.ToDouble(args);
                                mediaPlayHelper.MediaScroll(progress);
                            }
                        }
                        // Called even when mediaPlayHelper is still null, so the shared action is
                        // ended whether or not it could be replayed.
                        endShareLearnAction();
                    }
                    else if (learnAction.Equals("ShareLearnActionFormCheckSize") || learnAction.Equals("ShareLearnActionFormCheckSpace") || learnAction.Equals("ShareLearnActionFormCheckView"))
                    {
                        // These branches only move the radio selection; unlike the media and
                        // fallback branches they do not call endShareLearnAction here.
                        if (learnAction.Equals("ShareLearnActionFormCheckSize"))
                        {
                            rbtnsLearnSize.SetCheckedValue(args);
                        }
                        else if (learnAction.Equals("ShareLearnActionFormCheckSpace"))
                        {
                            rbtnsLearnSpace.SetCheckedValue(args);
                        }
                        else if (learnAction.Equals("ShareLearnActionFormCheckView"))
                        {
                            rbtnsLearnView.SetCheckedValue(args);
                        }
                    }
                    else
                    {
                        // Unrecognised actions are still ended, so an unknown action name does not
                        // leave sharing waiting.
                        endShareLearnAction();
                    }
                }
            }
            catch
            {
            }
        }

        /////////////////////////////////////////////////////////

        private void FormVideoImage_Load(object sender, EventArgs e)
        {
            try
            {
                // A student in sharing mode is driven only by the master, so the whole form is
                // disabled for local input.
                if (PrileTro.AppEnv.IsStudent() && PrileTro.AppEnv.LEARN_SHARING)
                {
                    Enabled = false;
                }
                BindSysBtns();
                lblTips.Visible = false;
                MediaPlayHelper.OnActionCallbackDelegate onActionCallback = null;
                // Only the master gets a callback, so local play, pause and scroll on its player
                // are broadcast; students pass null and do not re-broadcast the actions they
                // replay.
                if (PrileTro.AppEnv.IsMaster() && PrileTro.AppEnv.LEARN_SHARING && ucTrainClassLearn != null)
                {
                    onActionCallback = new MediaPlayHelper.OnActionCallbackDelegate(mediaPlayHelper_OnActionCallback);
                }
                mediaPlayHelper = new MediaPlayHelper(this, mediaPlayer, progressBar, lblTips, onActionCallback);
                mediaPlayHelper.Init();

                // Fills the working area of the screen the form is on, then splits it evenly; a
                // container width of 2072 gives a splitter distance of 1036.
                Bounds = Screen.GetWorkingArea(this);

                splitContainerMain.SplitterDistance = splitContainerMain.Width / 2;

                RadioButtonUtils.SetItems(rbtnsLearnView, "TrainLearnView", FlowDirection.LeftToRight);
                RadioButtonUtils.SetItems(rbtnsLearnSpace, "TrainLearnSpace", FlowDirection.LeftToRight);
                RadioButtonUtils.SetItems(rbtnsLearnSize, "TrainLearnSize", FlowDirection.RightToLeft);

                // The stored view is read but replaced by "video" on the next line, so the view
                // list always starts on video; setRbtnsLearnView later switches away if the item
                // has no video.
                String learnView = PrileTro.SysConfig.GetString("TrainLearnView", "video");
                String learnSize = PrileTro.SysConfig.GetString("TrainLearnSize", "middle");
                String learnSpace = PrileTro.SysConfig.GetString("TrainLearnSpace", "nine");

                learnView = "video";
                // codeDoing stops the three CheckedChanged handlers from writing these values back
                // to SysConfig or broadcasting them while the saved selections are restored.
                codeDoing = true;
                rbtnsLearnView.SetCheckedValue(learnView);
                rbtnsLearnSize.SetCheckedValue(learnSize);
                rbtnsLearnSpace.SetCheckedValue(learnSpace);
                codeDoing = false;

                if (contentItems != null && contentItems.Count > 0)
                {
                    // Prev and next buttons appear only when there is more than one item to page
                    // through.
                    if (contentItems.Count > 1)
                    {
                        sysBtnPrev.Visibale = true;
                        sysBtnNext.Visibale = true;
                    }
                    setCurrentItem();
                    loadPage();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("加载视频和图片出错：" + ex.Message, "提醒");
            }
        }

        private void FormVideoImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A student in sharing mode may close only through code that has set codeDoing; a
                // user close is cancelled.
                if (PrileTro.AppEnv.IsStudent() && PrileTro.AppEnv.LEARN_SHARING && !codeDoing)
                {
                    e.Cancel = true;
                    return;
                }
                if (mediaPlayHelper != null)
                {
                    mediaPlayHelper.Stop();
                }
            }
            catch (Exception ex)
            {
                // If stopping playback throws, the close is cancelled and the message is shown in
                // lblTips instead of a dialog.
                e.Cancel = true;
                lblTips.Text = ex.Message;
            }
        }

        private void FormVideoImage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The master tells students to close their copy of this form as well.
                if (PrileTro.AppEnv.IsMaster() && PrileTro.AppEnv.LEARN_SHARING && ucTrainClassLearn != null)
                {
                    ucTrainClassLearn.SendShareLearnAction("ShareLearnActionFormClose", "CloseFormVideoImage");
                }

                if (mediaPlayHelper != null)
                {
                    mediaPlayHelper.Close();
                }
                // The picture images and the viewer are disposed explicitly before forcing a
                // collection, so large images do not wait for finalisation.
                if (picImage != null && picImage.Image != null)
                {
                    picImage.Image.Dispose();
                }
                if (picImageOrigin != null && picImageOrigin.Image != null)
                {
                    picImageOrigin.Image.Dispose();
                }
                if (imgViewer != null)
                {
                    if (imgViewer.Image != null)
                    {
                        imgViewer.Image.Dispose();
                    }
                    imgViewer.Dispose();
                }
                RaltaFen.Utils.CollectGC();
            }
            catch
            {
            }
        }

        /// <summary>
        /// User change of the left view: saves it, broadcasts it when acting as master, then
        /// reloads the left pane. Programmatic changes under codeDoing return at once.
        /// </summary>
        private void rbtnsLearnView_CheckedChanged(object sender, UCRadioButtonList.RblEventArgs e)
        {
            try
            {
                if (codeDoing)
                {
                    return;
                }
                String learnView = e.CheckedValue;
                PrileTro.SysConfig.SetValue("TrainLearnView", learnView);
                if (PrileTro.AppEnv.IsMaster() && PrileTro.AppEnv.LEARN_SHARING && ucTrainClassLearn != null)
                {
                    ucTrainClassLearn.SendShareLearnAction("ShareLearnActionFormCheckView", learnView);
                }
                setLeftInfo();
                endShareLearnAction();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("切换视图模式出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Grid changes only affect the right pane, so only setPicImage is redrawn.
        /// </summary>
        private void rbtnsLearnSpace_CheckedChanged(object sender, UCRadioButtonList.RblEventArgs e)
        {
            try
            {
                if (codeDoing)
                {
                    return;
                }
                String learnSpace = e.CheckedValue;
                PrileTro.SysConfig.SetValue("TrainLearnSpace", learnSpace);
                if (PrileTro.AppEnv.IsMaster() && PrileTro.AppEnv.LEARN_SHARING && ucTrainClassLearn != null)
                {
                    ucTrainClassLearn.SendShareLearnAction("ShareLearnActionFormCheckSpace", learnSpace);
                }
                setPicImage();
                endShareLearnAction();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("切换视图模式出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Same flow as the grid handler, but for the size choice; the saved value is restored on
        /// the next load.
        /// </summary>
        private void rbtnsLearnSize_CheckedChanged(object sender, UCRadioButtonList.RblEventArgs e)
        {
            try
            {
                if (codeDoing)
                {
                    return;
                }
                String learnSize = e.CheckedValue;
                PrileTro.SysConfig.SetValue("TrainLearnSize", learnSize);
                if (PrileTro.AppEnv.IsMaster() && PrileTro.AppEnv.LEARN_SHARING && ucTrainClassLearn != null)
                {
                    ucTrainClassLearn.SendShareLearnAction("ShareLearnActionFormCheckSize", learnSize);
                }
                setPicImage();
                endShareLearnAction();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("切换视图模式出错：" + ex.Message, "提醒");
            }
        }

        ////////////////////////////////////

        protected override void loadPage()
        {
            // With no current item nothing is loaded and the previous page stays on screen.
            if (currentItem != null)
            {
                this.Text = currentItem.Title;
                // Rebuilding the view buttons may change the checked value; codeDoing keeps that
                // from saving or broadcasting. setLeftInfo then reads the final selection
                // directly.
                codeDoing = true;
                setRbtnsLearnView();
                codeDoing = false;
                setRightInfo();
                setLeftInfo();
                endShareLearnAction();
            }
        }

        /// <summary>
        /// Shows only the views the current item supports, keeping the current choice when it is
        /// still offered and otherwise checking the first one.
        /// </summary>
        private void setRbtnsLearnView()
        {
            List<String> list = new List<String>();

            // Video needs both a URL and a last-modified value, and every image view needs
            // ImageLastModified. For example, an item with ImageUrl and ImageUrlLayout but no
            // video yields "imageMiddle" and "imageLayout".
            if (!String.IsNullOrWhiteSpace(currentItem.VideoUrl) && !String.IsNullOrWhiteSpace(currentItem.VideoLastModified))
            {
                list.Add("video");
            }
            if (!String.IsNullOrWhiteSpace(currentItem.ImageLastModified))
            {
                if (!String.IsNullOrWhiteSpace(currentItem.ImageUrl))
                {
                    list.Add("imageMiddle");
                }
                if (!String.IsNullOrWhiteSpace(currentItem.ImageUrlOrigin))
                {
                    list.Add("imageOrigin");
                }
                if (!String.IsNullOrWhiteSpace(currentItem.ImageUrlLayout))
                {
                    list.Add("imageLayout");
                }
            }

            // With no usable views the buttons are left exactly as they were.
            if (list.Count > 0)
            {
                String ckedValue = rbtnsLearnView.GetCheckedValue();

                Boolean containOld = false;
                String firstValue = "";
                for (Int32 i = 0; i < list.Count; i++)
                {
                    String learnView = list[i];
                    if (i == 0)
                    {
                        firstValue = learnView;
                    }
                    if (ckedValue.Equals(learnView))
                    {
                        containOld = true;
                        break;
                    }
                }

                rbtnsLearnView.ShowBtns(list);
                // Following the example above with "video" checked, containOld stays false and
                // "imageMiddle" becomes checked.
                if (!containOld && !String.IsNullOrWhiteSpace(firstValue))
                {
                    rbtnsLearnView.SetCheckedValue(firstValue);
                }
            }
        }

        /// <summary>
        /// Teacher mode shows the item image in the zoomable viewer and hides the grid controls.
        /// Other modes show picImage with the grid and size buttons and redraw it.
        /// </summary>
        private void setRightInfo()
        {
            if (currentItem != null)
            {
                if (learnMode.Equals("teacher"))
                {
                    if (picImage.Visible)
                    {
                        picImage.Visible = false;
                    }
                    if (panelBtnRight.Visible)
                    {
                        panelBtnRight.Visible = false;
                    }
                    if (!imgViewer.Visible)
                    {
                        imgViewer.Visible = true;
                    }
                    // Only ImageUrl is used here, whatever view is chosen on the left.
                    RaltaFen.Utils.SetKpImageViewer(imgViewer, "hw", currentItem.FileName, currentItem.ImageUrl, currentItem.ImageLastModified);
                }
                else
                {
                    if (imgViewer.Visible)
                    {
                        imgViewer.Visible = false;
                    }
                    if (!panelBtnRight.Visible)
                    {
                        panelBtnRight.Visible = true;
                    }
                    if (!picImage.Visible)
                    {
                        picImage.Visible = true;
                    }
                    setPicImage();
                }
            }
        }

        /// <summary>
        /// Fills the left pane from the checked view: video goes through mediaPlayHelper, and any
        /// other view stops playback and downloads the matching image into picImageOrigin.
        /// </summary>
        private void setLeftInfo()
        {
            if (currentItem != null)
            {
                String learnView = rbtnsLearnView.GetCheckedValue();
                if (learnView.Equals("video"))
                {
                    if (picImageOrigin.Visible)
                    {
                        picImageOrigin.Visible = false;
                    }
                    if (!progressBar.Visible)
                    {
                        progressBar.Visible = true;
                    }
                    if (!mediaPlayer.Visible)
                    {
                        mediaPlayer.Visible = true;
                    }
                    // The item's file name is passed only in the video learn mode; other modes
                    // pass an empty name.
                    mediaPlayHelper.LoadFile(learnMode.Equals(FormUtils.LEARN_MODE_VIDEO) ? currentItem.FileName : "", currentItem.VideoUrl, currentItem.VideoLastModified, true);
                }
                else
                {
                    // Playback is stopped before switching to an image so audio does not continue
                    // behind the picture.
                    mediaPlayHelper.Stop();
                    if (mediaPlayer.Visible)
                    {
                        mediaPlayer.Visible = false;
                    }
                    if (progressBar.Visible)
                    {
                        progressBar.Visible = false;
                    }
                    if (!picImageOrigin.Visible)
                    {
                        picImageOrigin.Visible = true;
                    }

                    // tips is both the download caption and the prefix of the failure message. An
                    // unknown view leaves url empty, so nothing is downloaded and picImageOrigin
                    // keeps its old image.
                    String tips = "";
                    String url = "";
                    if (learnView.Equals("imageMiddle"))
                    {
                        tips = "下载范字图";
                        if (!String.IsNullOrWhiteSpace(currentItem.ImageUrl))
                        {
                            url = currentItem.ImageUrl;
                        }
                    }
                    else if (learnView.Equals("imageOrigin"))
                    {
                        tips = "下载原图";
                        if (!String.IsNullOrWhiteSpace(currentItem.ImageUrlOrigin))
                        {
                            url = currentItem.ImageUrlOrigin;
                        }
                    }
                    else if (learnView.Equals("imageLayout"))
                    {
                        tips = "下载章法图";
                        if (!String.IsNullOrWhiteSpace(currentItem.ImageUrlLayout))
                        {
                            url = currentItem.ImageUrlLayout;
                        }
                    }
                    if (!String.IsNullOrWhiteSpace(url) && !String.IsNullOrWhiteSpace(currentItem.ImageLastModified))
                    {
                        // ImageLastModified is passed with every image URL. The success delegate
                        // loads the downloaded file from the "hw" folder into picImageOrigin.
                        PrileTro.AppHttp.Download(this, tips, url, currentItem.ImageLastModified,
                            delegate(String fName)
                            {
                                RaltaFen.Utils.SetPictureBoxImage(picImageOrigin, "hw", fName, true, false);
                            }
                            , delegate(String msg) { System.Windows.Forms.MessageBox.Show(tips + "失败：" + msg, "提醒"); }
                            );
                    }
                }
            }
        }

        /// <summary>
        /// Draws the right pane: picks a square edge from the size choice, then renders either a
        /// built-in grid resource or the item's own image at that size.
        /// </summary>
        private void setPicImage()
        {
            if (currentItem != null)
            {
                String spaceType = rbtnsLearnSpace.GetCheckedValue();
                String sizeType = rbtnsLearnSize.GetCheckedValue();

                Int32 W = 0;
                Int32 H = 0;
                // Fixed edges are 256, 384, 512 and 568 pixels. "extraLarge" uses the smaller side
                // of picImage, so a 1107 by 1136 box gives 1107 by 1107.
                if (sizeType.Equals("small"))
                {
                    W = 256;
                    H = W;
                }
                else if (sizeType.Equals("middle"))
                {
                    W = 384;
                    H = W;
                }
                else if (sizeType.Equals("large"))
                {
                    W = 512;
                    H = W;
                }
                else if (sizeType.Equals("middlelarge"))
                {
                    W = 568;
                    H = W;
                }
                else if (sizeType.Equals("extraLarge"))
                {
                    W = System.Math.Min(picImage.Width, picImage.Height);
                    H = W;
                }
                // An unknown size value leaves W and H at zero and returns early, keeping whatever
                // image was already shown.
                if (W == 0 && H == 0)
                {
                    return;
                }

                Image img = null;
                if (spaceType.Equals("mi"))
                {
                    img = RaltaFen.Utils.GetImage(Properties.Resources.space_mi, W, H, true);
                }
                else if (spaceType.Equals("zuan1"))
                {
                    img = RaltaFen.Utils.GetImage(Properties.Resources.space_zuan1, W, H, true);
                }
                else if (spaceType.Equals("zuan2"))
                {
                    img = RaltaFen.Utils.GetImage(Properties.Resources.space_zuan2, W, H, true);
                }
                else if (spaceType.Equals("nine"))
                {
                    img = RaltaFen.Utils.GetImage(Properties.Resources.space_nine, W, H, true);
                }
                else if (!String.IsNullOrWhiteSpace(currentItem.ImageUrl) && !String.IsNullOrWhiteSpace(currentItem.ImageLastModified))
                {
                    String fName = RaltaFen.Utils.UrlToFileName(currentItem.ImageUrl);
                    if (!String.IsNullOrWhiteSpace(fName))
                    {
                        img = RaltaFen.Utils.GetImage("hw", fName, W, H, true, false);
                    }
                }
                // The old image is disposed before the new one is set. If no image was produced,
                // picImage is left empty rather than showing a stale one.
                if (picImage.Image != null)
                {
                    picImage.Image.Dispose();
                    picImage.Image = null;
                    RaltaFen.Utils.CollectGC();
                }
                if (img != null)
                {
                    picImage.Image = img;
                }
            }
        }

        private void mediaPlayHelper_OnActionCallback(MediaPlayAction action, Double progress)
        {
            try
            {
                if (ucTrainClassLearn != null)
                {
                    if (action == MediaPlayAction.Play)
                    {
                        ucTrainClassLearn.SendShareLearnAction("ShareLearnActionFormMediaPlay", progress.ToString());
                    }
                    else if (action == MediaPlayAction.Pause)
                    {
                        ucTrainClassLearn.SendShareLearnAction("ShareLearnActionFormMediaPause", progress.ToString());
                    }
                    else if (action == MediaPlayAction.Scroll)
                    {
                        ucTrainClassLearn.SendShareLearnAction("ShareLearnActionFormMediaScroll", progress.ToString());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设计器生成的方法
        /// </summary>

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container along with the form; the images are released separately
        /// in FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The left pane stacks lblTips, picImageOrigin and mediaPlayer,
        /// each filling the panel, and the right pane stacks picImage and imgViewer. All of these
        /// except lblTips start hidden, so the visibility toggles in setLeftInfo and setRightInfo
        /// decide which one shows. The form's Load, FormClosing and FormClosed events and the three
        /// radio CheckedChanged events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVideoImage));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.picImageOrigin = new System.Windows.Forms.PictureBox();
            this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.panelBtnLeft = new System.Windows.Forms.Panel();
            this.progressBar = new CCWin.SkinControl.SkinProgressBar();
            this.rbtnsLearnView = new briveria.UCRadioButtonList();
            this.panelRight = new System.Windows.Forms.Panel();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.imgViewer = new KaiwaProjects.KpImageViewer();
            this.panelBtnRight = new System.Windows.Forms.Panel();
            this.rbtnsLearnSpace = new briveria.UCRadioButtonList();
            this.rbtnsLearnSize = new briveria.UCRadioButtonList();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            this.panelBtnLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.panelBtnRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(4, 28);
            this.splitContainerMain.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.panelLeft);
            this.splitContainerMain.Panel1.Controls.Add(this.panelBtnLeft);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.panelRight);
            this.splitContainerMain.Panel2.Controls.Add(this.panelBtnRight);
            this.splitContainerMain.Size = new System.Drawing.Size(2072, 1227);
            this.splitContainerMain.SplitterDistance = 957;
            this.splitContainerMain.SplitterWidth = 8;
            this.splitContainerMain.TabIndex = 0;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.lblTips);
            this.panelLeft.Controls.Add(this.picImageOrigin);
            this.panelLeft.Controls.Add(this.mediaPlayer);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(957, 1136);
            this.panelLeft.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTips.Location = new System.Drawing.Point(174, 506);
            this.lblTips.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(600, 120);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "正在加载";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picImageOrigin
            // 
            this.picImageOrigin.BackColor = System.Drawing.Color.Black;
            this.picImageOrigin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImageOrigin.Location = new System.Drawing.Point(0, 0);
            this.picImageOrigin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picImageOrigin.Name = "picImageOrigin";
            this.picImageOrigin.Size = new System.Drawing.Size(957, 1136);
            this.picImageOrigin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImageOrigin.TabIndex = 2;
            this.picImageOrigin.TabStop = false;
            this.picImageOrigin.Visible = false;
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mediaPlayer.Enabled = true;
            this.mediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.mediaPlayer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mediaPlayer.Name = "mediaPlayer";
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            this.mediaPlayer.Size = new System.Drawing.Size(957, 1136);
            this.mediaPlayer.TabIndex = 0;
            this.mediaPlayer.Visible = false;
            // 
            // panelBtnLeft
            // 
            this.panelBtnLeft.Controls.Add(this.rbtnsLearnView);
            this.panelBtnLeft.Controls.Add(this.progressBar);
            this.panelBtnLeft.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtnLeft.Location = new System.Drawing.Point(0, 1136);
            this.panelBtnLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelBtnLeft.Name = "panelBtnLeft";
            this.panelBtnLeft.Size = new System.Drawing.Size(957, 91);
            this.panelBtnLeft.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Back = null;
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.BarBack = null;
            this.progressBar.BarRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.progressBar.ForeColor = System.Drawing.Color.Red;
            this.progressBar.Location = new System.Drawing.Point(550, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.progressBar.Size = new System.Drawing.Size(400, 23);
            this.progressBar.TabIndex = 3;
            this.progressBar.TextFormat = CCWin.SkinControl.SkinProgressBar.TxtFormat.None;
            // 
            // rbtnsLearnView
            // 
            this.rbtnsLearnView.Location = new System.Drawing.Point(12, 16);
            this.rbtnsLearnView.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rbtnsLearnView.Name = "rbtnsLearnView";
            this.rbtnsLearnView.Size = new System.Drawing.Size(529, 61);
            this.rbtnsLearnView.TabIndex = 0;
            this.rbtnsLearnView.CheckedChanged += new briveria.UCRadioButtonList.CheckedChangedHandler(this.rbtnsLearnView_CheckedChanged);
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.picImage);
            this.panelRight.Controls.Add(this.imgViewer);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(0, 0);
            this.panelRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(1107, 1136);
            this.panelRight.TabIndex = 2;
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.Black;
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(1107, 1136);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage.TabIndex = 1;
            this.picImage.TabStop = false;
            this.picImage.Visible = false;
            // 
            // imgViewer
            // 
            this.imgViewer.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.imgViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgViewer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.imgViewer.GifAnimation = false;
            this.imgViewer.GifFPS = 15D;
            this.imgViewer.Image = null;
            this.imgViewer.Location = new System.Drawing.Point(0, 0);
            this.imgViewer.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.imgViewer.MenuColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.imgViewer.MenuPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.imgViewer.MinimumSize = new System.Drawing.Size(908, 290);
            this.imgViewer.Name = "imgViewer";
            this.imgViewer.NavigationPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.imgViewer.NavigationTextColor = System.Drawing.SystemColors.ButtonHighlight;
            this.imgViewer.OpenButton = true;
            this.imgViewer.PreviewButton = false;
            this.imgViewer.PreviewPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.imgViewer.PreviewText = "预览";
            this.imgViewer.PreviewTextColor = System.Drawing.SystemColors.ButtonHighlight;
            this.imgViewer.Rotation = 0;
            this.imgViewer.Scrollbars = false;
            this.imgViewer.ShowPreview = false;
            this.imgViewer.Size = new System.Drawing.Size(1107, 1136);
            this.imgViewer.TabIndex = 0;
            this.imgViewer.TextColor = System.Drawing.SystemColors.ButtonHighlight;
            this.imgViewer.Visible = false;
            this.imgViewer.Zoom = 100D;
            // 
            // panelBtnRight
            // 
            this.panelBtnRight.Controls.Add(this.rbtnsLearnSpace);
            this.panelBtnRight.Controls.Add(this.rbtnsLearnSize);
            this.panelBtnRight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtnRight.Location = new System.Drawing.Point(0, 1136);
            this.panelBtnRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelBtnRight.Name = "panelBtnRight";
            this.panelBtnRight.Size = new System.Drawing.Size(1107, 91);
            this.panelBtnRight.TabIndex = 1;
            // 
            // rbtnsLearnSpace
            // 
            this.rbtnsLearnSpace.Location = new System.Drawing.Point(8, 16);
            this.rbtnsLearnSpace.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rbtnsLearnSpace.Name = "rbtnsLearnSpace";
            this.rbtnsLearnSpace.Size = new System.Drawing.Size(842, 61);
            this.rbtnsLearnSpace.TabIndex = 0;
            this.rbtnsLearnSpace.CheckedChanged += new briveria.UCRadioButtonList.CheckedChangedHandler(this.rbtnsLearnSpace_CheckedChanged);
            // 
            // rbtnsLearnSize
            // 
            this.rbtnsLearnSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbtnsLearnSize.Location = new System.Drawing.Point(408, 16);
            this.rbtnsLearnSize.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rbtnsLearnSize.Name = "rbtnsLearnSize";
            this.rbtnsLearnSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbtnsLearnSize.Size = new System.Drawing.Size(694, 61);
            this.rbtnsLearnSize.TabIndex = 1;
            this.rbtnsLearnSize.CheckedChanged += new briveria.UCRadioButtonList.CheckedChangedHandler(this.rbtnsLearnSize_CheckedChanged);
            // 
            // FormVideoImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2080, 1259);
            this.Controls.Add(this.splitContainerMain);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = TAG;
            this.Text = "浏览视频和图片";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVideoImage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormVideoImage_FormClosed);
            this.Load += new System.EventHandler(this.FormVideoImage_Load);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImageOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            this.panelBtnLeft.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.panelBtnRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelBtnLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelBtnRight;
        /// <summary>
        /// mediaPlayer, progressBar and lblTips are handed to MediaPlayHelper in Load, which drives
        /// them from then on.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.PictureBox picImageOrigin;
        /// <summary>
        /// Shown only in teacher mode, and disposed in FormClosed together with its image.
        /// </summary>
        private KpImageViewer imgViewer;
        private System.Windows.Forms.PictureBox picImage;
        /// <summary>
        /// Its buttons are rebuilt per item by setRbtnsLearnView. The size and grid lists keep the
        /// fixed items from RadioButtonUtils.SetItems.
        /// </summary>
        private UCRadioButtonList rbtnsLearnView;
        private UCRadioButtonList rbtnsLearnSize;
        private UCRadioButtonList rbtnsLearnSpace;
        private CCWin.SkinControl.SkinProgressBar progressBar;

    }
}
