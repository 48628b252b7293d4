/*
 * Drives a three-level drill-down for marking homework: training classes fill the top-left list,
 * choosing one loads its lessons below it, and choosing a lesson loads the homework entries into
 * the large right-hand list with thumbnails. Each list item keeps the server's JObject in its Tag,
 * and every later handler reads its ids and state from that Tag rather than asking the server
 * again. The three toolbar buttons act on the selected homework entry and are enabled only while
 * its stateId is "2". Commenting and submitting post to the same set.action endpoint and then
 * patch the cached JObject and item text locally, while uploading replaces the entry's corrected
 * image.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using briveria.train;
using RaltaFen;
using PrileTro;
using RaltaFen.Net.Http;
using System.Collections.Specialized;

namespace briveria.train
{
    public partial class UCTrainClassWorkCorrect : UCBase
    {
        public UCTrainClassWorkCorrect()
        {
            // Only builds the controls; nothing is fetched until InitModule runs.
            InitializeComponent();
        }

        /// <summary>
        /// Entry point that loads the first level of the drill-down, the classes visible to the
        /// current teacher.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                // No homework is selected yet, so all actions start disabled;
                // lvWork_SelectedIndexChanged is what turns them on later.
                this.toolStripBtnComment.Enabled = false;
                this.toolStripBtnUpload.Enabled = false;
                this.toolStripBtnSubmit.Enabled = false;

                String URL = "/hw/trainClassService/findWithNameByLookTeacherId.action";
                NameValueCollection nvc = new NameValueCollection();

                // The teacher id is taken from userInfo and sent with every request in this
                // control, so each list is filtered server-side to this teacher.
                nvc.Add("teacherId", this.userInfo.Id.ToString());

                // The first delegate parses the response text as a JSON array, and the second
                // shows the failure message; the try/catch around the call only covers exceptions
                // raised while the request is being set up here.
                AppHttp.Post(this.ParentForm, "加载培训班", URL, nvc,
                    delegate(String data)
                    {
                        JArray jar = JArray.Parse(data);

                        if (jar.Count > 0)
                        {
                            foreach (JObject job in jar)
                            {
                                // Each class shows its "name", and the whole object is stored in
                                // Tag because the lesson query later needs its "id".
                                ListViewItem item = new ListViewItem(job["name"].ToString());
                                item.Tag = job;
                                this.lvTrainClass.Items.Add(item);
                            }
                        }
                    },
                    delegate(String msg)
                    {
                        MessageBox.Show(msg, "提醒");
                    }
                );
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        /// <summary>
        /// Loads the lessons of the selected class and clears both lower levels so no lesson or
        /// homework from the previously chosen class stays visible.
        /// </summary>
        private void lvTrainClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndexChanged also fires when the selection is cleared, so an empty
                // selection does nothing and leaves the lists as they were.
                if (this.lvTrainClass.SelectedItems.Count > 0)
                {
                    JObject job = (JObject)this.lvTrainClass.SelectedItems[0].Tag;

                    if (job != null)
                    {
                        this.lvTrainLesson.Items.Clear();
                        this.lvWork.Items.Clear();

                        String classId = job["id"].ToString();

                        String URL = "/hw/trainClassLessonService/findWithStateNameByTeacherId.action";
                        NameValueCollection nvc = new NameValueCollection();

                        // Lessons are filtered both by class and by teacher.
                        nvc.Add("classId", classId);
                        nvc.Add("teacherId", this.userInfo.Id.ToString());

                        AppHttp.Post(this.ParentForm, "加载课次", URL, nvc,
                            delegate(String data)
                            {
                                JArray jar = JArray.Parse(data);


                                if (jar.Count > 0)
                                {
                                    foreach (JObject job2 in jar)
                                    {
                                        String lessonOrder = job2["lessonOrder"].ToString();
                                        // A lesson with workCount greater than zero, for example
                                        // 3, is drawn in red so lessons that have homework stand
                                        // out; 0 keeps the default colour.
                                        int workCount = Convert.ToInt32(job2["workCount"]);

                                        ListViewItem item = new ListViewItem(lessonOrder);
                                        if (workCount > 0)
                                        {
                                            item.ForeColor = System.Drawing.Color.Red;
                                        }
                                        // The lesson object carries its own "classId", which
                                        // lvTrainLesson_SelectedIndexChanged uses instead of
                                        // reading the class list again.
                                        item.Tag = job2;
                                        this.lvTrainLesson.Items.Add(item);
                                    }
                                }
                            },
                            delegate(String msg)
                            {
                                MessageBox.Show(msg, "提醒");
                            }
                        );
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        /// <summary>
        /// Replaces the homework list with the homework of the selected lesson and disables the
        /// actions, since the previously selected entry is about to disappear.
        /// </summary>
        private void lvTrainLesson_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.toolStripBtnComment.Enabled = false;
                this.toolStripBtnUpload.Enabled = false;
                this.toolStripBtnSubmit.Enabled = false;

                if (this.lvTrainLesson.SelectedItems.Count > 0)
                {
                    JObject job = (JObject)this.lvTrainLesson.SelectedItems[0].Tag;

                    if (job != null)
                    {
                        this.lvWork.Items.Clear();

                        // Trims the image list back to its first entry, the "img.png" image loaded
                        // by the designer that addLvItem uses as each new item's placeholder icon,
                        // so thumbnails of the previous lesson are dropped before new ones are
                        // added.
                        while (this.imageListWork.Images.Count > 1)
                        {
                            this.imageListWork.Images.RemoveAt(this.imageListWork.Images.Count - 1);
                        }
                        Utils.CollectGC();

                        // Both ids come from the lesson object that
                        // lvTrainClass_SelectedIndexChanged stored in the Tag.
                        String classId = job["classId"].ToString();
                        String lessonId = job["id"].ToString();

                        String URL = "/hw/trainClassWorkService/findWithNameByTeacherId.action";
                        NameValueCollection nvc = new NameValueCollection();

                        nvc.Add("classId", classId);
                        nvc.Add("lessonId", lessonId);
                        nvc.Add("teacherId", this.userInfo.Id.ToString());

                        AppHttp.Post(this.ParentForm, "加载作业", URL, nvc,
                            delegate(String data)
                            {
                                JArray jar = JArray.Parse(data);

                                if (jar.Count > 0)
                                {
                                    foreach (JObject job2 in jar)
                                    {
                                        // Each homework object becomes one list item through
                                        // addLvItem, which also starts its thumbnail download.
                                        this.addLvItem(job2);
                                    }
                                }
                            },
                            delegate(String msg)
                            {
                                MessageBox.Show(msg, "提醒");
                            }
                        );
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        /// <summary>
        /// Builds the caption of a homework item from the cached object. Example: lessonOrder "2",
        /// stateId "3" and comments "good" give "课次2（已批注）", while the same entry with blank
        /// comments shows its stateName in the brackets instead. The four fields are read without
        /// checks, so a missing key throws from ToString.
        /// </summary>
        private String makeItemText(JObject item)
        {
            String lessonOrder = item["lessonOrder"].ToString();
            String stateId = item["stateId"].ToString();
            String stateName = item["stateName"].ToString();
            String comment = item["comments"].ToString();

            String text = "课次" + lessonOrder + "（";

            // The fixed label replaces the server's state name only when the state is "3" and a
            // comment exists; every other case shows stateName as sent.
            if (stateId.Equals("3") && !String.IsNullOrWhiteSpace(comment))
            {
                text += "已批注";
            }
            else
            {
                text += stateName;
            }

            text += "）";

            return text;
        }

        /// <summary>
        /// Adds one homework item with the placeholder icon, a tooltip holding the comment when
        /// there is one, and then fetches the real image for it.
        /// </summary>
        private void addLvItem(JObject item)
        {
            String text = makeItemText(item);

            // "img.png" is the key of the image kept at index 0, so the item has an icon before
            // its own image arrives.
            ListViewItem lvChild = new ListViewItem(text, "img.png");
            lvChild.Tag = item;

            String comment = item["comments"].ToString();
            if (!String.IsNullOrWhiteSpace(comment))
            {
                lvChild.ToolTipText = comment;
            }

            this.lvWork.Items.Add(lvChild);

            // The corrected image wins over the student's original; workContent is used only when
            // correctContent is blank. lvWork_DoubleClick picks its file with the same rule.
            String fileUrl = item["correctContent"].ToString();
            if (String.IsNullOrWhiteSpace(fileUrl))
            {
                fileUrl = item["workContent"].ToString();
            }
            String lastModified = item["lastModified"].ToString();
            // Nothing is downloaded unless both a file URL and lastModified are present, and
            // lastModified is passed to the download together with the URL.
            if (!String.IsNullOrWhiteSpace(fileUrl) && !String.IsNullOrWhiteSpace(lastModified))
            {
                AppHttp.Download(this.ParentForm, "加载图片", fileUrl, lastModified,
                    delegate(String fileName)
                    {
                        // The callback closes over lvChild, so the downloaded image is attached to
                        // the item it was requested for even though more items are added in the
                        // meantime.
                        Utils.SetListViewItemImage(this.imageListWork, lvChild, "hw", fileName, true, false);
                    },
                    delegate(String msg)
                    {
                        MessageBox.Show(msg, "提醒");
                    }
                );
            }
        }

        /// <summary>
        /// Lets the teacher edit the comment on the selected homework while it is in state "2"; the
        /// comment is saved on the server first and then copied into the cached object and caption.
        /// </summary>
        private void toolStripBtnComment_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lvWork.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = this.lvWork.SelectedItems[0];
                    JObject job = (JObject)lvItem.Tag;

                    if (job != null)
                    {
                        string stateId = job["stateId"].ToString();

                        // The buttons are already disabled for other states, and this check
                        // repeats that rule inside the handler itself.
                        if (!stateId.Equals("2"))
                        {
                            return;
                        }

                        String id = job["id"].ToString();
                        String comments = job["comments"].ToString();
                        String stateName = job["stateName"].ToString();

                        FormInput f = new FormInput();

                        // The dialog opens prefilled with the existing comment, so saving edits it
                        // rather than starting from an empty text.
                        f.inputText = comments;
                        f.inputTitle = "输入批注";

                        if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == DialogResult.OK)
                        {
                            comments = f.inputText;

                            String URL = "/hw/trainClassWorkService/set.action";

                            NameValueCollection nvc = new NameValueCollection();
                            nvc.Add("id", id);
                            nvc.Add("comments", comments);

                            // The current stateId and stateName are sent back unchanged, so this
                            // request changes only the comment.
                            nvc.Add("stateId", stateId);
                            nvc.Add("stateName", stateName);

                            AppHttp.Post(this.ParentForm, "批注", URL, nvc,
                                delegate(String data)
                                {
                                    JObject jobResult = JObject.Parse(data);

                                    // The cached object is updated only after the server accepts
                                    // the change, which keeps it in step with the stored record;
                                    // makeItemText then reads the new comment.
                                    job["comments"] = comments;

                                    String text = this.makeItemText(job);
                                    lvItem.Text = text;
                                },
                                delegate(String msg)
                                {
                                    MessageBox.Show(msg, "提醒");
                                }
                            );
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请先选择作业，再点批注。", "提醒");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        /// <summary>
        /// Uploads a marked-up image for the selected homework in state "2" and shows it in place
        /// of the current thumbnail.
        /// </summary>
        private void toolStripBtnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lvWork.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = this.lvWork.SelectedItems[0];
                    JObject job = (JObject)lvItem.Tag;

                    if (job != null)
                    {
                        string stateId = job["stateId"].ToString();

                        if (!stateId.Equals("2"))
                        {
                            return;
                        }

                        String id = job["id"].ToString();

                        // These values name the entity and field that the uploaded file is stored
                        // against, together with the record id.
                        String beanName = "TrainClassWork";
                        String entityField = "correctContent";

                        String fileName = "";

                        // The callback captures fileName as a variable, so it reads whatever
                        // UploadImage has returned by the time the callback runs.
                        fileName = AppHttp.UploadImage(this.ParentForm, "上传作业批改图片", beanName, entityField, id,
                            delegate(String data)
                            {
                                // The returned value is stored as correctContent, so a later
                                // double-click opens the corrected image instead of the original.
                                job[entityField] = data;
                                // lastModified is reset to the current time in "yyyy-MM-dd HH:mm"
                                // form, so it is no longer blank and the double-click check
                                // passes.
                                job["lastModified"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

                                String urlFile = Utils.LocalFileToUrlFile(fileName, data);

                                Utils.SetListViewItemImage(this.imageListWork, lvItem, "hw", urlFile, true, true);
                            }
                        );
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        /// <summary>
        /// After a Yes/No confirmation, marks the selected homework as finished by moving it from
        /// state "2" to state "3".
        /// </summary>
        private void toolStripBtnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lvWork.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = this.lvWork.SelectedItems[0];
                    JObject job = (JObject)lvItem.Tag;

                    if (job != null)
                    {
                        string stateId = job["stateId"].ToString();

                        if (!stateId.Equals("2"))
                        {
                            return;
                        }

                        if (MessageBox.Show("确认对选中作业完成批改吗？", "确认",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) 
                            == DialogResult.Yes)
                        {
                            // The new state is fixed here, and the cached comment is resent
                            // unchanged, so this request changes only the state.
                            stateId = "3";
                            String stateName = "已批改";

                            String id = job["id"].ToString();
                            String comments = job["comments"].ToString();

                            String URL = "/hw/trainClassWorkService/set.action";

                            NameValueCollection nvc = new NameValueCollection();
                            nvc.Add("id", id);
                            nvc.Add("comments", comments);

                            nvc.Add("stateId", stateId);
                            nvc.Add("stateName", stateName);

                            AppHttp.Post(this.ParentForm, "完成批改", URL, nvc,
                                delegate(String data)
                                {

                                    JObject jobResult = JObject.Parse(data);

                                    job["comments"] = comments;
                                    // The cached object takes the new state only after the server
                                    // accepts it, so makeItemText now shows the fixed label if a
                                    // comment exists.
                                    job["stateId"] = stateId;
                                    job["stateName"] = stateName;

                                    String text = this.makeItemText(job);
                                    lvItem.Text = text;

                                    // The entry has left state "2", so all three actions are
                                    // disabled at once, without waiting for the next selection
                                    // change.
                                    this.toolStripBtnComment.Enabled = false;
                                    this.toolStripBtnUpload.Enabled = false;
                                    this.toolStripBtnSubmit.Enabled = false;
                                },
                                delegate(String msg)
                                {
                                    MessageBox.Show(msg, "提醒");
                                }
                            );
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        /// <summary>
        /// Keeps the three actions in step with the selection: they are enabled only when one entry
        /// is selected and its stateId is "2", and disabled in every other case, including an empty
        /// selection.
        /// </summary>
        private void lvWork_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bool canDo = false;

                if (this.lvWork.SelectedItems.Count > 0)
                {
                    JObject job = (JObject)this.lvWork.SelectedItems[0].Tag;

                    if (job != null)
                    {
                        string stateId = job["stateId"].ToString();

                        if (stateId.Equals("2"))
                        {
                            canDo = true;
                        }
                    }
                }

                if (canDo)
                {
                    this.toolStripBtnComment.Enabled = true;
                    this.toolStripBtnUpload.Enabled = true;
                    this.toolStripBtnSubmit.Enabled = true;
                }
                else
                {
                    this.toolStripBtnComment.Enabled = false;
                    this.toolStripBtnUpload.Enabled = false;
                    this.toolStripBtnSubmit.Enabled = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

        /// <summary>
        /// Opens the selected homework's image in a viewer, choosing the corrected image over the
        /// original by the same rule addLvItem uses.
        /// </summary>
        private void lvWork_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.lvWork.SelectedItems.Count > 0)
                {
                    JObject job = (JObject)this.lvWork.SelectedItems[0].Tag;

                    if (job != null)
                    {
                        String fileUrl = job["correctContent"].ToString();
                        if (String.IsNullOrWhiteSpace(fileUrl))
                        {
                            fileUrl = job["workContent"].ToString();
                        }
                        String lastModified = job["lastModified"].ToString();
                        // As in addLvItem, a blank URL or blank lastModified means there is
                        // nothing to show, and the double-click is ignored.
                        if (!String.IsNullOrWhiteSpace(fileUrl) && !String.IsNullOrWhiteSpace(lastModified))
                        {
                            // The last argument is a null typed as UCTrainClassLearnBase; no
                            // learning view is handed to the viewer from here.
                            FormUtils.ShowImage((FormBase)this.ParentForm, "查看作业图片", fileUrl, lastModified, true, (UCTrainClassLearnBase)null);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提醒");
            }
        }

    }
}
