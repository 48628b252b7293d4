/*
 * Lets the user place images on a WPF canvas hosted in the WinForms control, then rotate, delete
 * and export them. Each local upload, cloud image or template picked from the toolbar becomes a
 * WorldElement in the elements list. Each pick then runs the same chain: resetCanvas snapshots the
 * current item rectangles by element Id and clears the canvas, loadImgFiles downloads every
 * element's image into imgFiles, and makeCanvasItems rebuilds all canvas items from elements.
 * Existing items keep their snapshotted rectangles, while new ones start at (20,20). The loading
 * flag blocks a second download and printing while a download is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using briveria.stroke;
using System.IO;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;

namespace briveria.model
{
    /// <summary>
    /// 字图创作模块
    /// </summary>
    public partial class UCWorldCreate : UCBase
    {
        /// <summary>
        /// Counter for element ids; nothing in this class decrements or resets it, so ids stay
        /// unique after deletions and snapshotRects keys never collide with an older element.
        /// </summary>
        private int elementId = 0;
        /// <summary>
        /// Every canvas rebuild is made from this list, so an element removed here will not
        /// reappear on the next rebuild.
        /// </summary>
        private List<WorldElement> elements = new List<WorldElement>();
        /// <summary>
        /// Maps an image URL (an element's SrcImage) to the HttpDownItem the download produced; it
        /// is null while a download is pending, which is why makeCanvasItems checks for null before
        /// calling getImgFile.
        /// </summary>
        private Hashtable imgFiles = new Hashtable();
        /// <summary>
        /// Element Id to WpfCanvasRectA, captured just before the canvas is cleared so rebuilt
        /// items return to their previous rectangles.
        /// </summary>
        private Hashtable snapshotRects = new Hashtable();
        /// <summary>
        /// True from the start of a download until one of its callbacks runs; loadImgFiles and
        /// btnPrint_Click return early while it is set.
        /// </summary>
        private bool loading = false;

        #region 生命周期
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCWorldCreate()
        {
            // Builds the toolbar and the ElementHost wrapping ucWpfCanvas; InitModule relies on
            // ucWpfCanvas already existing.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化模块
        /// </summary>
        public override void InitModule()
        {
            // Only configures the canvas; any exception is shown in a message box instead of being
            // rethrown to the caller.
            try
            {
                //WPF画板设置
                ucWpfCanvas.RemotedEnabled = true;
                ucWpfCanvas.ResizeEnabled = true;
                ucWpfCanvas.MoveEnabled = true;
                // WPF Stretch.Fill scales an image to fill its bounds without keeping its aspect
                // ratio.
                ucWpfCanvas.ImageStretch = System.Windows.Media.Stretch.Fill;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开创客应用模块出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 销毁模块
        /// </summary>
        public override void DisposeModule()
        {
            // Exceptions from clearing are swallowed so disposal of the module never throws.
            try
            {
                ucWpfCanvas.ClearCanvas(false);
            }
            catch { }
        }
        #endregion

        #region 画板工具集
        /// <summary>
        /// 画板快照
        /// </summary>
        private void doSnapshot()
        {
            // Clearing first drops rectangles of deleted elements and keeps Hashtable.Add from
            // throwing on an Id stored by an earlier snapshot.
            if (this.snapshotRects.Count > 0)
            {
                this.snapshotRects.Clear();
            }

            if (this.ucWpfCanvas.Items != null && this.ucWpfCanvas.Items.Count > 0)
            {
                // Only image items whose Tag is a WorldElement are recorded; any other item is
                // left out and gets no saved rectangle.
                foreach (WpfCanvasItem ci in this.ucWpfCanvas.Items)
                {
                    if (ci.Type == WpfCanvasItemType.Image)
                    {
                        if (ci.Tag != null && ci.Tag is WorldElement)
                        {
                            WorldElement we = (WorldElement)ci.Tag;
                            if (we != null)
                            {
                                this.snapshotRects.Add(we.Id, ci.RectA);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 画板重绘
        /// </summary>
        private void resetCanvas()
        {
            // The snapshot must be taken before ClearCanvas, while the items still hold their
            // current rectangles.
            this.doSnapshot();
            this.ucWpfCanvas.ClearCanvas(true);
        }
        #endregion

        #region 下载图片
        /// <summary>
        /// 加载图片文件
        /// </summary>
        private void loadImgFiles()
        {
            // Guards against overlapping downloads; the toolbar handlers set loading to false
            // right before calling here, so a new pick still starts a fresh download.
            if (loading)
            {
                return;
            }

            if (elements != null && elements.Count > 0)
            {
                loading = true;
                // Keeps the previous map so the failure callback can restore it; imgFiles stays
                // null until a callback runs.
                Hashtable oldImgFiles = this.imgFiles;
                this.imgFiles = null;
                List<HttpDownItem> imageFiles = new List<HttpDownItem>();

                foreach(WorldElement we in this.elements)
                {
                    // Elements with a blank URL or blank LastModified are not requested; that is
                    // why btnLocal_Click stamps a LastModified value on uploads.
                    if (!String.IsNullOrWhiteSpace(we.SrcImage) 
                        && !String.IsNullOrWhiteSpace(we.LastModified))
                    {
                        //构造资源对象
                        HttpDownItem hdi = new HttpDownItem();
                        hdi.Url = we.SrcImage;
                        hdi.LastModified = we.LastModified;
                        imageFiles.Add(hdi);
                    }
                }

                if (imageFiles.Count > 0)
                {
                    // Downloads all listed images at once, passing two callbacks; on success the
                    // returned Hashtable replaces imgFiles wholesale and getImgFile then looks
                    // entries up by SrcImage.
                    AppHttp.DownloadPatch(this.ParentForm, "加载素材图片", imageFiles,
                        delegate(Hashtable data)
                        {
                            // Cleared before the try so an exception in makeCanvasItems cannot
                            // leave loading stuck at true.
                            loading = false;
                            
                            try
                            {
                                this.imgFiles = data;

                                //构造元素对象列表
                                this.makeCanvasItems();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("加载图片文件出错：" + ex.Message, "提醒");
                            }
                        },
                        delegate(string msg)
                        {
                            loading = false;
                            // On failure the previous map is restored, so the canvas is rebuilt
                            // with the images downloaded earlier and the new element is not drawn.
                            this.imgFiles = oldImgFiles;
                            this.makeCanvasItems();
                            MessageBox.Show("加载图片文件出错：" + msg, "提醒");
                        }, true);
                }
                else
                {
                    // No element qualified for download; imgFiles was set to null above, so
                    // makeCanvasItems finds no files and assigns the canvas an empty item list.
                    loading = false;
                    this.makeCanvasItems();
                }
            }
        }

        /// <summary>
        /// 获取图片对象
        /// </summary>
        /// <param name="srcImage"></param>
        /// <returns></returns>
        private Bitmap getImgFile(string srcImage, int width = 0, int height = 0)
        {
            // Returns null when the URL is blank, absent from imgFiles, not mapped to an
            // HttpDownItem, or has no FileName; imgFiles itself must not be null here.
            Bitmap operImage = null;
            if (!String.IsNullOrWhiteSpace(srcImage) && this.imgFiles.ContainsKey(srcImage))
            {
                HttpDownItem hdi = this.imgFiles[srcImage] as HttpDownItem;
                if (hdi != null)
                {
                    string fileName = hdi.FileName;
                    if (!String.IsNullOrWhiteSpace(fileName))
                    {
                        operImage = Utils.GetImage("hw", fileName, width, height, true, false);
                    }
                }
            }
            return operImage;
        }
        #endregion

        #region 字图元素
        /// <summary>
        /// 元素对象
        /// </summary>
        /// <param name="srcImage"></param>
        /// <param name="lastModified"></param>
        /// <param name="keyword"></param>
        /// <param name="srcTypeId"></param>
        private void makeWorldElement(string srcImage, string lastModified, string keyword, int srcTypeId)
        {
            // Incremented before use, so the first element gets Id 1.
            elementId++;
            WorldElement element = new WorldElement();
            element.Id = elementId;
            element.SrcImage = srcImage;
            element.LastModified = lastModified;
            element.Keyword = keyword;
            element.SrcTypeId = srcTypeId;
            // The element is only listed here; it reaches the canvas once loadImgFiles finishes
            // and calls makeCanvasItems.
            elements.Add(element);
        }

        /// <summary>
        /// 生成画板元素
        /// </summary>
        private void makeCanvasItems()
        {
            // The whole item list is rebuilt on each call and replaces the canvas's previous
            // items.
            List<WpfCanvasItem> items = new List<WpfCanvasItem>();
            if (elements != null && elements.Count > 0 && imgFiles != null && imgFiles.Count > 0)
            {
                foreach (WorldElement we in elements)
                {
                    if (!String.IsNullOrWhiteSpace(we.SrcImage))
                    {
                        Bitmap operImage = this.getImgFile(we.SrcImage, 0, 0);
                        if (operImage != null)
                        {
                            WpfCanvasRectA rectA = null;
                            // An element seen in the last snapshot keeps its rectangle; a new one
                            // gets its image's pixel size at (20,20), e.g. a 300x200 image gives
                            // WpfCanvasRectA(20, 20, 300, 200, 0).
                            if (this.snapshotRects.ContainsKey(we.Id))
                            {
                                rectA = (WpfCanvasRectA)this.snapshotRects[we.Id];
                            }
                            else
                            {
                                rectA = new WpfCanvasRectA(20, 20, operImage.Width, operImage.Height, 0);
                            }
                            // The element is stored as the item's Tag so doSnapshot and
                            // btnDelete_Click can map a canvas item back to its WorldElement.
                            WpfCanvasItem hci = new WpfCanvasItem(we.Id, we.Keyword, WpfCanvasItemType.Image, rectA, true, true, operImage, we);
                            items.Add(hci);
                        }
                    }
                }
            }
            // Assigned even when empty, so a rebuild with no usable images leaves the canvas
            // blank.
            ucWpfCanvas.Items = items;
            ucWpfCanvas.DrawCanvas();
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 选择本地图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLocal_Click(object sender, EventArgs e)
        {
            // The callback reads fileName through the closure, so it sees the value
            // UploadCacheImage returned only if it runs after that call has returned.
            string fileName = "";
            try
            {
                fileName = "";
                fileName = AppHttp.UploadCacheImage(this.ParentForm,
                    "上传本地图片", AppEnv.USER_ID,
                    delegate(string data)
                    {
                        try
                        {
                            // A minute-precision stamp that gives the upload a non-blank
                            // LastModified, without which loadImgFiles would not request it.
                            string lastModified = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                            //加密本地缓存文件
                            Utils.EncryptFile(Utils.LocalFileToUrlFile(fileName, data));
                            // Local uploads are tagged with SrcTypeId 3, cloud picks with 2 and
                            // templates with 1.
                            makeWorldElement(data, lastModified, "本地图片", 3);
                            // Order matters: snapshot before clearing, clear the loading guard,
                            // then download and rebuild.
                            this.resetCanvas();
                            this.loading = false;
                            this.loadImgFiles();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("上传本地图片失败" + ex.Message, "提示");
                        }
                    });
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择本地图片出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 选择云端图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemote_Click(object sender, EventArgs e)
        {
            try
            {
                FormImgSelect fis = new FormImgSelect();
                fis.bizType = "3";
                if (AppUtils.ShowDialog((FormBase)this.ParentForm, fis) == DialogResult.OK)
                {
                    JObject selImg = fis.selectedImg;
                    // Indexing a JObject with a missing key yields null, so a selection without
                    // these keys throws here and is reported by the catch below.
                    string lastModified = selImg["lastModified"].ToString();
                    string srcImage = selImg["srcImage"].ToString();
                    makeWorldElement(srcImage, lastModified, "云端图片", 2);
                    this.resetCanvas();
                    this.loading = false;
                    this.loadImgFiles();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择云端图片出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 选择模板纸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDesign_Click(object sender, EventArgs e)
        {
            try
            {
                FormSelectTemplate fts = new FormSelectTemplate();
                fts.bizType = "2";
                if (AppUtils.ShowDialog((FormBase)this.ParentForm, fts) == DialogResult.OK)
                {
                    JObject selImg = fts.selectedImg;
                    string lastModified = selImg["lastModified"].ToString();
                    // Templates supply their URL under "tmpImage" rather than "srcImage".
                    string srcImage = selImg["tmpImage"].ToString();
                    makeWorldElement(srcImage, lastModified, "模板图片", 1);
                    this.resetCanvas();
                    this.loading = false;
                    this.loadImgFiles();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择模板图片出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = false;
                // Deletion removes each selected image both from elements, so later rebuilds omit
                // it, and from the canvas's current item list.
                List<WpfCanvasItem> selItems = this.ucWpfCanvas.getSelectedItems();
                if (selItems != null && selItems.Count > 0)
                {
                    List<WpfCanvasItem> items = this.ucWpfCanvas.Items;

                    foreach (WpfCanvasItem si in selItems)
                    {
                        //删除选中元素
                        if (si.Type == WpfCanvasItemType.Image)
                        {
                            if (si.Tag != null && si.Tag is WorldElement)
                            {
                                WorldElement we = (WorldElement)si.Tag;
                                if (elements != null && elements.Count > 0 && elements.Contains(we))
                                {
                                    elements.Remove(we);
                                }
                                if (items != null && items.Count > 0 && items.Contains(si))
                                {
                                    items.Remove(si);
                                }
                                // Set for every selected image item carrying a WorldElement, even
                                // if it was already absent from both lists.
                                flag = true;
                            }
                        }
                    }
                }
                //画板重绘
                if (flag)
                {
                    // The canvas is redrawn only when at least one image item was handled; its
                    // snapshotRects entry stays until the next doSnapshot clears the table.
                    this.ucWpfCanvas.DrawCanvas();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除图片出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 左旋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoteLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // Rotation is delegated entirely to the canvas; the WorldElement is not changed.
                this.ucWpfCanvas.RemoteSelectedElement(WpfRemoteType.Left);
            }
            catch (Exception ex)
            {
                MessageBox.Show("左旋出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoteReset_Click(object sender, EventArgs e)
        {
            try
            {
                this.ucWpfCanvas.RemoteSelectedElement(WpfRemoteType.Reset);
            }
            catch (Exception ex)
            {
                MessageBox.Show("重置出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 右旋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoteRight_Click(object sender, EventArgs e)
        {
            try
            {
                this.ucWpfCanvas.RemoteSelectedElement(WpfRemoteType.Right);
            }
            catch (Exception ex)
            {
                MessageBox.Show("右旋出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 下载打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Export is refused while a download is pending.
                if (loading)
                {
                    return;
                }
                if (this.ucWpfCanvas.Items != null && this.ucWpfCanvas.Items.Count > 0)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "PNG文件|*.png|BMP文件|*.bmp|JPEG文件|*.jpg;*.jpeg";
                    sfd.FileName = "新造字.png";
                    if (sfd.ShowDialog(this) == DialogResult.OK)
                    {
                        Color bgColor = Color.Transparent;
                        // The canvas renders to a temporary file with a transparent background; it
                        // is copied over the chosen path, overwriting any existing file, and then
                        // deleted.
                        string tmpFile = this.ucWpfCanvas.SaveImage(bgColor, null);
                        string fileName = sfd.FileName;
                        File.Copy(tmpFile, fileName, true);
                        File.Delete(tmpFile);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印出错：" + ex.Message, "提醒");
            }
        }
        #endregion
    }

    /// <summary>
    /// 造字元素
    /// </summary>
    public class WorldElement
    {
        /// <summary>
        /// Plain data holder: Id links canvas items and snapshotRects entries, SrcImage doubles as
        /// the imgFiles key, and LastModified must be non-blank for the image to be downloaded.
        /// </summary>
        private int id;
        private string srcImage;
        private string lastModified;
        private string keyword;
        private int srcTypeId;

        /// <summary>
        /// 元素ID
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 图片URL
        /// </summary>
        public string SrcImage
        {
            get { return srcImage; }
            set { srcImage = value; }
        }

        /// <summary>
        /// 图片修改时间
        /// </summary>
        public string LastModified
        {
            get { return lastModified; }
            set { lastModified = value; }
        }

        /// <summary>
        /// 图片关键字
        /// </summary>
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        /// <summary>
        /// 图片类型
        /// </summary>
        public int SrcTypeId
        {
            get { return srcTypeId; }
            set { srcTypeId = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public WorldElement()
        { }
    }
}
