/*
 * A WinForms user control that lists training classes on the left and, for the selected class, the
 * comments on the right, serving either comments on the teacher or comments on students depending
 * on the module action. InitModule fills the class list from TrainDAO. Selecting a class clears
 * the comment list and posts a request whose JSON array becomes list items through addLvItem and
 * setLvItem, each item keeping its JObject in Tag. Add and double-click both open FormTrainComment
 * through showFormTrainComment, which shares the list field with the dialog and, on OK, updates
 * the edited item or appends a new one. Remove posts the comment id and drops the item only when
 * the reply is a positive count.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RaltaFen;
using RaltaFen.Net.Http;

using PrileTro;
using PrileTro.Entity;
using PrileTro.Dao;
using ESBasic;
using System.Collections.Generic;
using System.Collections.Specialized;
using CCWin.SkinControl;

namespace briveria.train
{
    public class UCTrainClassComment : UCBase
    {
        /// <summary>
        /// Passed into FormTrainComment and replaced by the dialog's list after OK; reset to null
        /// whenever a class is selected, so the next dialog for that class starts from null.
        /// </summary>
        private List<PrileTro.ListItem> list = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListComment;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvTrainClass;
        private System.Windows.Forms.GroupBox groupBoxTitle;
        private System.Windows.Forms.ListView lvComment;
        private CCWin.SkinControl.SkinToolStrip toolStripComment;
        private System.Windows.Forms.ToolStripButton toolStripBtnAdd;
        private System.Windows.Forms.ToolStripButton toolStripBtnRemove;

        #region 构造函数
        public UCTrainClassComment()
        {
            InitializeComponent();
        }
        #endregion

        #region InitModule()
        override public void InitModule()
        {
            try
            {
                // Both buttons start disabled and are enabled only by later selection changes in
                // the two lists.
                toolStripBtnAdd.Enabled = false;
                toolStripBtnRemove.Enabled = false;

                // Defaults to the teacher page; an action matching neither string keeps the
                // designer title and queries classes with false.
                bool isStudentPage = false;
                NameValueCollection classCondition = new NameValueCollection();
                if(this.moduleInfo.Action.Equals("train_comment_teacher"))
                {
                    groupBoxTitle.Text = "对老师的评价";
                    isStudentPage = false;
                }
                else if (this.moduleInfo.Action.Equals("train_comment_student"))
                {
                    groupBoxTitle.Text = "对学生们的评价";
                    isStudentPage = true;
                }

                //加载班级
                List<TrainClass> classList = TrainDAO.GetClassesByTeacherId(this.userInfo.Id, isStudentPage);
                // A null or empty result leaves the class list empty without raising an error.
                if (classList != null && classList.Count > 0)
                {
                    foreach (TrainClass item in classList)
                    {
                        ListViewItem lvItem = new ListViewItem(item.Name);
                        // The TrainClass kept in Tag is what the selection, add and double-click
                        // handlers read back.
                        lvItem.Tag = item;
                        this.lvTrainClass.Items.Add(lvItem);
                    }
                }
            }catch(Exception e)
            {
                // Any failure while loading, including one thrown by the DAO, is shown in a
                // message box instead of propagating.
                MessageBox.Show(e.Message, "提醒");
            }            
        }
        #endregion

        #region lvTrainClass_SelectedIndexChanged()
        private void lvTrainClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Add is enabled on every selection change, even one that leaves nothing selected,
                // while Remove is disabled because the comment list is about to be replaced.
                toolStripBtnAdd.Enabled = true;
                toolStripBtnRemove.Enabled = false;
                if (this.lvTrainClass.SelectedItems.Count>0)
                {
                    ListViewItem lvItem = this.lvTrainClass.SelectedItems[0];
                    TrainClass today = (TrainClass)lvItem.Tag;
                    if (today != null)
                    {
                        //清空评价结果            
                        this.lvComment.Items.Clear();
                        // After this, the next dialog opened receives null rather than the list
                        // held for the previously selected class.
                        list = null;
                        Utils.CollectGC();
                        // The URL stays empty for an unknown action, which skips the request
                        // below.
                        string url = "";
                        NameValueCollection condition = new NameValueCollection();
                        condition.Add("classId",today.Id.ToString());
                        if (this.moduleInfo.Action.Equals("train_comment_teacher"))
                        {
                            // The teacher page retitles with the class's teacher name and filters
                            // by the current user as student, while the student page filters by
                            // the current user as teacher and keeps the title set in InitModule.
                            groupBoxTitle.Text = "对【"+today.TeacherName+"】老师的评价";
                            url = "/hw/trainClassCommentService/findWithNameByStudentId.action";
                            condition.Add("studentId", userInfo.Id.ToString());
                        }
                        else if (this.moduleInfo.Action.Equals("train_comment_student"))
                        {
                            url = "/hw/trainClassCommentService/findWithNameByTeacherId.action";
                            condition.Add("teacherId",userInfo.Id.ToString());
                        }              
                        if (!String.IsNullOrWhiteSpace(url))
                        {
                            // The success callback parses the response body as a JSON array and
                            // appends one item per object, so an empty array leaves the list
                            // cleared; the failure callback only shows the message.
                            AppHttp.Post(this.ParentForm, "加载评价", url, condition, (data) =>
                            {
                                JArray jarr = JArray.Parse(data);
                                if (jarr.Count > 0)
                                {
                                    foreach (JObject jobj in jarr)
                                    {
                                        addLvItem(jobj);
                                    }
                                }
                            }, (msg) =>
                            {
                                MessageBox.Show(msg, "提醒");
                            });
                        }

                    }
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }

        }
        #endregion

        #region setLvItem
        /// <summary>
        /// Fills a comment item from its JObject: the image key, two-line text and tooltip are all
        /// derived from the score, comments, studentName and commentDate fields.
        /// </summary>
        private void setLvItem(ListViewItem lvItem, JObject item)
        {
            lvItem.Tag = item;
            string score = item["score"].ToString();
            // The key must match an imageListComment key, which are star0.png to star5.png; a
            // score of 3 gives "star3.png".
            string img = "star" + score + ".png";
            //显示文本
            string comments = item["comments"].ToString();
            string studentName = item["studentName"].ToString();
            string commentDate = item["commentDate"].ToString();
            string text = "";
            // The first line is the student's name on the student page and the comment date
            // otherwise.
            if (this.moduleInfo.Action.Equals("train_comment_student"))
            {
                text += studentName;
            }
            else
            {
                text += commentDate;
            }
            if (!String.IsNullOrWhiteSpace(comments))
            {
                text += "\r\n";
                // Long comments are cut for the tile: a 20-character comment shows its first 15
                // characters followed by "...", while the tooltip below keeps the full text.
                if (comments.Length > 15)
                {
                    text += (comments.Substring(0, 15) + "...");
                }
                else
                {
                    text += comments;
                }
            }

            // The tooltip always starts with the date and adds the untruncated comment on a second
            // line when one exists.
            string toolTipText = commentDate;
            if (!String.IsNullOrWhiteSpace(comments))
            {
                toolTipText += ("\r\n" + comments);
            }
            lvItem.Text = text;
            lvItem.ImageKey = img;
            lvItem.ToolTipText = toolTipText;
        }
        /// <summary>
        /// Used both by the load callback and after the dialog creates a new comment.
        /// </summary>
        private void addLvItem(JObject item)
        {
            ListViewItem lvItem = new ListViewItem();
            setLvItem(lvItem, item);          
            this.lvComment.Items.Add(lvItem);
        }
        #endregion

        #region toolStripBtnAdd_Click()
        /// <summary>
        /// Opens the dialog with no existing comment, so an OK result appends a new item.
        /// </summary>
        private void toolStripBtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lvTrainClass.SelectedItems.Count>0)
                {
                    ListViewItem lvItem = this.lvTrainClass.SelectedItems[0];
                    TrainClass trainClass = (TrainClass)lvItem.Tag;
                    showFormTrainComment(trainClass);              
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
        #endregion

        #region toolStripBtnRemove_Click()

        /// <summary>
        /// Deletes the selected comment after a Yes confirmation by posting its id; the reply body
        /// is converted to an integer count of deleted rows.
        /// </summary>
        private void toolStripBtnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.lvComment.SelectedItems.Count>0)
                {
                    ListViewItem lvItem = this.lvComment.SelectedItems[0];
                    JObject jobj = (JObject)lvItem.Tag;
                    if(jobj!=null)
                    {
                        if(MessageBox.Show("确认删除选中评价吗？","确认",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)== DialogResult.Yes)
                        {
                            string id = jobj["id"].ToString();
                            //删除远程
                            String postUrl = "/hw/trainClassCommentService/del.action";
                            NameValueCollection postVars = new NameValueCollection();
                            postVars.Add("id", id);
                            AppHttp.Post(this.ParentForm, "删除评价", postUrl, postVars
                                , (data) => {
                                    int count = Convert.ToInt32(data);
                                    if(count>0)
                                    {
                                        // Removes the item captured when the button was clicked,
                                        // not whatever is selected when the response arrives.
                                        this.lvComment.Items.Remove(lvItem);
                                    }
                                    else
                                    {
                                        // A zero count leaves the item in the list and reports the
                                        // failure.
                                        MessageBox.Show("删除失败","提醒");
                                    }
                                    
                                }, (msg) => {
                                    MessageBox.Show(msg, "提醒");
                                }
                            );
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }

        }
        #endregion

        #region lvComment_SelectedIndexChanged()
        private void lvComment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Remove is enabled only when a comment is selected and its Tag holds a JObject;
                // every other case disables it.
                bool fFindLvItem = false;
                if (this.lvComment.SelectedItems.Count > 0)
                {
                    ListViewItem lvItem = this.lvComment.SelectedItems[0];
                    JObject jobj = (JObject)lvItem.Tag;
                    if(jobj!=null)
                    {
                        fFindLvItem = true;
                    }
                }
                if(fFindLvItem)
                {
                    toolStripBtnRemove.Enabled = true;
                }
                else
                {
                    toolStripBtnRemove.Enabled = false;  
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
        #endregion

        #region lvComment_DoubleClick()
        /// <summary>
        /// Opens the selected comment for editing, which requires both a class and a comment to be
        /// selected and both Tags to be set.
        /// </summary>
        private void lvComment_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.lvTrainClass.SelectedItems.Count > 0 && this.lvComment.SelectedItems.Count>0)
                {
                    ListViewItem lvItem = this.lvTrainClass.SelectedItems[0];
                    TrainClass trainClass = (TrainClass)lvItem.Tag;

                    ListViewItem lvItemComment = this.lvComment.SelectedItems[0];
                    JObject jobj = (JObject)lvItemComment.Tag;
                    if (trainClass != null && jobj != null)
                    {
                        showFormTrainComment(trainClass,jobj,lvItemComment);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }

        }
        #endregion

        #region showFormTrainComment()
        /// <summary>
        /// Passes the class, the shared list and the comment to edit (null for a new one) to the
        /// dialog. On OK it takes back the dialog's list and either rewrites the given item in
        /// place from form.trainClassComment or appends that comment as a new item. Any other
        /// result leaves both the list field and the items unchanged.
        /// </summary>
        private void showFormTrainComment(TrainClass trainClass,JObject trainClassComment=null,ListViewItem lvItemComment = null)
        {
            FormTrainComment form = new FormTrainComment();
            form.trainClass = trainClass;
            form.list = this.list; //赋值新列表
            form.trainClassComment = trainClassComment;

            if (AppUtils.ShowDialog((FormBase)this.ParentForm, form) == DialogResult.OK)
            {
                this.list = form.list;//更新列表
                if (trainClassComment != null && lvItemComment!=null)
                {
                    setLvItem(lvItemComment, form.trainClassComment);
                }
                else
                {
                    addLvItem(form.trainClassComment);
                }
            }
        }
        #endregion

        #region Dispose()
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the image list, so it is disposed only on the managed path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent()
        /// <summary>
        /// Builds the layout with the class list in the left panel and the toolbar and comment list
        /// in the right panel. It loads the star images keyed star0.png to star5.png for setLvItem
        /// and wires the list and button event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTrainClassComment));
            this.imageListComment = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvTrainClass = new System.Windows.Forms.ListView();
            this.groupBoxTitle = new System.Windows.Forms.GroupBox();
            this.lvComment = new System.Windows.Forms.ListView();
            this.toolStripComment = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnRemove = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxTitle.SuspendLayout();
            this.toolStripComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListComment
            // 
            this.imageListComment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListComment.ImageStream")));
            this.imageListComment.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListComment.Images.SetKeyName(0, "star0.png");
            this.imageListComment.Images.SetKeyName(1, "star1.png");
            this.imageListComment.Images.SetKeyName(2, "star2.png");
            this.imageListComment.Images.SetKeyName(3, "star3.png");
            this.imageListComment.Images.SetKeyName(4, "star4.png");
            this.imageListComment.Images.SetKeyName(5, "star5.png");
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
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxTitle);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripComment);
            this.splitContainer1.Size = new System.Drawing.Size(1179, 605);
            this.splitContainer1.SplitterDistance = 233;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // lvTrainClass
            // 
            this.lvTrainClass.BackgroundImageTiled = true;
            this.lvTrainClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTrainClass.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvTrainClass.HideSelection = false;
            this.lvTrainClass.Location = new System.Drawing.Point(0, 0);
            this.lvTrainClass.Margin = new System.Windows.Forms.Padding(4);
            this.lvTrainClass.Name = "lvTrainClass";
            this.lvTrainClass.Size = new System.Drawing.Size(233, 605);
            this.lvTrainClass.TabIndex = 1;
            this.lvTrainClass.TileSize = new System.Drawing.Size(396, 28);
            this.lvTrainClass.UseCompatibleStateImageBehavior = false;
            this.lvTrainClass.View = System.Windows.Forms.View.Tile;
            this.lvTrainClass.SelectedIndexChanged += new System.EventHandler(this.lvTrainClass_SelectedIndexChanged);
            // 
            // groupBoxTitle
            // 
            this.groupBoxTitle.Controls.Add(this.lvComment);
            this.groupBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTitle.Location = new System.Drawing.Point(0, 25);
            this.groupBoxTitle.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTitle.Name = "groupBoxTitle";
            this.groupBoxTitle.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTitle.Size = new System.Drawing.Size(941, 580);
            this.groupBoxTitle.TabIndex = 7;
            this.groupBoxTitle.TabStop = false;
            this.groupBoxTitle.Text = "对老师的评价";
            // 
            // lvComment
            // 
            this.lvComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvComment.HideSelection = false;
            this.lvComment.LargeImageList = this.imageListComment;
            this.lvComment.Location = new System.Drawing.Point(4, 22);
            this.lvComment.Margin = new System.Windows.Forms.Padding(4);
            this.lvComment.MultiSelect = false;
            this.lvComment.Name = "lvComment";
            this.lvComment.ShowItemToolTips = true;
            this.lvComment.Size = new System.Drawing.Size(933, 554);
            this.lvComment.SmallImageList = this.imageListComment;
            this.lvComment.TabIndex = 4;
            this.lvComment.TileSize = new System.Drawing.Size(596, 56);
            this.lvComment.UseCompatibleStateImageBehavior = false;
            this.lvComment.SelectedIndexChanged += new System.EventHandler(this.lvComment_SelectedIndexChanged);
            this.lvComment.DoubleClick += new System.EventHandler(this.lvComment_DoubleClick);
            // 
            // toolStripComment
            // 
            this.toolStripComment.Arrow = System.Drawing.Color.Black;
            this.toolStripComment.Back = System.Drawing.Color.White;
            this.toolStripComment.BackRadius = 4;
            this.toolStripComment.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.toolStripComment.Base = System.Drawing.Color.FromArgb(237, 227, 215);
            this.toolStripComment.BaseFore = System.Drawing.Color.Black;
            this.toolStripComment.BaseForeAnamorphosis = false;
            this.toolStripComment.BaseForeAnamorphosisBorder = 4;
            this.toolStripComment.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.toolStripComment.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.toolStripComment.BaseHoverFore = System.Drawing.Color.Red;
            this.toolStripComment.BaseItemAnamorphosis = true;
            this.toolStripComment.BaseItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.toolStripComment.BaseItemBorderShow = true;
            this.toolStripComment.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("toolStripComment.BaseItemDown")));
            this.toolStripComment.BaseItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.toolStripComment.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("toolStripComment.BaseItemMouse")));
            this.toolStripComment.BaseItemNorml = null;
            this.toolStripComment.BaseItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.toolStripComment.BaseItemRadius = 4;
            this.toolStripComment.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripComment.BaseItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.toolStripComment.BindTabControl = null;
            this.toolStripComment.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.toolStripComment.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripComment.Fore = System.Drawing.Color.Black;
            this.toolStripComment.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.toolStripComment.HoverFore = System.Drawing.Color.White;
            this.toolStripComment.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripComment.ItemAnamorphosis = true;
            this.toolStripComment.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.toolStripComment.ItemBorderShow = true;
            this.toolStripComment.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.toolStripComment.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.toolStripComment.ItemRadius = 4;
            this.toolStripComment.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripComment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnAdd,
            this.toolStripBtnRemove});
            this.toolStripComment.Location = new System.Drawing.Point(0, 0);
            this.toolStripComment.Name = "toolStripComment";
            this.toolStripComment.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.toolStripComment.Size = new System.Drawing.Size(941, 25);
            this.toolStripComment.SkinAllColor = true;
            this.toolStripComment.TabIndex = 6;
            this.toolStripComment.Text = "评价工具条";
            this.toolStripComment.TitleAnamorphosis = true;
            this.toolStripComment.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.toolStripComment.TitleRadius = 4;
            this.toolStripComment.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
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
            // UCTrainClassComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UCTrainClassComment";
            this.Size = new System.Drawing.Size(1179, 605);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxTitle.ResumeLayout(false);
            this.toolStripComment.ResumeLayout(false);
            this.toolStripComment.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
