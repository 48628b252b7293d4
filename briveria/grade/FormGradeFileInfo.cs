/*
 * Adds or edits one record, held as a JSON object, that links a pattern, a font, a title, a
 * description and a comment to a calligraphy id. On load it copies an existing object's fields
 * into the text boxes and fills both combo boxes from the option arrays. OK checks the entries and
 * posts every field as form data. On a positive returned id it updates the existing object in
 * place, or adopts the response as the new object. Callers set the public fields before showing
 * the form and read gradeCalligraphyFile back after an OK result.
 */
using System;
using System.Security;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using RaltaFen.Net.Http;
using PrileTro;
using Newtonsoft.Json.Linq;

namespace briveria.grade
{
    public class FormGradeFileInfo : FormBase
    {
        private IContainer components = null;

        // 选项集
        public JArray gradePatterns;
        public JArray gradeFonts;

        // 字帖文件
        public JObject gradeCalligraphyFile;
        /// <summary>
        /// Sent unchanged as calligraphyId with every save. It defaults to "0" unless the caller
        /// sets it.
        /// </summary>
        public string calligraphyId = "0";

        // 控件
        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        private CCWin.SkinControl.SkinComboBox cbxFont;
        private CCWin.SkinControl.SkinComboBox cbxPattern;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Label lblPattern;
        private CCWin.SkinControl.SkinTextBox txTitle;
        private System.Windows.Forms.Label lblTitle;
        private CCWin.SkinControl.SkinTextBox txComment;
        private System.Windows.Forms.Label lblComment;
        private CCWin.SkinControl.SkinTextBox txDescription;
        private System.Windows.Forms.Label lblDescription;

