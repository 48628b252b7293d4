/*
 * Lets the user compose a character from stroke images on a hosted WPF canvas. Choosing strokes
 * adds them to a table keyed by image path, records where the strokes already on the canvas sit,
 * clears the canvas and downloads every stroke image. When the download returns, the canvas is
 * rebuilt: a 米字格 and a 九宫格 share one square on the left, and strokes fill a column to its right
 * unless a recorded position exists. Deleting, rotating and switching grids act on the live canvas
 * items. Printing renders chosen item types inside the grid square to a file the user picks. The
 * three tables and the loading flag are shared across these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PrileTro;
using PrileTro.Entity;
using RaltaFen;
using RaltaFen.Net.Http;
using briveria.Properties;

namespace briveria.stroke
{
    /// <summary>
    /// （视图）新造字
    /// </summary>
    public partial class UCMakeWord : UCBase
    {
        /// <summary>
        /// Only builds the designer controls; the canvas behaviour switches are set later in
        /// InitModule.
        /// </summary>
        public UCMakeWord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A key appears at most once because btnSelect_Click skips paths already present.
        /// Hashtable enumeration order is not insertion order, so the stacking order of new strokes
        /// in makeCanvasItems follows hash order, not the order they were chosen.
        /// </summary>
        private Hashtable strokes = new Hashtable();//造词的列表（key为Normal_Img，值为笔画数据）
        /// <summary>
        /// Replaced wholesale by each download's result table and set to null while a download is
        /// pending; makeCanvasItems checks for null before any lookup.
        /// </summary>
        private Hashtable imgFiles = new Hashtable();//笔划图片文件的列表（key为Normal_Img，值为数据结果HttpDownItem）
        /// <summary>
        /// Filled by doSnapshot just before the canvas is cleared, so strokes the user already
        /// moved, resized or rotated are put back where they were when the canvas is rebuilt.
        /// </summary>
        private Hashtable snapshotRects = new Hashtable();//笔划图片的位置快照（key为笔划图片的ID，值为它所在的Rect坐标）

        /// <summary>
        /// Both grid items stay null until the first successful makeCanvasItems; the grid radio
        /// handlers and printing do nothing until both exist.
        /// </summary>
        private WpfCanvasItem itemSpaceMi = null;
        private WpfCanvasItem itemSpaceNine = null;
        /// <summary>
        /// True from the start of a download until either callback runs; it blocks a second
        /// loadImgFiles and blocks printing.
        /// </summary>
        private bool loading;//正在加载图片文件

        #region "初始化模块"

        /// <summary>
        /// 初始化窗体
        /// </summary>
        public override void InitModule()
        {
            // Enables rotating, resizing and moving items. Stretch.Fill makes each bitmap fill its
            // item rectangle, so the rectangle sizes computed in makeCanvasItems decide the drawn
            // size. A failure is only reported; the module stays open.
            try
            {
                ucWpfCanvas.RemotedEnabled = true;
                ucWpfCanvas.ResizeEnabled = true;
                ucWpfCanvas.MoveEnabled = true;
                ucWpfCanvas.ImageStretch = System.Windows.Media.Stretch.Fill;//让图片自动填充画布
            }
            catch (Exception exp)
            {
                MessageBox.Show("打开造字模块出错：" + exp.Message, "提醒");
                return;
            }
        }

        /// <summary>
        /// DIPOSE窗体
        /// </summary>
        public override void DisposeModule()
        {
            try
            {
                // Exceptions are swallowed so disposing the module never throws to its caller.
                ucWpfCanvas.ClearCanvas(false);
            }
            catch { }
        }

        #endregion

        #region "工具栏按钮事件"

        //选笔划
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                FormStrokeSelect Wnd = new FormStrokeSelect();
                Wnd.action = btnSelect.Text;
                // The selection only takes effect when the dialog returns OK; the button text is
                // passed to it as the action.
                if (AppUtils.ShowDialog((FormBase)this.ParentForm, Wnd) == DialogResult.OK)
                {
                    int iaddCount = 0;
                    // The children of the chosen stroke are what get added. Children without an
                    // image path or LastModified, or whose path is already in the table, are
                    // skipped; e.g. three children with one already present gives iaddCount 2.
                    List<CalligraphyStroke> LstStrokes = Wnd.selectedStroke.Children;
                    if (LstStrokes != null && LstStrokes.Count > 0)
                    {
                        foreach (CalligraphyStroke item in LstStrokes)
                        {
                            string img = item.NormalImage;
                            if (!string.IsNullOrWhiteSpace(img) && !string.IsNullOrWhiteSpace(item.LastModified) && !strokes.ContainsKey(img))
                            {
                                strokes.Add(img, item);
                                iaddCount++;
                            }
                        }
                    }

                    // Reselecting only strokes already present adds nothing, so the canvas is left
                    // untouched.
                    if (iaddCount > 0)
                    {
                        // Snapshot-then-clear must come before the reload so existing strokes keep
                        // their positions and only new ones get default slots.
                        resetCanvas();//把旧画布上的笔划位置复位
                        loadImgFiles();
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("选择笔画出错：" + exp.Message, "提醒");
                return;
            }
        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool bChanged = false;
                List<WpfCanvasItem> itemsSelected = ucWpfCanvas.getSelectedItems();
                if (itemsSelected != null && itemsSelected.Count > 0)
                {
                    List<WpfCanvasItem> items = ucWpfCanvas.Items;
                    foreach (WpfCanvasItem item in itemsSelected)
                    {
                        // Only stroke items carrying a tag are removed; a selected grid item is
                        // ignored.
                        if (item.Type == WpfCanvasItemType.Stroke && item.Tag != null)
                        {
                            string imgN = ((CalligraphyStroke)item.Tag).NormalImage;
                            if (!string.IsNullOrWhiteSpace(imgN))
                            {
                                if (strokes.ContainsKey(imgN))
                                {
                                    strokes.Remove(imgN);
                                }

                                // The item leaves both the stroke table and the canvas list; its
                                // downloaded file stays in imgFiles.
                                if (ucWpfCanvas.Items.Contains(item))
                                {
                                    ucWpfCanvas.Items.Remove(item);
                                }
                                bChanged = true;
                            }
                        }
                    }
                }//End if (itemsSelected != null && itemsSelected.Count > 0)

                // Redraws once after all removals instead of once per item.
                if (bChanged)
                {
                    ucWpfCanvas.DrawCanvas();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("删除笔画出错：" + exp.Message, "提醒");
                return;
            }
        }

        //左旋        
        private void btnRemoteLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // All three rotation buttons hand a direction to the canvas, which decides which
                // selected elements are affected.
                ucWpfCanvas.RemoteSelectedElement(WpfRemoteType.Left);
            }
            catch (Exception exp)
            {
                MessageBox.Show("左旋出错：" + exp.Message, "提醒");
                return;
            }
        }

        //重置
        private void btnRemoteReset_Click(object sender, EventArgs e)
        {
            try
            {
                ucWpfCanvas.RemoteSelectedElement(WpfRemoteType.Reset);
            }
            catch (Exception exp)
            {
                MessageBox.Show("重置出错：" + exp.Message, "提醒");
                return;
            }
        }

        //右旋        
        private void btnRemoteRight_Click(object sender, EventArgs e)
        {
            try
            {
                ucWpfCanvas.RemoteSelectedElement(WpfRemoteType.Right);
            }
            catch (Exception exp)
            {
                MessageBox.Show("右旋出错：" + exp.Message, "提醒");
                return;
            }
        }

        //米字格
        private void rbSpaceMi_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both handlers set the two visibilities from the radios' current state, so either
                // one leaves the grids consistent. Before the first layout the grids are null and
                // nothing happens; makeCanvasItems reads the radios itself.
                if (itemSpaceMi != null && itemSpaceNine != null)
                {
                    itemSpaceMi.Visible = rbSpaceMi.Checked;
                    itemSpaceNine.Visible = rbSpaceNine.Checked;
                    ucWpfCanvas.DrawCanvas();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("切换到米字格出错：" + exp.Message, "提醒");
                return;
            }
        }

        //九宫格
        private void rbSpaceNine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (itemSpaceMi != null && itemSpaceNine != null)
                {
                    itemSpaceMi.Visible = rbSpaceMi.Checked;
                    itemSpaceNine.Visible = rbSpaceNine.Checked;
                    ucWpfCanvas.DrawCanvas();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("切换到九宫格出错：" + exp.Message, "提醒");
                return;
            }
        }

        //导出文件
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing is ignored while stroke images are still downloading.
                if (loading)
                {
                    return;
                }
                if (ucWpfCanvas.Items != null && ucWpfCanvas.Items.Count > 0 && itemSpaceMi != null && itemSpaceNine != null)
                {
                    FormWordPrint wnd = new FormWordPrint();
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, wnd) == DialogResult.OK)
                    {
                        // The two options decide which item types are rendered: grid only, strokes
                        // only, both, or an empty type list if neither is chosen.
                        bool hasGrid = wnd.hasGrid;
                        bool hasContent = wnd.hasContent;

                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Filter = "PNG文件|*.png|BMP文件|*.bmp|JPEG文件|*.jpg;*.jpeg";
                        sfd.FileName = "新造字.png";
                        if (sfd.ShowDialog(this) == DialogResult.OK)
                        {
                            Color bgColor = Color.Transparent;
                            List<WpfCanvasItemType> typeList = new List<WpfCanvasItemType>();
                            if (hasGrid)
                            {
                                typeList.Add(WpfCanvasItemType.Space);
                            }
                            if (hasContent)
                            {
                                typeList.Add(WpfCanvasItemType.Stroke);
                            }

                            //导出图像
                            string tmpfile = ucWpfCanvas.SaveImage(bgColor, typeList, itemSpaceMi.RectA);
                            string repfile = sfd.FileName;
                            // SaveImage returns a temporary file path; it is copied over the
                            // chosen name, overwriting an existing file, then the temporary file
                            // is removed.
                            System.IO.File.Copy(tmpfile, repfile, true);
                            System.IO.File.Delete(tmpfile);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("打印出错：" + exp.Message, "提醒");
                return;
            }
        }

        #endregion

        #region "private：预览"

        //计算快照
        private void doSnapshot()
        {
            // Rebuilt from scratch on every call, keyed by stroke Id, so strokes deleted since the
            // last snapshot leave no stale entry.
            if (snapshotRects.Count > 0)
            {
                snapshotRects.Clear();
            }

            if (ucWpfCanvas.Items != null && ucWpfCanvas.Items.Count > 0)
            {
                foreach (WpfCanvasItem item in ucWpfCanvas.Items)
                {
                    if (item.Type == WpfCanvasItemType.Stroke && item.Tag is CalligraphyStroke)
                    {
                        CalligraphyStroke stroke = (CalligraphyStroke)item.Tag;
                        if (stroke != null)
                        {
                            snapshotRects.Add(stroke.Id, item.RectA);
                        }
                    }
                }
            }
        }

        //画布：重置
        private void resetCanvas()
        {
            // Order matters: once ClearCanvas runs the items no longer hold the positions to
            // record.
            doSnapshot();
            ucWpfCanvas.ClearCanvas(true);
        }

        //加载笔划图片文件
        private void loadImgFiles()
        {
            if (loading)
            {
                return;
            }

            if (strokes != null && strokes.Count > 0)
            {
                loading = true;
                // imgFiles is nulled here, so anything calling makeCanvasItems before the callback
                // builds an empty canvas.
                imgFiles = null;

                // Every stroke in the table is requested again, not only the newly added ones,
                // because imgFiles is replaced by the result rather than merged.
                List<HttpDownItem> LstDownFiles = new List<HttpDownItem>();
                foreach (CalligraphyStroke item in strokes.Values)
                {
                    if (!string.IsNullOrWhiteSpace(item.NormalImage) && !string.IsNullOrWhiteSpace(item.LastModified))
                    {
                        HttpDownItem downi = new HttpDownItem();
                        downi.Url = item.NormalImage;
                        downi.LastModified = item.LastModified;
                        LstDownFiles.Add(downi);
                    }
                }

                if (LstDownFiles.Count > 0)
                {
                    // getImgFile looks results up by NormalImage, so the returned table is keyed
                    // by each item's Url. The flag is cleared before building so an error in
                    // makeCanvasItems still leaves loading false.
                    AppHttp.DownloadPatch(this.ParentForm, "加载笔画图片", LstDownFiles, delegate(Hashtable data)
                    {
                        loading = false;
                        try
                        {
                            imgFiles = data;
                            makeCanvasItems();
                        }
                        catch (Exception exp)
                        {
                            MessageBox.Show("加载图片文件出错：" + exp.Message, "提醒");
                            return;
                        }
                    }, delegate(string msg)
                    {
                        loading = false;
                        MessageBox.Show("加载图片文件出错：" + msg, "提醒");
                    }, true);
                }
                else
                {
                    // With nothing to download, imgFiles is still null, so makeCanvasItems
                    // produces an empty canvas.
                    loading = false;
                    makeCanvasItems();
                }
            }
        }

        //取得笔划图片文件
        //srcImage是指笔划的Normal_Img
        //返回值：笔划图片
        private Bitmap getImgFile(string srcImage, int width = 0, int height = 0)
        {
            // Returns null when the path is blank, not in imgFiles, or its download has no file
            // name; width and height of 0 are passed through to GetImage unchanged.
            Bitmap img = null;

            if (!string.IsNullOrWhiteSpace(srcImage) && imgFiles.ContainsKey(srcImage))
            {
                HttpDownItem downi = imgFiles[srcImage] as HttpDownItem;
                if (downi != null)
                {
                    string fileSrc = downi.FileName;
                    if (!string.IsNullOrWhiteSpace(fileSrc))
                    {
                        img = RaltaFen.Utils.GetImage("hw", fileSrc, width, height, true, false);
                    }
                }
            }

            return img;
        }

        //生成画布子元素
        private void makeCanvasItems()
        {
            List<WpfCanvasItem> items = new List<WpfCanvasItem>();
            if (strokes != null && strokes.Count > 0 && imgFiles != null && imgFiles.Count > 0)
            {
                double spacing = 20;//间隙
                // The grid gets the left half of the canvas after three gaps; e.g. ActualWidth
                // 1279 gives (1279 - 60) / 2 = 609.5.
                double width = (this.ucWpfCanvas.ActualWidth - 3 * spacing) / 2;//宽度
                double height = 0;//高度
                double scale = 1;//缩放比
                double x = spacing;
                double y = spacing;

                //米字格或九宫格
                Bitmap img = null;
                bool ok = false;
                if (rbSpaceMi.Checked)
                {
                    img = RaltaFen.Utils.GetImage(Resources.space_mi_white, 0, 0, true);
                }
                else
                {
                    img = RaltaFen.Utils.GetImage(Resources.space_nine_white, 0, 0, true);
                }

                if (img != null)
                {
                    // A wider grid image is shrunk to fit: an 800-pixel image gives scale 609.5 /
                    // 800 ≈ 0.76. A narrower one keeps its own width at scale 1. The same scale is
                    // applied to every stroke so strokes keep their size relative to the grid.
                    if (img.Width > width)
                    {
                        scale = width / img.Width;
                    }
                    else
                    {
                        width = img.Width;
                        scale = 1;
                    }
                    height = img.Height * scale;

                    // This first bitmap is used only for measuring and is disposed before the
                    // sized copies are made.
                    img.Dispose();
                    img = null;
                    ok = true;
                }
                if (ok)
                {
                    double iw = width;
                    double ih = height;

                    //米字格图片
                    img = RaltaFen.Utils.GetImage(Resources.space_mi_white, (int)width, (int)height, true);
                    if (img != null)
                    {
                        // Item ids run from 1 in the order items are added; each grid's visibility
                        // follows its radio button.
                        itemSpaceMi = new WpfCanvasItem(items.Count + 1, rbSpaceMi.Text, WpfCanvasItemType.Space, new WpfCanvasRectA(x, y, iw, ih, 0), rbSpaceMi.Checked, false, img, null);
                        items.Add(itemSpaceMi);
                    }

                    //九宫格图片
                    img = RaltaFen.Utils.GetImage(Resources.space_nine_white, (int)width, (int)height, true);
                    if (img != null)
                    {
                        itemSpaceNine = new WpfCanvasItem(items.Count + 1, rbSpaceNine.Text, WpfCanvasItemType.Space, new WpfCanvasRectA(x, y, iw, ih, 0), rbSpaceNine.Checked, false, img, null);
                        items.Add(itemSpaceNine);
                    }

                    //移动炉头
                    x += iw + spacing;

                    //笔划图片
                    string imgN;
                    foreach (CalligraphyStroke strk in strokes.Values)
                    {
                        imgN = strk.NormalImage;
                        if (!string.IsNullOrWhiteSpace(imgN))
                        {
                            img = getImgFile(imgN);
                            if (img != null)
                            {
                                WpfCanvasItemType type = WpfCanvasItemType.Stroke;
                                string namei = strk.Keyword;

                                WpfCanvasRectA rectA = null;
                                // A stroke with a recorded rectangle reuses it and takes no column
                                // slot; only new strokes advance y. Each slot steps by the grid
                                // height, not the stroke's own height; e.g. ih 500 places new
                                // strokes at y 20, 540, 1060.
                                if (snapshotRects.ContainsKey(strk.Id))
                                {
                                    rectA = (WpfCanvasRectA)snapshotRects[strk.Id];
                                }
                                else
                                {
                                    rectA = new WpfCanvasRectA(x, y, img.Width * scale, img.Height * scale, 0);
                                    y += ih + spacing;//移动炉头 
                                }

                                // The stroke object is stored as the tag; deletion and doSnapshot
                                // read it back from there.
                                items.Add(new WpfCanvasItem(items.Count + 1, namei, type, rectA, true, true, img, strk));
                            }

                        }
                    }//End for
                }
            }

            //绘制画布
            ucWpfCanvas.Items = items;
            // The new list replaces the whole canvas content, even when it is empty.
            ucWpfCanvas.DrawCanvas();
        }

        #endregion

    }//End class
}
