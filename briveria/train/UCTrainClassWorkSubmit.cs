/*
 * A student's screen for training-class homework: the left list shows the classes the current user
 * belongs to, and choosing one loads that class's homework entries into the right list with
 * thumbnails. The toolbar adds an entry for a chosen lesson, uploads an image to it, submits it
 * and deletes it. Every list item's Tag holds the JObject the server returned for it, and the
 * handlers read and update that object in place. A stateId of "1" is the only state in which
 * upload, submit and remove act. Submitting moves an entry to "2". InitModule fills the class
 * list, and the work handlers then depend on a class being selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrileTro;
using RaltaFen.Net.Http;
using System.Collections.Specialized;
using RaltaFen;

namespace briveria.train
{
    /// <summary>
    /// 培训班作业[提交]
    /// </summary>
    public class UCTrainClassWorkSubmit : UCBase
    {

        public UCTrainClassWorkSubmit()
        {
            // Creates the designer controls and hooks up every event handler; InitModule touches
            // the toolbar buttons, so it depends on this having run first.
            InitializeComponent();
        }

        /// <summary>
        /// Loads the classes for userInfo.Id into lvTrainClass. Each returned object becomes a tile
        /// whose text is its "name" and whose Tag is the whole object, because later handlers read
        /// "id", "name", "teacherId" and "teacherName" from it.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                // No class or homework entry is selected yet, so every action starts disabled;
                // lvTrainClass_SelectedIndexChanged and lvWork_SelectedIndexChanged turn them back
                // on.
                toolStripBtnAdd.Enabled = false;
                toolStripBtnUpload.Enabled = false;
                toolStripBtnSubmit.Enabled = false;
                toolStripBtnRemove.Enabled = false;

                string url = "/hw/trainClassService/findWithNameByStudentUserId.action";
                NameValueCollection pars = new NameValueCollection();
                pars.Add("userId", userInfo.Id.ToString());

                // AppHttp.Post takes a success callback that gets the response text and a failure
                // callback that gets a message to show.
                AppHttp.Post(this.ParentForm, "加载培训班", url, pars,
                    delegate(string data)
                    {
                        JArray jarray = (JArray)JArray.Parse(data);
                        // An empty array adds no tiles, so the left list stays empty and no action
                        // ever becomes enabled.
                        if (jarray.Count > 0)
                        {
                            foreach (JObject item in jarray)
                            {
                                ListViewItem lvChild = new ListViewItem(item["name"].ToString());
                                lvChild.Tag = item;

                                lvTrainClass.Items.Add(lvChild);
                                
                            }//end for
                        }
                    },
                    delegate(string msg)
                    {
                        MessageBox.Show(msg, "提醒");
                    }
                );
                
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 加载作业
        /// </summary>
        private void lvTrainClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change in the class list, including when the selection is
            // cleared.
            try
            {
                // Add is enabled even when nothing ends up selected, which is why
                // toolStripBtnAdd_Click checks the selection again and prompts.
                toolStripBtnAdd.Enabled = true;
                // The homework list is about to be rebuilt with nothing selected in it, so the
                // per-entry actions are turned off.
                toolStripBtnUpload.Enabled = false;
                toolStripBtnSubmit.Enabled = false;
                toolStripBtnRemove.Enabled = false;               

                if (lvTrainClass.SelectedItems.Count > 0)
                {
                    JObject jsonTrainClass = (JObject)lvTrainClass.SelectedItems[0].Tag;
                    if (jsonTrainClass != null)
                    {
                        lvWork.Items.Clear();
                        // Drops every thumbnail from the previous class but keeps index 0. That is
                        // the "img.png" placeholder set in the designer, and addLvItem uses it by
                        // key for each new entry until its own thumbnail arrives.
                        while (imageListWork.Images.Count > 1)
                        {
                            imageListWork.Images.RemoveAt(imageListWork.Images.Count - 1);
                        }
                        Utils.CollectGC();

                        // The "id" of the selected class scopes the homework query together with
                        // the user id.
                        string classId = jsonTrainClass["id"].ToString();

                        string url = "/hw/trainClassWorkService/findWithNameByUserId.action";
                        NameValueCollection pars = new NameValueCollection();
                        pars.Add("classId", classId);
                        pars.Add("userId", userInfo.Id.ToString());

                        AppHttp.Post(this.ParentForm, "加载作业", url, pars, 
                            delegate(string data)
                            {
                                JArray jarray = (JArray)JArray.Parse(data);
                                if (jarray.Count > 0)
                                {
                                    // 循环遍历 
                                    foreach (JObject item in jarray)
                                    {
                                        addLvItem(item);
                                    }//end for
                                }
                            }, 
                            delegate(string msg)
                            {
                                MessageBox.Show(msg, "提醒");
                            }
                            );
                        

                    }//end if
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }

        }

        /// <summary>
        /// Builds an entry's caption as "课次" + lessonOrder + "（" + status + "）". For example,
        /// lessonOrder 3 with stateId "3" and non-blank comments gives "课次3（已批注）", while stateId
        /// "2" with stateName "待批改" gives "课次2（待批改）". A stateId of "3" with blank comments falls
        /// back to stateName. All four keys must be present, because the JObject indexer returns
        /// null for a missing key and ToString would then throw.
        /// </summary>
        private string makeItemText(JObject item)
        {
            string lessonOrder = item["lessonOrder"].ToString();
            string stateId = item["stateId"].ToString();
            string stateName = item["stateName"].ToString();
            string cmts = item["comments"].ToString();

            string txt = "课次" + lessonOrder + "（";
            if (stateId.Equals("3") && !string.IsNullOrWhiteSpace(cmts))
            {
                txt += "已批注";
            }
            else
            {
                txt += stateName;
            }
            txt += "）";
            return txt;
        }

        /// <summary>
        /// 增加作业行
        /// </summary>
        private void addLvItem(JObject item)
        {
            // Builds one homework row from a server object and appends it to lvWork. The loader,
            // the add button and submit (through makeItemText) all share this caption logic.
            string txt = makeItemText(item);
            // The row starts with the placeholder image key. The real thumbnail replaces it later
            // through the download callback.
            ListViewItem lvChild = new ListViewItem(txt, "img.png");
            lvChild.Tag = item;

            string cmts = item["comments"].ToString();
            // A tooltip is set only when there are comments. lvWork has ShowItemToolTips on, so
            // hovering shows them.
            if (!string.IsNullOrWhiteSpace(cmts))
            {
                lvChild.ToolTipText = cmts;
            }

            // The row is added before the download starts, so the callback has a live item to
            // update.
            lvWork.Items.Add(lvChild);

            // 加载缩略图
            string fileName = item["correctContent"].ToString();
            // A corrected image takes priority over the student's own image, so once the entry has
            // been marked the thumbnail shows the marked version.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = item["workContent"].ToString();
            }

            string lastModifiedStr = item["lastModified"].ToString();
            // The download is skipped unless both a file name and a lastModified value exist, so a
            // freshly added entry with no image keeps the placeholder.
            if (!string.IsNullOrWhiteSpace(fileName) && !string.IsNullOrWhiteSpace(lastModifiedStr))
            {
                AppHttp.Download(ParentForm, "加载图片", fileName, lastModifiedStr, delegate(string _filePath)
                    {
                        Utils.SetListViewItemImage(imageListWork, lvChild, "hw", _filePath, true, false);
                    },
                    delegate(string msg)
                    {
                        MessageBox.Show(msg, "提醒");
                    }
                 );
                
            }
        }

        /// <summary>
        /// 新增作业
        /// </summary>
        private void toolStripBtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // This repeats the check because Add stays enabled after the class selection is
                // cleared.
                if (lvTrainClass.SelectedItems.Count > 0)
                {
                    JObject jsonTrainClass = (JObject)lvTrainClass.SelectedItems[0].Tag;
                    string classId = jsonTrainClass["id"].ToString();

                    FormSelectLesson fsl = new FormSelectLesson();
                    // The class id arrives as text; Convert.ToInt32 throws on a non-numeric value,
                    // and the catch below reports it.
                    fsl.classId = Convert.ToInt32(classId);
                    
                    // The entry is created only when the lesson dialog returns OK. The chosen
                    // lesson's id and order are then read from the dialog.
                    if (AppUtils.ShowDialog((FormBase)this.ParentForm, fsl) == DialogResult.OK)
                    {
                        string className = jsonTrainClass["name"].ToString();
                        string lessonId = fsl.lessonId.ToString();
                        string lessonOrder = fsl.lessonOrder.ToString();
                        string teacherId = jsonTrainClass["teacherId"].ToString();
                        string teacherName = jsonTrainClass["teacherName"].ToString();

                        string url = "/hw/trainClassWorkService/set.action";
                        NameValueCollection pars = new NameValueCollection();
                        // This set.action call sends id "0" together with the full class, user and
                        // teacher fields; submit uses the same endpoint with the entry's real id.
                        pars.Add("id", "0");
                        pars.Add("classId", classId);
                        pars.Add("className", className);

                        pars.Add("lessonId", lessonId);
                        pars.Add("lessonOrder", lessonOrder);

                        pars.Add("userId", userInfo.Id.ToString());
                        pars.Add("userName", userInfo.Name);

                        pars.Add("teacherId", teacherId);
                        pars.Add("teacherName", teacherName);

                        // A new entry starts in state "1", which is the state that upload, submit
                        // and remove require.
                        pars.Add("stateId", "1");
                        pars.Add("stateName", "写作中");

                        AppHttp.Post(this.ParentForm, "新增培训班", url, pars,
                            delegate(string data)
                            {
                                // The response is treated as the stored entry. It must carry the
                                // fields that makeItemText and addLvItem read, or building the row
                                // throws.
                                JObject json = (JObject)JObject.Parse(data);
                                addLvItem(json);
                            },
                            delegate(string msg)
                            {
                                MessageBox.Show(msg, "提醒");
                            }
                        );
                        
                    }//end if

                }
                else
                {
                    MessageBox.Show("请先选择培训班，再点新增。", "提醒");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }



        /// <summary>
        /// 上传图片
        /// </summary>
        private void toolStripBtnUpload_Click(object sender, EventArgs e)
        {
            // Uploads an image as the selected entry's workContent. The entity name, field and id
            // tell the uploader which record and column the image belongs to.
            try
            {
                if (lvWork.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvWork.SelectedItems[0];
                    JObject jsonWork = (JObject)lvItem.Tag;
                    if (jsonWork != null)
                    {
                        // This guards on state "1" even though the button is normally disabled
                        // otherwise, because the handler can still run with any entry selected.
                        if (!jsonWork["stateId"].ToString().Equals("1"))
                            return;

                        string id = jsonWork["id"].ToString();

                        string entityName = "TrainClassWork";
                        string entityField = "workContent";
                        string fileName = "";

                        // The callback refers to fileName through the closure, so it sees the
                        // value UploadImage returned and not the initial "".
                        fileName = AppHttp.UploadImage(this.ParentForm,"上传作业图片", entityName, entityField, id,
                            delegate(string data)
                            {
                                // The tag is updated locally so that submit's workContent check
                                // and the double-click viewer find the new image without
                                // reloading. lastModified is stored as "yyyy-MM-dd HH:mm".
                                jsonWork[entityField] = data;
                                jsonWork["lastModified"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm");

                                string url = Utils.LocalFileToUrlFile(fileName, data);
                                Utils.SetListViewItemImage(imageListWork, lvItem, "hw", url, true, true);
                            }
                        );

                    }//end if
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }

        }

        /// <summary>
        /// 提交作业
        /// </summary>
        private void toolStripBtnSubmit_Click(object sender, EventArgs e)
        {
            // Moves a state "1" entry to state "2" ("待批改") after confirmation. An entry with no
            // uploaded image is refused with a prompt before anything is sent.
            try
            {
                if (lvWork.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvWork.SelectedItems[0];
                    JObject jsonWork = (JObject)lvItem.Tag;
                    if (jsonWork != null)
                    {
                        string stateId = jsonWork["stateId"].ToString();
                        if (!stateId.Equals("1"))
                            return;

                        // workContent is set either by the server or by the upload callback; blank
                        // means no image has been attached yet.
                        if (string.IsNullOrWhiteSpace(jsonWork["workContent"].ToString()))
                        {
                            MessageBox.Show("请先上传图片，然后再提交作业。", "提示");
                            return;
                        }

                        if (MessageBox.Show("确认提交选中作业吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            stateId = "2";
                            string stateName = "待批改";

                            string id = jsonWork["id"].ToString();
                            // The existing comments are sent back unchanged along with the new
                            // state.
                            string cmts = jsonWork["comments"].ToString();

                            string url = "/hw/trainClassWorkService/set.action";
                            NameValueCollection pars = new NameValueCollection();
                            pars.Add("id", id);

                            pars.Add("comments", cmts);
                            pars.Add("stateId", stateId);
                            pars.Add("stateName", stateName);

                            AppHttp.Post(this.ParentForm, "提交作业", url, pars,
                                delegate(string data)
                                {
                                    JObject json = (JObject)JObject.Parse(data);

                                    // The captured tag is updated with the values just sent, so
                                    // makeItemText can relabel the row, for example to "课次3（待批改）",
                                    // without a reload.
                                    jsonWork["comments"] = cmts;
                                    jsonWork["stateId"] = stateId;
                                    jsonWork["stateName"] = stateName;

                                    string txt = makeItemText(jsonWork);
                                    lvItem.Text = txt;

                                    // The entry is no longer in state "1", so the per-entry
                                    // actions are turned off to match what
                                    // lvWork_SelectedIndexChanged would decide.
                                    toolStripBtnUpload.Enabled = false;
                                    toolStripBtnSubmit.Enabled = false;
                                    toolStripBtnRemove.Enabled = false;
                                },
                                delegate(string msg)
                                {
                                    MessageBox.Show(msg, "提醒");
                                }
                             );
                            
                        }

                    }//end if
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }          
        }

        /// <summary>
        /// 删除作业
        /// </summary>
        private void toolStripBtnRemove_Click(object sender, EventArgs e)
        {
            // Deletes a state "1" entry after confirmation, then removes its row only when the
            // server reports success.
            try
            {
                if (lvWork.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = lvWork.SelectedItems[0];
                    JObject jsonWork = (JObject)lvItem.Tag;
                    if (jsonWork != null)
                    {
                        if (!jsonWork["stateId"].ToString().Equals("1"))
                            return;

                        if (MessageBox.Show("确认删除选中作业吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            string id = jsonWork["id"].ToString();

                            string url = "/hw/trainClassWorkService/del.action";
                            NameValueCollection pars = new NameValueCollection();
                            pars.Add("id", id);

                            AppHttp.Post(this.ParentForm, "删除作业", url, pars,
                                delegate(string data)
                                {
                                    // The response is read as a count: anything above zero removes
                                    // the row, zero or less shows a failure, and a non-numeric
                                    // reply makes Convert.ToInt32 throw.
                                    if (Convert.ToInt32(data) > 0)
                                    {
                                        lvWork.Items.Remove(lvItem);
                                    }
                                    else
                                    {
                                        MessageBox.Show("删除失败", "提醒");
                                    }
                                },
                                delegate(string msg)
                                {
                                    MessageBox.Show(msg, "提醒");
                                }
                            );

                            
                        }

                    }//end if
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 更改按钮可用
        /// </summary>
        private void lvWork_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps upload, submit and remove in step with the selected entry: all three are on
            // only when exactly that entry has stateId "1", and off for no selection or any other
            // state. Add is left alone.
            try
            {
                bool enabled = false;
                if (lvWork.SelectedItems.Count > 0)
                {
                    JObject jsonWork = (JObject)lvWork.SelectedItems[0].Tag;
                    if (jsonWork != null && jsonWork["stateId"].ToString().Equals("1"))
                    {
                        enabled = true;
                    }
                }//end if

                if (enabled)
                {
                    toolStripBtnUpload.Enabled = true;
                    toolStripBtnSubmit.Enabled = true;
                    toolStripBtnRemove.Enabled = true;
                }
                else
                {
                    toolStripBtnUpload.Enabled = false;
                    toolStripBtnSubmit.Enabled = false;
                    toolStripBtnRemove.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 双击显示[批后作业]
        /// </summary>
        private void lvWork_DoubleClick(object sender, EventArgs e)
        {
            // Opens the selected entry's image in a viewer. It picks the file with the same rule
            // as the thumbnail, corrected image first, and does nothing if the file name or
            // lastModified is blank.
            try
            {
                if (lvWork.SelectedItems.Count > 0)
                {
                    JObject jsonWork = (JObject)lvWork.SelectedItems[0].Tag;
                    if (jsonWork != null)
                    {
                        string fileName = jsonWork["correctContent"].ToString();
                        if(string.IsNullOrWhiteSpace(fileName)){
                            fileName = jsonWork["workContent"].ToString();
                        }

                        string lastModifiedStr = jsonWork["lastModified"].ToString();

                        if (!string.IsNullOrWhiteSpace(fileName) && !string.IsNullOrWhiteSpace(lastModifiedStr))
                        {
                            FormUtils.ShowImage((FormBase)this.ParentForm, "查看作业图片", fileName, lastModifiedStr, true, (UCTrainClassLearnBase)null);
                        }

                    }//end if
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }

        }

        //[Start] ------------------  IDisposable  ------------------ 
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes imageListWork, since that list was created inside
            // this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTrainClassWorkSubmit));
            this.imageListWork = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvTrainClass = new System.Windows.Forms.ListView();
            this.lvWork = new System.Windows.Forms.ListView();
            this.skinToolStripWork = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSubmit = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnRemove = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.skinToolStripWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListWork
            // 
            this.imageListWork.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListWork.ImageStream")));
            this.imageListWork.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListWork.Images.SetKeyName(0, "img.png");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvTrainClass);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvWork);
            this.splitContainer1.Panel2.Controls.Add(this.skinToolStripWork);
            this.splitContainer1.Size = new System.Drawing.Size(1179, 602);
            this.splitContainer1.SplitterDistance = 233;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // lvTrainClass
            // 
            this.lvTrainClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTrainClass.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvTrainClass.HideSelection = false;
            this.lvTrainClass.Location = new System.Drawing.Point(0, 0);
            this.lvTrainClass.Margin = new System.Windows.Forms.Padding(4);
            this.lvTrainClass.Name = "lvTrainClass";
            this.lvTrainClass.Size = new System.Drawing.Size(233, 602);
            this.lvTrainClass.TabIndex = 0;
            this.lvTrainClass.TileSize = new System.Drawing.Size(296, 28);
            this.lvTrainClass.UseCompatibleStateImageBehavior = false;
            this.lvTrainClass.View = System.Windows.Forms.View.Tile;
            this.lvTrainClass.SelectedIndexChanged += new System.EventHandler(this.lvTrainClass_SelectedIndexChanged);
            // 
            // lvWork
            // 
            this.lvWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvWork.HideSelection = false;
            this.lvWork.LargeImageList = this.imageListWork;
            this.lvWork.Location = new System.Drawing.Point(0, 25);
            this.lvWork.Margin = new System.Windows.Forms.Padding(4);
            this.lvWork.MultiSelect = false;
            this.lvWork.Name = "lvWork";
            this.lvWork.ShowItemToolTips = true;
            this.lvWork.Size = new System.Drawing.Size(941, 577);
            this.lvWork.SmallImageList = this.imageListWork;
            this.lvWork.TabIndex = 0;
            this.lvWork.UseCompatibleStateImageBehavior = false;
            this.lvWork.SelectedIndexChanged += new System.EventHandler(this.lvWork_SelectedIndexChanged);
            this.lvWork.DoubleClick += new System.EventHandler(this.lvWork_DoubleClick);
            // 
            // skinToolStripWork
            // 
            this.skinToolStripWork.Arrow = System.Drawing.Color.Black;
            this.skinToolStripWork.Back = System.Drawing.Color.White;
            this.skinToolStripWork.BackRadius = 4;
            this.skinToolStripWork.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.skinToolStripWork.Base = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.skinToolStripWork.BaseFore = System.Drawing.Color.Black;
            this.skinToolStripWork.BaseForeAnamorphosis = false;
            this.skinToolStripWork.BaseForeAnamorphosisBorder = 4;
            this.skinToolStripWork.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.skinToolStripWork.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.skinToolStripWork.BaseHoverFore = System.Drawing.Color.White;
            this.skinToolStripWork.BaseItemAnamorphosis = true;
            this.skinToolStripWork.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.BaseItemBorderShow = true;
            this.skinToolStripWork.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("skinToolStripWork.BaseItemDown")));
            this.skinToolStripWork.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("skinToolStripWork.BaseItemMouse")));
            this.skinToolStripWork.BaseItemNorml = null;
            this.skinToolStripWork.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.BaseItemRadius = 4;
            this.skinToolStripWork.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStripWork.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.BindTabControl = null;
            this.skinToolStripWork.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.skinToolStripWork.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinToolStripWork.Fore = System.Drawing.Color.Black;
            this.skinToolStripWork.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.skinToolStripWork.HoverFore = System.Drawing.Color.White;
            this.skinToolStripWork.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.skinToolStripWork.ItemAnamorphosis = true;
            this.skinToolStripWork.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.ItemBorderShow = true;
            this.skinToolStripWork.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.skinToolStripWork.ItemRadius = 4;
            this.skinToolStripWork.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStripWork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAdd,
            this.toolStripBtnUpload,
            this.toolStripBtnSubmit,
            this.toolStripBtnRemove});
            this.skinToolStripWork.Location = new System.Drawing.Point(0, 0);
            this.skinToolStripWork.Name = "skinToolStripWork";
            this.skinToolStripWork.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinToolStripWork.Size = new System.Drawing.Size(941, 25);
            this.skinToolStripWork.SkinAllColor = true;
            this.skinToolStripWork.TabIndex = 3;
            this.skinToolStripWork.Text = "skinToolStrip1";
            this.skinToolStripWork.TitleAnamorphosis = true;
            this.skinToolStripWork.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.skinToolStripWork.TitleRadius = 4;
            this.skinToolStripWork.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // toolStripBtnAdd
            // 
            this.toolStripBtnAdd.Image = global::briveria.Properties.Resources.edit_add;
            this.toolStripBtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAdd.Name = "toolStripBtnAdd";
            this.toolStripBtnAdd.Size = new System.Drawing.Size(57, 22);
            this.toolStripBtnAdd.Text = "新增";
            this.toolStripBtnAdd.Click += new System.EventHandler(this.toolStripBtnAdd_Click);
            // 
            // toolStripBtnUpload
            // 
            this.toolStripBtnUpload.Image = global::briveria.Properties.Resources.image_add;
            this.toolStripBtnUpload.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnUpload.Name = "toolStripBtnUpload";
            this.toolStripBtnUpload.Size = new System.Drawing.Size(87, 22);
            this.toolStripBtnUpload.Text = "上传图片";
            this.toolStripBtnUpload.Click += new System.EventHandler(this.toolStripBtnUpload_Click);
            // 
            // toolStripBtnSubmit
            // 
            this.toolStripBtnSubmit.Image = global::briveria.Properties.Resources.ok;
            this.toolStripBtnSubmit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnSubmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSubmit.Name = "toolStripBtnSubmit";
            this.toolStripBtnSubmit.Size = new System.Drawing.Size(87, 22);
            this.toolStripBtnSubmit.Text = "提交作业";
            this.toolStripBtnSubmit.Click += new System.EventHandler(this.toolStripBtnSubmit_Click);
            // 
            // toolStripBtnRemove
            // 
            this.toolStripBtnRemove.Image = global::briveria.Properties.Resources.edit_remove;
            this.toolStripBtnRemove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnRemove.Name = "toolStripBtnRemove";
            this.toolStripBtnRemove.Size = new System.Drawing.Size(55, 22);
            this.toolStripBtnRemove.Text = "删除";
            this.toolStripBtnRemove.Click += new System.EventHandler(this.toolStripBtnRemove_Click);
            // 
            // UCTrainClassWorkSubmit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCTrainClassWorkSubmit";
            this.Size = new System.Drawing.Size(1179, 602);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.skinToolStripWork.ResumeLayout(false);
            this.skinToolStripWork.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container built by InitializeComponent; it owns imageListWork and is released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Index 0 is the "img.png" placeholder that lvTrainClass_SelectedIndexChanged keeps;
        /// downloaded thumbnails are added after it.
        /// </summary>
        private ImageList imageListWork;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Each tile's Tag is the class JObject loaded in InitModule.
        /// </summary>
        private ListView lvTrainClass;
        /// <summary>
        /// MultiSelect is off, so SelectedItems[0] is the only selection. Each row's Tag is the
        /// homework JObject that every toolbar handler reads and updates.
        /// </summary>
        private ListView lvWork;
        private CCWin.SkinControl.SkinToolStrip skinToolStripWork;
        /// <summary>
        /// Enabled by choosing a class, not by the state of a homework entry.
        /// </summary>
        private ToolStripButton toolStripBtnAdd;
        /// <summary>
        /// This button, submit and remove are enabled or disabled together, based on the selected
        /// entry's stateId.
        /// </summary>
        private ToolStripButton toolStripBtnUpload;
        private ToolStripButton toolStripBtnSubmit;
        private ToolStripButton toolStripBtnRemove;
        //[End] ------------------  IDisposable  ------------------ 
    }
}
