/*
 * Shows per-user file folders in a left list and pages the selected user's files into a right list
 * with type icons and image thumbnails, and lets users upload, capture a photo or video, delete,
 * or copy files to lesson material. InitModule builds the camera choices and the user list;
 * selecting a user fills `files` from an HTTP listing (student) or the local folder (teacher),
 * then loadFileList sets the page count and queues showFilePage. showFilePage rebuilds the items
 * through makeFileListViewItem, which also fills the three per-type ContentItem lists used by
 * double-click viewing and delete. Both upload paths finish in FormChat_OnUploadComplete, which
 * appends one item to the current page. The `loading` flag blocks user reselection and
 * double-clicks while an HTTP listing is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;
using GarleLin;
using CCWin.SkinControl;
using briveria.train;

namespace briveria
{
    public partial class UCStudentFile : UCBase
    {
        /// <summary>
        /// Root folder holding one subfolder per user; a file's local path is studentFileDir, the
        /// user name and the file name joined with the directory separator.
        /// </summary>
        private string studentFileDir = "";
        /// <summary>
        /// Number of files per page, used both for the page count and for slicing `files` in
        /// showFilePage.
        /// </summary>
        private int pageSize = 20;
        /// <summary>
        /// Full local paths of the selected user's files; null when no user is selected or the
        /// listing is empty.
        /// </summary>
        private string[] files;
        /// <summary>
        /// One-based page number when there are files, 0 when there are none; pageCnt is the
        /// matching page total.
        /// </summary>
        private int pageNo = 0;
        private int pageCnt = 0;

        /// <summary>
        /// Underscore-separated camera indices from omcsHelper, for example "0_2"; empty hides the
        /// photo and video buttons, and it is appended to the tag of each S user.
        /// </summary>
        private string cameraIndexStr = "";
        private List<ListItem> cameraItems = new List<ListItem>();
        /// <summary>
        /// Camera used for photo and video: the first listed index, replaced by the configured
        /// OmcsCameraIndex when that is in the list, then by the combo choice; -1 when nothing is
        /// chosen.
        /// </summary>
        private int selectedCameraIndex = -1;
        /// <summary>
        /// True only when more than one camera index is listed; decides whether the camera combo is
        /// shown for the own user.
        /// </summary>
        private bool needSelectCamera = false;

        /// <summary>
        /// Text of the selected user item; empty when nothing is selected, and most actions check
        /// this first.
        /// </summary>
        private string selectedUser = "";

        /// <summary>
        /// Set while a student's HTTP file listing is in flight and cleared in both callbacks.
        /// </summary>
        private bool loading = false;

        /// <summary>
        /// Per-type content lists for the current page; each file item's
        /// TrainLessonContent.ContentIndex is its position in the list of its own type, so these
        /// lists and those indices must change together.
        /// </summary>
        private List<ContentItem> fileImageItems = new List<ContentItem>();
        private List<ContentItem> fileVideoItems = new List<ContentItem>();
        private List<ContentItem> fileDocItems = new List<ContentItem>();

        public UCStudentFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides all action controls, reads the camera indices and fills the user list; any
        /// failure, such as a non-numeric camera index, ends in a message box and leaves the list
        /// partly filled.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                txSelTips.Visible = false;
                btnUpload.Visible = false;
                btnPhoto.Visible = false;
                btnDelete.Visible = false;
                btnCopyToTrain.Visible = false;
                cbxCameraIndex.Visible = false;

                // Without both helpers nothing is loaded and the user list stays empty.
                if (omcsHelper != null && zmqHelper!=null)
                {
                    studentFileDir = Utils.GetAppCustomPath("hw", "StudentFile");
                    cameraIndexStr = omcsHelper.GetCameraIndexSS();
                    string[] cameraIndices = null;
                    if (!string.IsNullOrWhiteSpace(cameraIndexStr))
                    {
                        // "0_2" splits into "0" and "2"; Convert.ToInt32 below throws on any part
                        // that is not a number.
                        cameraIndices = cameraIndexStr.Split(new string[] { "_" },StringSplitOptions.None);
                    }
                    if (cameraIndices != null && cameraIndices.Length > 0)
                    {
                        int index1 = Convert.ToInt32(cameraIndices[0]);
                        selectedCameraIndex = index1;
                        if (cameraIndices.Length == 1) {
                            needSelectCamera = false;
                        }
                        else {
                            needSelectCamera = true;
                            // With indices "0_2": config 2 selects 2, config 5 leaves 0, and
                            // config -1 skips matching so 0 stays selected.
                            int cameraIndex = SysConfig.GetInt("OmcsCameraIndex", -1);
                            for (int i = 0; i < cameraIndices.Length; i++)
                            {
                                int index2 = Convert.ToInt32(cameraIndices[i]);
                                if (cameraIndex >= 0)
                                {
                                    if (index2 == cameraIndex)
                                    {
                                        selectedCameraIndex = index2;
                                    }
                                }
                                ListItem item = new ListItem(index2.ToString(), "摄像头" + index2.ToString());
                                cameraItems.Add(item);
                            }
                            // Fills the combo with entries labelled by camera number and
                            // preselects the chosen index by its id.
                            AppUtils.BindComboBox(cbxCameraIndex, cameraItems, selectedCameraIndex.ToString());
                        }
                    }

                    // A student sees only their own seat as a user.
                    if (AppEnv.IsStudent())
                    {
                        lvUser.Items.Add(makeUserListViewItem(AppEnv.SEAT_NUM));
                    }
                    else
                    {
                        // A teacher sees every S or M subfolder of the root, sorted by name; the
                        // folder is created first so GetDirectories does not throw.
                        if (!Directory.Exists(studentFileDir))
                        {
                            Directory.CreateDirectory(studentFileDir);
                        }
                        bool hasMUser = false;
                        string[] dirs = Directory.GetDirectories(studentFileDir);
                        if (dirs != null && dirs.Length>0)
                        {
                            List<string> dirNames = new List<string>();
                            for (int i = 0; i < dirs.Length; i++)
                            {
                                string path = Path.GetFileName(dirs[i]);
                                dirNames.Add(path);
                            }
                            dirNames.Sort();
                            foreach (string dir in dirNames)
                            {
                                if (dir.StartsWith("S") || dir.StartsWith("M"))
                                {
                                    lvUser.Items.Add(makeUserListViewItem(dir));
                                    if (dir.Equals("M001")) {
                                        hasMUser = true;
                                    }
                                }
                            }
                        }
                        // M001 is added even without a folder; its folder is created when it is
                        // first selected.
                        if (!hasMUser) {
                            lvUser.Items.Add(makeUserListViewItem("M001"));
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        public override void DisposeModule()
        {
        }

        private void cbxCameraIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset first so an empty selection leaves -1 instead of the previous camera.
                selectedCameraIndex = -1;
                if (cbxCameraIndex.SelectedItem != null)
                {
                    ListItem item = (ListItem)cbxCameraIndex.SelectedItem;
                    selectedCameraIndex = Convert.ToInt32(item.Id);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Loads the file list for the newly selected user and sets which upload buttons are
        /// visible; the event also fires on deselection, which clears the list.
        /// </summary>
        private void lvUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While a listing is pending, selection changes are ignored and the view keeps the
            // earlier request's result.
            if (loading) {
                return;
            }
            try
            {
                // Paging state is cleared before loading so a failed or empty load shows no stale
                // page numbers.
                selectedUser = "";
                files = null;
                pageNo = 0;
                pageCnt = 0;
                if (lvUser.SelectedItems.Count > 0)
                {
                    ListViewItem lvItemU = lvUser.SelectedItems[0];
                    selectedUser = lvItemU.Text;
                }
                if (!string.IsNullOrWhiteSpace(selectedUser))
                {
                    loading = true;
                    // The student listing comes from the server as CRLF-separated names; each is
                    // turned into the local path where the file would live, whether or not it
                    // exists locally yet.
                    if (AppEnv.IsStudent()) {
                        string relPath1 = "/hw/StudentFile/" + selectedUser;
                        AppHttp.ListFile(this, "列出文件", relPath1, (string data) => {
                            loading = false;
                            if (!string.IsNullOrWhiteSpace(data)) {
                                files = data.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                if (files != null && files.Length > 0) {
                                    for (int i = 0; i < files.Length; i++) {
                                        files[i] = studentFileDir +Path.DirectorySeparatorChar+ selectedUser + Path.DirectorySeparatorChar + files[i];
                                    }
                                }
                            }
                            loadFileList();
                        }, (string msg) => {
                            // On error only the flag is cleared, so later selections are handled
                            // again.
                            loading = false;
                        });
                    }
                    else {
                        // Teacher files come straight from the local user folder, created on
                        // demand so GetFiles does not throw.
                        string userDir = studentFileDir + Path.DirectorySeparatorChar + selectedUser;
                        if (!Directory.Exists(userDir)) {
                            Directory.CreateDirectory(userDir);
                        }
                        files = Directory.GetFiles(userDir);
                        loading = false;
                        loadFileList();
                    }
                }
                else {
                    loadFileList();
                }

                // The file selection is reset by the reload, so delete and copy are hidden until a
                // file is picked again.
                btnDelete.Visible = false;
                btnCopyToTrain.Visible = false;

                // Upload controls appear only when the selected user is the user's own seat; photo
                // and video also need a camera string.
                if (!string.IsNullOrWhiteSpace(selectedUser) && selectedUser.Equals(AppEnv.SEAT_NUM))
                {
                    btnUpload.Visible = true;
                    if (!string.IsNullOrWhiteSpace(cameraIndexStr))
                    {
                        btnPhoto.Visible = true;
                        btnVideo.Visible = true;
                        if (needSelectCamera)
                        {
                            cbxCameraIndex.Visible = true;
                        }
                        else
                        {
                            cbxCameraIndex.Visible = false;
                        }
                    }
                    else {
                        btnPhoto.Visible = false;
                        btnVideo.Visible = false;
                        cbxCameraIndex.Visible = false;
                    }
                }
                else {
                    btnUpload.Visible = false;
                    btnPhoto.Visible = false;
                    btnVideo.Visible = false;
                    cbxCameraIndex.Visible = false;
                }
            }
            catch (Exception ex)
            {
                loading = false;
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void lvFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Delete and copy are offered only outside student mode and only with a file
                // selected.
                if (!AppEnv.IsStudent() && lvFile.SelectedItems.Count > 0)
                {
                    btnDelete.Visible = true;
                    btnCopyToTrain.Visible = true;
                }
                else {
                    btnDelete.Visible = false;
                    btnCopyToTrain.Visible = false;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void lvFile_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Ignored during a pending listing, when the item tags and typed lists may be
                // about to be rebuilt.
                if (loading) {
                    return;
                }
                if (lvFile.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvFile.SelectedItems[0];
                    // ContentIndex points into the typed list for this item; images and videos
                    // open in a viewer over the whole typed list of the page, starting at that
                    // index.
                    TrainLessonContent lessonContent = (TrainLessonContent)lvItem.Tag;
                    if (lessonContent.ContentType == TrainLessonContentType.FileImage)
                    {
                        FormUtils.ShowImage(mainParent, fileImageItems, lessonContent.ContentIndex, true, null);
                    }
                    else if (lessonContent.ContentType == TrainLessonContentType.FileVideo)
                    {
                        FormUtils.ShowVideo(mainParent, fileVideoItems, lessonContent.ContentIndex, true, null);
                    }
                    else if (lessonContent.ContentType == TrainLessonContentType.FileDoc)
                    {
                        ContentItem item = fileDocItems[lessonContent.ContentIndex];
                        if (item != null && !string.IsNullOrWhiteSpace(item.FileName))
                        {
                            // Documents open with the shell's default program for their extension.
                            Process.Start(item.FileName);
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Teachers may upload only into M users and students only into S users.
                if (!string.IsNullOrWhiteSpace(selectedUser))
                {
                    if (!AppEnv.IsStudent())
                    {
                        if (!selectedUser.StartsWith("M"))
                        {
                            MessageBox.Show("老师只能传到老师用户下", "提示");
                            return;
                        }
                    }
                    else
                    {
                        if (!selectedUser.StartsWith("S"))
                        {
                            MessageBox.Show("学生只能传到学生用户下", "提示");
                            return;
                        }
                    }
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Filter = "图片文件(*.jpg,*.png,*.jpeg,*.bmp)|*.jpg;*.png;*.jpeg;*.bmp|视频文件(*.mp4)|*.mp4";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string srcFileName = dlg.FileName;
                        string extName = Path.GetExtension(srcFileName);
                        // The chosen file is copied to a temporary name first; uploadFileEnd later
                        // moves it into the user folder and deletes the temporary copy.
                        string localFileName = Utils.GetSaveFileName("hw", extName, "temp", "");
                        // File.Copy without overwrite throws if the target exists, so a leftover
                        // temporary file is removed first.
                        if (File.Exists(localFileName)) {
                            File.Delete(localFileName);
                        }
                        File.Copy(srcFileName, localFileName);
                        uploadFile(localFileName);
                    }
                }
                else
                {
                    MessageBox.Show("请先选择用户", "提示");
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvUser.SelectedItems.Count > 0)
                {
                    ListViewItem item = lvUser.SelectedItems[0];
                    // The tag is used, not the text; for S users it also carries the camera
                    // string, for example "S05_0_2".
                    string user = item.Tag.ToString();
                    showChat(user, "photo", selectedCameraIndex);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvUser.SelectedItems.Count > 0)
                {
                    ListViewItem item = lvUser.SelectedItems[0];
                    string user = item.Tag.ToString();
                    showChat(user, "video", selectedCameraIndex);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Deletes the selected file from disk and the list, then keeps the per-type indices
        /// consistent with the shortened typed list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppEnv.IsStudent() && !string.IsNullOrWhiteSpace(selectedUser)  && lvFile.SelectedItems.Count > 0)
                {
                    if (MessageBox.Show("确认删除选中文件吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        ListViewItem lvItem = lvFile.SelectedItems[0];
                        TrainLessonContent lessonContent = (TrainLessonContent)lvItem.Tag;
                        // DataEntity holds the file's full local path set in makeFileListViewItem.
                        string fullName = lessonContent.DataEntity.ToString();
                        if (File.Exists(fullName))
                        {
                            File.Delete(fullName);
                        }
                        lvFile.Items.Remove(lvItem);
                        // The icon key decides the typed list, matching how makeFileListViewItem
                        // chose the type.
                        if (lvItem.ImageKey.Equals("img.png"))
                        {
                            fileImageItems.RemoveAt(lessonContent.ContentIndex);
                        }
                        else if (lvItem.ImageKey.Equals("video.png"))
                        {
                            fileVideoItems.RemoveAt(lessonContent.ContentIndex);
                        }
                        else
                        {
                            fileDocItems.RemoveAt(lessonContent.ContentIndex);
                        }
                        // Later items of the same type shift down one: with images at 0, 1 and 2,
                        // deleting 1 turns the item at 2 into 1, so double-click still finds the
                        // right entry.
                        foreach (ListViewItem otherItem in lvFile.Items)
                        {
                            TrainLessonContent otherContent = (TrainLessonContent)otherItem.Tag;
                            if (otherContent.ContentType == lessonContent.ContentType && otherContent.ContentIndex > lessonContent.ContentIndex)
                            {
                                otherContent.ContentIndex--;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Copies the selected file, under its displayed name, into the chosen LessonFile
        /// subfolder, replacing a file of the same name.
        /// </summary>
        private void btnCopyToTrain_Click(object sender, EventArgs e)
        {
            try
            {
                if (!AppEnv.IsStudent() && !string.IsNullOrWhiteSpace(selectedUser) && lvFile.SelectedItems.Count > 0)
                {
                    FormCopyToTrain dlg = new FormCopyToTrain();
                    if (AppUtils.ShowDialog((FormBase)ParentForm, dlg) == DialogResult.OK)
                    {
                        string lessonFileDir = Utils.GetAppCustomPath("hw", "LessonFile");
                        string selTrainPath = lessonFileDir + Path.DirectorySeparatorChar + dlg.selectedPathName;
                        if (!string.IsNullOrWhiteSpace(selTrainPath))
                        {
                            ListViewItem lvItem = lvFile.SelectedItems[0];
                            string fullName = ((TrainLessonContent)lvItem.Tag).DataEntity.ToString();
                            string fileName = lvItem.Text;
                            string destFile = selTrainPath + Path.DirectorySeparatorChar+fileName;
                            // File.Copy does not overwrite, so an existing copy is deleted first;
                            // otherwise the folder is created if missing.
                            if (File.Exists(destFile))
                            {
                                File.Delete(destFile);
                            }
                            else if (!Directory.Exists(selTrainPath))
                            {
                                Directory.CreateDirectory(selTrainPath);
                            }
                            File.Copy(fullName, destFile);
                            MessageBox.Show("复制完成", "提示");
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Steps back one page, clamped at 1; on page 1 the target is still 1, so nothing is
        /// redrawn.
        /// </summary>
        private void btnPagePrev_Click(object sender, EventArgs e)
        {
            try
            {
                int pn = pageNo;
                pn--;
                if (pn <= 0) pn = 1;
                if (pageNo != pn)
                {
                    pageNo = pn;
                    // BeginInvoke runs the redraw after this click handler returns.
                    this.BeginInvoke(new ShowPageDelegate(showFilePage));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Steps forward one page, clamped at pageCnt; with 3 pages, clicking on page 3 changes
        /// nothing.
        /// </summary>
        private void btnPageNext_Click(object sender, EventArgs e)
        {
            try
            {
                int pn = pageNo;
                pn++;
                if (pn > pageCnt) pn = pageCnt;
                if (pageNo != pn)
                {
                    pageNo = pn;
                    this.BeginInvoke(new ShowPageDelegate(showFilePage));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Builds a user item with image 0 of imageListUser; S users get "_" plus the camera string
        /// in the tag, so "S05" with "0_2" gets tag "S05_0_2", which photo and video pass on to
        /// showChat.
        /// </summary>
        private ListViewItem makeUserListViewItem(string user) {
            string userTag = user;
            if (user.StartsWith("S"))
            {
                userTag += "_" + cameraIndexStr;
            }
            ListViewItem lvItem = new ListViewItem(user, 0) { Tag = userTag };
            return lvItem;
        }

        /// <summary>
        /// Builds a file item and registers it in the typed list chosen by its icon name; its
        /// ContentIndex is the list count before adding, so index and position match, and each call
        /// appends to that list.
        /// </summary>
        private ListViewItem makeFileListViewItem(string fileName) {
            string shortName = Path.GetFileName(fileName);

            string iconName = AppUtils.GetFileIconName(fileName);
            ListViewItem lvItem = new ListViewItem(shortName, iconName);

            TrainLessonContent lessonContent = new TrainLessonContent();
            lessonContent.DataEntity = fileName;

            lvItem.Tag = lessonContent;
            ContentItem contentItem = new ContentItem();      
            contentItem.Title = selectedUser + Path.DirectorySeparatorChar + shortName;
            contentItem.FileName = fileName;
            if (iconName.Equals("img.png"))
            {
                lessonContent.ContentType = TrainLessonContentType.FileImage;
                lessonContent.ContentIndex = fileImageItems.Count;
                fileImageItems.Add(contentItem);
                return lvItem;
            }
            else if (iconName.Equals("video.png"))
            {
                lessonContent.ContentType = TrainLessonContentType.FileVideo;
                lessonContent.ContentIndex = fileVideoItems.Count;
                fileVideoItems.Add(contentItem);
                return lvItem;
            }
            else
            {
                lessonContent.ContentType = TrainLessonContentType.FileDoc;
                lessonContent.ContentIndex = fileDocItems.Count;
                fileDocItems.Add(contentItem);
                return lvItem;
            }
        }

        /// <summary>
        /// Sets paging for the current `files` and queues the first page; 45 files with page size
        /// 20 give Math.Ceiling(2.25) = 3 pages starting at page 1.
        /// </summary>
        private void loadFileList() {
            pageNo = 0;
            pageCnt = 0;
            if (files!=null && files.Length > 0)
            {
                pageCnt = (int)Math.Ceiling(files.Length / (double)pageSize);
                pageNo = 1;
            }
            // Control.BeginInvoke queues the redraw on the control's UI thread, whichever thread
            // ran the listing callback.
            this.BeginInvoke(new ShowPageDelegate(showFilePage));
        }

        private delegate void ShowPageDelegate();
        /// <summary>
        /// Rebuilds the file list for pageNo: clears items, thumbnails and typed lists, adds the
        /// page slice, then sets thumbnails for images.
        /// </summary>
        private void showFilePage() {
            try
            {
                ListViewItem lvItem;
                bool needGC = false;

                if (lvFile.Items.Count > 0)
                {
                    lvFile.Items.Clear();
                    needGC = true;
                }
                // The first three images are doc, img and video from the designer; everything
                // after them is a thumbnail of the previous page and is dropped.
                if (imageListFile.Images.Count > 3) {
                    while (imageListFile.Images.Count > 3) {
                        imageListFile.Images.RemoveAt(imageListFile.Images.Count - 1);
                    }
                    needGC = true;
                }
                // The typed lists are emptied so makeFileListViewItem restarts indices at 0 for
                // this page.
                if (fileImageItems.Count > 0) {
                    fileImageItems.Clear();
                }
                if (fileVideoItems.Count > 0) {
                    fileVideoItems.Clear();
                }
                if (fileDocItems.Count > 0)
                {
                    fileDocItems.Clear();
                }
                if (needGC) {
                    Utils.CollectGC();
                }

                int cnt = 0;
                if (files != null && files.Length > 0)
                {
                    cnt = files.Length;
                    // Slice is from (pageNo-1)*pageSize up to pageNo*pageSize, capped at the
                    // count: page 3 of 45 files covers indexes 40 to 44, five items.
                    int s = (pageNo - 1) * pageSize;
                    int e = pageNo * pageSize;
                    if (e > cnt) e = cnt;
                    List<ListViewItem> lvItems = new List<ListViewItem>();
                    for (int i = s; i < e; i++)
                    {
                        string fullName = files[i];
                        lvItem = makeFileListViewItem(fullName);
                        lvItems.Add(lvItem);
                    }
                    // Items are added before thumbnails are set so each item is already in the
                    // list view when its image is assigned.
                    lvFile.Items.AddRange(lvItems.ToArray());
                    for (int i = 0; i < lvItems.Count; i++)
                    {
                        lvItem = lvItems[i];
                        if (lvItem.ImageKey == "img.png")
                        {
                            string relName = selectedUser + Path.DirectorySeparatorChar + lvItem.Text;
                            string fullName = studentFileDir + Path.DirectorySeparatorChar + relName;

                            // Local images get a thumbnail at once; a student's missing image is
                            // downloaded and given its thumbnail in the callback.
                            if (File.Exists(fullName))
                            {
                                Utils.SetListViewItemImage(imageListFile, lvItem, "hw", fullName, isLocal: true, needCutImage: true,needCutCenterX:true);
                            }
                            else {
                                if (AppEnv.IsStudent()) {
                                    // lvItem is reused by the loop, so the callback captures this
                                    // copy to update the item it was started for.
                                    ListViewItem downloadItem = lvItem;
                                    string url = "/hw/StudentFile/" + selectedUser + "/" + lvItem.Text;
                                    string shootTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                    AppHttp.Download(this, "下载文件", url, shootTime, (string data) => {
                                        Utils.SetListViewItemImage(imageListFile, downloadItem, "hw", fullName, isLocal: true, needCutImage: true, needCutCenterX: true);
                                    }, (string msg) => {
                                    });
                                }
                            }
                        }
                    }
                }
                // Shows page number, page total, file total and page size; with no files it reads
                // page 0 of 0.
                lblPageTips.Text = "第" + pageNo.ToString() + "页/共" + pageCnt.ToString() + "页，共" + cnt.ToString() + "个，每页" + pageSize.ToString() + "个";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Appends one new file to the page being shown and gives images a thumbnail; `files` and
        /// the page count stay as they were until the user is reselected.
        /// </summary>
        private void FormChat_OnUploadComplete(string user, string srcFileName, string destFileName) {
            try
            {
                ListViewItem lvItem = makeFileListViewItem(destFileName);
                lvFile.Items.Add(lvItem);
                if (lvItem.ImageKey == "img.png")
                {
                    if (File.Exists(destFileName))
                    {
                        Utils.SetListViewItemImage(imageListFile, lvItem, "hw", destFileName, isLocal: true, needCutImage: true,needCutCenterX:true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Opens the capture dialog for a photo or video and adds the result to the list when the
        /// dialog returns OK.
        /// </summary>
        private void showChat(string user, string action,int cameraIndex) {
            string destUser = user;
            if (user.StartsWith("S"))
            {
                OmcsParams ps = omcsHelper.GetClientParams();
                // For S users the client camera is switched when it differs, and the thread waits
                // one second before the dialog opens.
                if (ps.CameraIndex != cameraIndex)
                {
                    ps.CameraIndex = cameraIndex;
                    omcsHelper.Reset(ps);
                    System.Threading.Thread.Sleep(1000);
                }
            }
            else if (user.StartsWith("M"))
            {
                // For M users a camera other than the first combo entry is sent as "@" plus the
                // index, for example "M001@2".
                if (cbxCameraIndex.SelectedIndex > 0) {
                    destUser = user +"@"+cameraIndex.ToString();
                }
            }
            FormChat dlg = new FormChat();
            dlg.fileDirPrefix = "StudentFile";
            dlg.fileUrlPrefix = "/hw/StudentFile";
            dlg.destUser = destUser;
            dlg.chatAction = action;
            dlg.autoAction = false;
            dlg.recordDuration = 0;
            // No callback is set; the result is read from the dialog's fields after it closes.
            dlg.onUploadComplete = null;
            if (AppUtils.ShowDialog((FormBase)this.ParentForm, dlg) == DialogResult.OK)
            {
                string srcFileName = dlg.srcFileName;
                string destFileName = dlg.destFileName;
                if (!string.IsNullOrWhiteSpace(destUser) && !string.IsNullOrWhiteSpace(srcFileName) && !string.IsNullOrWhiteSpace(destFileName))
                {
                    FormChat_OnUploadComplete(destUser, srcFileName, destFileName);
                }
            }
        }

        /// <summary>
        /// Stores an uploaded temporary file under the selected user's folder; students first
        /// upload it over HTTP and copy it locally only on success, teachers copy it directly.
        /// </summary>
        private void uploadFile(string srcFileName) {
            if (!string.IsNullOrWhiteSpace(selectedUser) && !string.IsNullOrWhiteSpace(srcFileName))
            {
                string fileName = Path.GetFileName(srcFileName);
                string localFileName = studentFileDir + Path.DirectorySeparatorChar + selectedUser + Path.DirectorySeparatorChar + fileName;
                if (AppEnv.IsStudent())
                {
                    string contentType = Utils.GetMimeType(Path.GetExtension(srcFileName).ToLower());
                    string url = "/hw/StudentFile/" + selectedUser + "/" + fileName;
                    // With no MIME type for the extension, nothing is uploaded and the temporary
                    // file stays.
                    if (!string.IsNullOrWhiteSpace(srcFileName) && !string.IsNullOrWhiteSpace(contentType))
                    {
                        AppHttp.Upload(this, "上传文件", url, srcFileName, contentType, null, (string data) => {
                            uploadFileEnd(srcFileName, localFileName);
                        }, (string msg) => {
                            MessageBox.Show("上传失败：" + msg, "提醒");
                        });
                    }
                }
                else {
                    uploadFileEnd(srcFileName, localFileName);
                }
            }
        }

        /// <summary>
        /// Creates the destination folder if needed, moves the file there by copy and delete, and
        /// adds it to the list.
        /// </summary>
        private void uploadFileEnd(string srcFileName, string destFileName) {

            string destDir = Path.GetDirectoryName(destFileName);
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            // File.Copy does not overwrite, so this throws when the user folder already holds a
            // file of the same name.
            File.Copy(srcFileName, destFileName);
            File.Delete(srcFileName);

            FormChat_OnUploadComplete(selectedUser, srcFileName, destFileName);
        }
    }
}