        public FormGradeFileInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In edit mode five keys are read. If any key is missing, its indexer yields null and
        /// ToString throws. The catch then shows the message, and the combo boxes below are never
        /// filled.
        /// </summary>
        private void FormGradeFileInfo_Load(object sender, EventArgs e)
        {
            try
            {
                String patternId = "";
                String fontId = "";

                if (this.gradeCalligraphyFile != null)
                {
                    txTitle.Text = this.gradeCalligraphyFile["title"].ToString();
                    txDescription.Text = this.gradeCalligraphyFile["description"].ToString();
                    txComment.Text = this.gradeCalligraphyFile["comment"].ToString();
                    patternId = this.gradeCalligraphyFile["gradePatternId"].ToString();
                    fontId = this.gradeCalligraphyFile["gradeFontId"].ToString();
                    this.Text = "修改文件信息";
                }
                else
                {
                    this.Text = "增加文件信息";
                }

                // In add mode patternId and fontId stay empty strings, so no stored id is passed
                // for preselection.
                AppUtils.LoadComboBox(cbxPattern, gradePatterns, 0, patternId, "id", "name");
                AppUtils.LoadComboBox(cbxFont, gradeFonts, 0, fontId, "id", "name");

                this.txTitle.Focus();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Checks run in the order pattern, font, title. The first failure shows a message, focuses
        /// that control and returns before anything is posted. Description and comment may be
        /// empty.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string gradePatternId = "";
                string gradePatternName = "";
                if (this.cbxPattern.SelectedItem != null)
                {
                    ListItem item = (ListItem)this.cbxPattern.SelectedItem;
                    gradePatternId = item.Id;
                    gradePatternName = item.Name;
                }
                // A selected item whose Id or Name is blank or only whitespace counts the same as
                // no selection.
                if (String.IsNullOrWhiteSpace(gradePatternId) || String.IsNullOrWhiteSpace(gradePatternName))
                {
                    MessageBox.Show("形式不能为空。", "提示");
                    this.cbxPattern.Focus();
                    return;
                }

                string gradeFontId = "";
                string gradeFontName = "";
                if (this.cbxFont.SelectedItem != null)
                {
                    ListItem item = (ListItem)this.cbxFont.SelectedItem;
                    gradeFontId = item.Id;
                    gradeFontName = item.Name;
                }
                if (String.IsNullOrWhiteSpace(gradeFontId) || String.IsNullOrWhiteSpace(gradeFontName))
                {
                    MessageBox.Show("字体不能为空。", "提示");
                    this.cbxFont.Focus();
                    return;
                }

                string title = txTitle.Text;
                if (String.IsNullOrWhiteSpace(title))
                {
                    MessageBox.Show("标题不能为空。", "提示");
                    this.txTitle.Focus();
                    return;
                }
                string description = txDescription.Text;
                string comment = txComment.Text;

                String url = "/hw/gradeCalligraphyFileService/set.action";
                // An existing record posts its own id, and a new one posts "0".
                NameValueCollection data = new NameValueCollection
                {
                    { "id", (this.gradeCalligraphyFile != null) ? this.gradeCalligraphyFile["id"].ToString() : "0" },
                    { "calligraphyId", this.calligraphyId },
                    { "gradePatternId", gradePatternId },
                    { "gradePatternName", gradePatternName },
                    { "gradeFontId", gradeFontId },
                    { "gradeFontName", gradeFontName },
                    { "title", title },
                    { "description", description },
                    { "comment", comment },
                };

                AppHttp.Post(this.ParentForm, "保存文件信息", url, data, delegate (String responseData)
                {
                    JObject newObj = JObject.Parse(responseData);
                    // If the response has no "id", the token is null and Convert.ToInt32 gives 0,
                    // which takes the failure branch.
                    int id = Convert.ToInt32(newObj["id"]);

                    // Only a positive id closes the dialog. A result of 0 or below shows the
                    // failure text and keeps the form open with the user's input intact.
                    if (id > 0)
                    {
                        if (this.gradeCalligraphyFile != null)
                        {
                            // Edit mode writes back the values that were submitted, not newObj.
                            // Any other fields the server returned are therefore not copied into
                            // the object.
                            this.gradeCalligraphyFile["id"] = id;
                            this.gradeCalligraphyFile["calligraphyId"] = calligraphyId;
                            this.gradeCalligraphyFile["gradePatternId"] = gradePatternId;
                            this.gradeCalligraphyFile["gradePatternName"] = gradePatternName;
                            this.gradeCalligraphyFile["gradeFontId"] = gradeFontId;
                            this.gradeCalligraphyFile["gradeFontName"] = gradeFontName;
                            this.gradeCalligraphyFile["title"] = title;
                            this.gradeCalligraphyFile["description"] = description;
                            this.gradeCalligraphyFile["comment"] = comment;
                        }
                        else
                        {
                            // Add mode takes the whole parsed response as the record, so the
                            // caller receives whatever fields the server sent.
                            this.gradeCalligraphyFile = newObj;
                        }
                        // The OK result tells a ShowDialog caller that gradeCalligraphyFile now
                        // holds the saved data.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("保存文件信息失败", "提醒");
                    }

                }, delegate (String msg)
                {
                    // Request errors only show the message. The dialog stays open so the user can
                    // retry.
                    MessageBox.Show(msg, "提醒");
                });
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives btnCancel a Cancel DialogResult. Here the result is set
                // and the form closed explicitly in the handler.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called with disposing true, then
        /// lets the base class release the form.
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
        /// Builds the layout. A bottom-docked panel holds the two buttons, and both combo boxes use
        /// DropDownList, so only loaded items can be chosen. The title, description and comment
        /// boxes are multiline.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.panelBtn = new System.Windows.Forms.Panel();
			this.btnCancel = new CCWin.SkinControl.SkinButton();
			this.btnOk = new CCWin.SkinControl.SkinButton();
			this.cbxFont = new CCWin.SkinControl.SkinComboBox();
			this.cbxPattern = new CCWin.SkinControl.SkinComboBox();
			this.lblFont = new System.Windows.Forms.Label();
			this.lblPattern = new System.Windows.Forms.Label();
			this.txTitle = new CCWin.SkinControl.SkinTextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txComment = new CCWin.SkinControl.SkinTextBox();
			this.lblComment = new System.Windows.Forms.Label();
			this.txDescription = new CCWin.SkinControl.SkinTextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.panelBtn.SuspendLayout();
			this.SuspendLayout();
			this.panelBtn.Controls.Add(this.btnCancel);
			this.panelBtn.Controls.Add(this.btnOk);
			this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBtn.Location = new System.Drawing.Point(4, 452);
			this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
			this.panelBtn.Name = "panelBtn";
			this.panelBtn.Size = new System.Drawing.Size(627, 62);
			this.panelBtn.TabIndex = 16;
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DownBack = briveria.Properties.Resources.btn_gray_down;
			this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnCancel.Location = new System.Drawing.Point(507, 18);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.MouseBack = briveria.Properties.Resources.btn_gray_down;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NormlBack = briveria.Properties.Resources.btn_gray_normal;
			this.btnCancel.Size = new System.Drawing.Size(100, 29);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnOk.BackColor = System.Drawing.Color.Transparent;
			this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnOk.DownBack = briveria.Properties.Resources.btn_red_down;
			this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnOk.Location = new System.Drawing.Point(399, 18);
			this.btnOk.Margin = new System.Windows.Forms.Padding(4);
			this.btnOk.MouseBack = briveria.Properties.Resources.btn_red_down;
			this.btnOk.Name = "btnOk";
			this.btnOk.NormlBack = briveria.Properties.Resources.btn_red_normal;
			this.btnOk.Size = new System.Drawing.Size(100, 29);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.cbxFont.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
			this.cbxFont.BorderColor = System.Drawing.Color.Gray;
			this.cbxFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFont.FormattingEnabled = true;
			this.cbxFont.Location = new System.Drawing.Point(387, 56);
			this.cbxFont.Margin = new System.Windows.Forms.Padding(4);
			this.cbxFont.Name = "cbxFont";
			this.cbxFont.Size = new System.Drawing.Size(207, 26);
			this.cbxFont.TabIndex = 35;
			this.cbxFont.WaterText = "";
			this.cbxPattern.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
			this.cbxPattern.BorderColor = System.Drawing.Color.Gray;
			this.cbxPattern.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbxPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPattern.FormattingEnabled = true;
			this.cbxPattern.Location = new System.Drawing.Point(87, 56);
			this.cbxPattern.Margin = new System.Windows.Forms.Padding(4);
			this.cbxPattern.Name = "cbxPattern";
			this.cbxPattern.Size = new System.Drawing.Size(207, 26);
			this.cbxPattern.TabIndex = 34;
			this.cbxPattern.WaterText = "";
			this.lblFont.AutoSize = true;
			this.lblFont.Location = new System.Drawing.Point(340, 60);
			this.lblFont.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(37, 15);
			this.lblFont.TabIndex = 33;
			this.lblFont.Text = "字体";
			this.lblPattern.AutoSize = true;
			this.lblPattern.Location = new System.Drawing.Point(40, 60);
			this.lblPattern.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblPattern.Name = "lblPattern";
			this.lblPattern.Size = new System.Drawing.Size(37, 15);
			this.lblPattern.TabIndex = 32;
			this.lblPattern.Text = "形式";
			this.txTitle.BackColor = System.Drawing.Color.Transparent;
			this.txTitle.DownBack = briveria.Properties.Resources.pass_bg_down;
			this.txTitle.Icon = null;
			this.txTitle.IconIsButton = false;
			this.txTitle.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			this.txTitle.IsPasswordChat = '\0';
			this.txTitle.IsSystemPasswordChar = false;
			this.txTitle.Lines = new string[0];
			this.txTitle.Location = new System.Drawing.Point(84, 110);
			this.txTitle.Margin = new System.Windows.Forms.Padding(0);
			this.txTitle.MaxLength = 32767;
			this.txTitle.MinimumSize = new System.Drawing.Size(37, 35);
			this.txTitle.MouseBack = briveria.Properties.Resources.pass_bg_down;
			this.txTitle.MouseState = CCWin.SkinClass.ControlState.Normal;
			this.txTitle.Multiline = true;
			this.txTitle.Name = "txTitle";
			this.txTitle.NormlBack = briveria.Properties.Resources.pass_bg_normal;
			this.txTitle.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txTitle.ReadOnly = false;
			this.txTitle.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txTitle.Size = new System.Drawing.Size(511, 35);
			this.txTitle.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txTitle.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txTitle.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.txTitle.SkinTxt.Location = new System.Drawing.Point(7, 6);
			this.txTitle.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
			this.txTitle.SkinTxt.Multiline = true;
			this.txTitle.SkinTxt.Name = "BaseText";
			this.txTitle.SkinTxt.Size = new System.Drawing.Size(497, 23);
			this.txTitle.SkinTxt.TabIndex = 0;
			this.txTitle.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.txTitle.SkinTxt.WaterText = "";
			this.txTitle.TabIndex = 27;
			this.txTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txTitle.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.txTitle.WaterText = "";
			this.txTitle.WordWrap = true;
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(40, 120);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(37, 15);
			this.lblTitle.TabIndex = 26;
			this.lblTitle.Text = "标题";
			this.txComment.BackColor = System.Drawing.Color.Transparent;
			this.txComment.DownBack = briveria.Properties.Resources.pass_bg_down;
			this.txComment.Icon = null;
			this.txComment.IconIsButton = false;
			this.txComment.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			this.txComment.IsPasswordChat = '\0';
			this.txComment.IsSystemPasswordChar = false;
			this.txComment.Lines = new string[0];
			this.txComment.Location = new System.Drawing.Point(84, 300);
			this.txComment.Margin = new System.Windows.Forms.Padding(0);
			this.txComment.MaxLength = 32767;
			this.txComment.MinimumSize = new System.Drawing.Size(37, 35);
			this.txComment.MouseBack = briveria.Properties.Resources.pass_bg_down;
			this.txComment.MouseState = CCWin.SkinClass.ControlState.Normal;
			this.txComment.Multiline = true;
			this.txComment.Name = "txComment";
			this.txComment.NormlBack = briveria.Properties.Resources.pass_bg_normal;
			this.txComment.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txComment.ReadOnly = false;
			this.txComment.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txComment.Size = new System.Drawing.Size(511, 122);
			this.txComment.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txComment.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txComment.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.txComment.SkinTxt.Location = new System.Drawing.Point(7, 6);
			this.txComment.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
			this.txComment.SkinTxt.Multiline = true;
			this.txComment.SkinTxt.Name = "BaseText";
			this.txComment.SkinTxt.Size = new System.Drawing.Size(497, 110);
			this.txComment.SkinTxt.TabIndex = 0;
			this.txComment.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.txComment.SkinTxt.WaterText = "";
			this.txComment.TabIndex = 31;
			this.txComment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txComment.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.txComment.WaterText = "";
			this.txComment.WordWrap = true;
			this.lblComment.AutoSize = true;
			this.lblComment.Location = new System.Drawing.Point(40, 305);
			this.lblComment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(37, 15);
			this.lblComment.TabIndex = 30;
			this.lblComment.Text = "评语";
			this.txDescription.BackColor = System.Drawing.Color.Transparent;
			this.txDescription.DownBack = briveria.Properties.Resources.pass_bg_down;
			this.txDescription.Icon = null;
			this.txDescription.IconIsButton = false;
			this.txDescription.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			this.txDescription.IsPasswordChat = '\0';
			this.txDescription.IsSystemPasswordChar = false;
			this.txDescription.Lines = new string[0];
			this.txDescription.Location = new System.Drawing.Point(84, 162);
			this.txDescription.Margin = new System.Windows.Forms.Padding(0);
			this.txDescription.MaxLength = 32767;
			this.txDescription.MinimumSize = new System.Drawing.Size(37, 35);
			this.txDescription.MouseBack = briveria.Properties.Resources.pass_bg_down;
			this.txDescription.MouseState = CCWin.SkinClass.ControlState.Normal;
			this.txDescription.Multiline = true;
			this.txDescription.Name = "txDescription";
			this.txDescription.NormlBack = briveria.Properties.Resources.pass_bg_normal;
			this.txDescription.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.txDescription.ReadOnly = false;
			this.txDescription.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txDescription.Size = new System.Drawing.Size(511, 122);
			this.txDescription.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txDescription.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txDescription.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.txDescription.SkinTxt.Location = new System.Drawing.Point(7, 6);
			this.txDescription.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
			this.txDescription.SkinTxt.Multiline = true;
			this.txDescription.SkinTxt.Name = "BaseText";
			this.txDescription.SkinTxt.Size = new System.Drawing.Size(497, 110);
			this.txDescription.SkinTxt.TabIndex = 0;
			this.txDescription.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.txDescription.SkinTxt.WaterText = "";
			this.txDescription.TabIndex = 29;
			this.txDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txDescription.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.txDescription.WaterText = "";
			this.txDescription.WordWrap = true;
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(40, 166);
			this.lblDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(37, 15);
			this.lblDescription.TabIndex = 28;
			this.lblDescription.Text = "描述";
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(635, 518);
			this.Controls.Add(this.cbxFont);
			this.Controls.Add(this.cbxPattern);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.lblPattern);
			this.Controls.Add(this.txTitle);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.txComment);
			this.Controls.Add(this.lblComment);
			this.Controls.Add(this.txDescription);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.panelBtn);
			this.Name = "FormGradeFileInfo";
			this.Text = "文件信息";
			this.Load += new System.EventHandler(this.FormGradeFileInfo_Load);
			this.panelBtn.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
