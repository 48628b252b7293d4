/*
 * Shows one training class, held as a JSON object, as a card with its details and the current
 * user's enrollment state, and lets the user enroll or cancel. The caller sets trainClass and then
 * calls InitModule, which fills the labels, picks the background and sets the join button's text
 * and visibility. The button handler reads that button text and the computed fee text to choose
 * between an enroll request and a delete request. On success it updates trainClass in place and
 * calls InitModule again to redraw the card.
 */
using System;
using System.Windows.Forms;
using CCWin.SkinControl;
using Newtonsoft.Json.Linq;
using PrileTro;
using System.Collections.Specialized;

using RaltaFen.Net.Http;

namespace briveria.train
{
    public class UCTrainClassStudentDetail : UCBase
    {
        /// <summary>
        /// Must be set before InitModule runs; every key read here (name, studentCount,
        /// myStudentId, feeValue and so on) is expected to be present, or the casts throw.
        /// </summary>
        public JObject trainClass;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblStatus;
        private CCWin.SkinControl.SkinButton btnJoin;
        /// <summary>
        /// Written by InitModule and read by btnJoin_Click, so the click logic depends on
        /// InitModule having run first; "免费" (free) marks a class with no charge.
        /// </summary>
        private string feeTips = "";
        public UCTrainClassStudentDetail()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Leaves the card unchanged when trainClass is null; any missing key or bad value is
        /// caught below, and its message replaces the details.
        /// </summary>
        public override void InitModule()
        {
            try
            {
                if (trainClass != null)
                {
                    this.lblName.Text = trainClass["name"].ToString();
                    int studentMaxCount = (int)trainClass["studentMaxCount"];
                    int studentCount = (int)trainClass["studentCount"];
                    int myStudentId = (int)trainClass["myStudentId"];
                    int stateId = (int)trainClass["myStudentStateId"];
                    // A positive myStudentId means the user is already enrolled: the badge is
                    // shown, the status label shows the state text, and the button becomes "取消报名"
                    // (cancel enrollment).
                    if (myStudentId > 0)
                    {
                        this.picStatus.Visible = true;
                        if (stateId > 0)
                        {
                            // State codes 1 to 4 map to unpaid, paid, refunded and gifted; any
                            // other value leaves the status blank.
                            if (stateId == 1)
                            {
                                this.lblStatus.Text = "未缴费";
                            }
                            else if (stateId == 2)
                            {
                                this.lblStatus.Text = "已缴费";
                            }
                            else if (stateId == 3)
                            {
                                this.lblStatus.Text = "已退费";
                            }
                            else if (stateId == 4)
                            {
                                this.lblStatus.Text = "已获赠";
                            }
                            else
                            {
                                this.lblStatus.Text = "";
                            }
                        }
                        else
                        {
                            this.lblStatus.Text = "";
                        }

                        btnJoin.Text = "取消报名";
                        
                    }
                    else
                    {
                        // Not enrolled and full hides the button entirely; for example, 10 of 10
                        // students shows "已报满" (full).
                        if (studentCount >= studentMaxCount)
                        {
                            this.picStatus.Visible = false;
                            this.lblStatus.Text = "已报满";
                            btnJoin.Visible = false;
                        }
                        else
                        {
                            this.picStatus.Visible = false;
                            this.lblStatus.Text = "";
                            btnJoin.Text = "报名";
                        }
                    }
                    // Background colour depends on substrings of typeName, checked in order:
                    // on-site, remote, free, other.
                    string typeName = trainClass["typeName"].ToString();
                    if (typeName.IndexOf("现场") >= 0)
                    {
                        this.BackColor = System.Drawing.Color.FromArgb(255, 206, 209, 228);
                    }
                    else if (typeName.IndexOf("远程") >= 0)
                    {
                        this.BackColor = System.Drawing.Color.FromArgb(255, 220, 207, 201);
                    }
                    else if (typeName.IndexOf("免费") >= 0)
                    {
                        this.BackColor = System.Drawing.Color.FromArgb(255, 205, 224, 204);
                    }
                    else
                    {
                        this.BackColor = System.Drawing.Color.FromArgb(255, 220, 217, 200);
                    }

                    string feeTypeName = trainClass["feeTypeName"].ToString();
                    decimal feeValue = Convert.ToDecimal(trainClass["feeValue"].ToString());
                    // A class is free if its type or fee type mentions "免费" or its fee is zero;
                    // otherwise feeTips becomes the amount plus "元", e.g. 50 gives "50元".
                    if (typeName.IndexOf("免费") >= 0 || feeTypeName.IndexOf("免费") >= 0 || feeValue.Equals(0))
                    {
                        feeTips = "免费";
                    }
                    else
                    {
                        feeTips = feeValue.ToString() +"元"; 
                        // For a paid class the user is already enrolled in, the button is hidden,
                        // so cancelling is only offered for free classes.
                        if (myStudentId > 0)
                        {
                            btnJoin.Visible = false;
                        }
                        
                    }

                    // Builds a multi-line summary, one field per line, ending with the capacity
                    // and the current enrollment count.
                    string tips = "";
                    tips += "课程：" + trainClass["courseName"].ToString() + Environment.NewLine;
                    tips += "类型：" + typeName + Environment.NewLine;
                    tips += "费用：" + feeTips + Environment.NewLine;
                    tips += "老师：" + trainClass["teacherName"].ToString() + Environment.NewLine;
                    tips += "开始时间：" + trainClass["beginDate"].ToString() + Environment.NewLine;
                    tips += "结束时间：" + trainClass["endDate"].ToString() + Environment.NewLine;
                    tips += "主办方：" + trainClass["hostUserName"].ToString() + Environment.NewLine;
                    tips += "主办地点：" + trainClass["hostAddress"].ToString() + Environment.NewLine;
                    tips += "发布者：" + trainClass["publishUserName"].ToString() + Environment.NewLine;
                    tips += "发布日期：" + trainClass["publishDate"].ToString() + Environment.NewLine;
                    tips += "作业最少批改次数：" + trainClass["leastCorrectCount"].ToString() + Environment.NewLine;
                    tips += "奖励卡兑换张数：" + trainClass["rewardCardExchangeCount"].ToString() + Environment.NewLine;
                    tips += "学生最大数：" + trainClass["studentMaxCount"].ToString() + Environment.NewLine;
                    tips += "已报名人数：" + trainClass["studentCount"].ToString() + Environment.NewLine;


                    this.lblTips.Text = tips;
                }
            }
            catch (Exception ex)
            {
                // On failure the card becomes a notice showing the exception message, with the
                // button hidden so no request can be sent from bad data.
                this.lblName.Text = "提醒";
                this.lblStatus.Text = "";
                this.lblTips.Text = ex.Message;
                btnJoin.Visible = false;
            }
        }

        /// <summary>
        /// The action is chosen from the button's current text, so it relies on InitModule having
        /// set that text. "报名" enrolls, and any other text deletes the enrollment by myStudentId.
        /// </summary>
        private void btnJoin_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("你确定要" + btnJoin.Text + "吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Captured before the request because the callbacks run later and InitModule
                    // changes btnJoin.Text.
                    string uType = btnJoin.Text;
                    string uPath = "";
                    NameValueCollection data = new NameValueCollection();
                    if (uType.Equals("报名"))
                    {
                        String trainTypeName = trainClass["typeName"].ToString();
                        if (!feeTips.Equals("免费"))
                        {
                            // A paid remote class is charged from the membership card, so a
                            // password is asked for; closing that dialog without OK aborts with no
                            // request. A paid on-site class only shows a notice.
                            if (trainTypeName.IndexOf("远程") >= 0)
                            {
                                MessageBox.Show("该" + trainTypeName + "要收费" + feeTips + "，将从会员卡余额中扣除费用。", "提醒");
                                FormInputPass f = new FormInputPass();
                                if (AppUtils.ShowDialog((FormBase)this.ParentForm, f) == System.Windows.Forms.DialogResult.OK)
                                {
                                    data.Add("mcPassword", f.pass);
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("该" + trainTypeName + "要收费" + feeTips + "，报名后请到现场缴费。", "提醒");
                            }
                        }

                        uPath = "/hw/trainClassStudentService/set.action";
                        data.Add("classId", trainClass["id"].ToString());
                        data.Add("userId", userInfo.Id.ToString());
                        // New enrollments are sent with state 1, the same code InitModule shows as
                        // unpaid.
                        data.Add("stateId", "1");
                        data.Add("requestCorrectCount", trainClass["leastCorrectCount"].ToString());

                    }
                    else
                    {
                        uPath = "/hw/trainClassStudentService/del.action";
                        data.Add("id", trainClass["myStudentId"].ToString());
                    }

                    // On success the local copy is patched rather than reloaded. Enrolling reads
                    // the new id and stateId from the response and adds one to studentCount.
                    // Cancelling resets the id and state to 0 and subtracts one. For example, 9
                    // students becomes 10 after enrolling.
                    PrileTro.AppHttp.Post(this.ParentForm, uType, uPath, data, new HttpUtils.SuccessDelegate(delegate(string body)
                    {
                        int id = 0;
                        int studentCount = (int)trainClass["studentCount"];

                        if (uType.Equals("报名"))
                        {
                            id = (int)JObject.Parse(body)["id"];
                            studentCount++;
                        }
                        else
                        {
                            studentCount--;
                        }

                        trainClass["myStudentId"] = id;
                        trainClass["myStudentStateId"] = uType.Equals("报名") ? Convert.ToInt32(JObject.Parse(body)["stateId"]) : 0;
                        trainClass["studentCount"] = studentCount;
                        // Redraws from the patched data; with myStudentId back to 0, the button
                        // turns to "报名" again, or is hidden if the class is now full.
                        InitModule();

                    }), new HttpUtils.FailureDelegate(delegate(string msg)
                    {
                        // The failure path leaves trainClass and the display untouched.
                        MessageBox.Show(uType + "失败", "提醒");
                    }));
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Releases the designer component container along with the base control's resources.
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
        /// Builds the layout: a top-down auto-sizing flow panel holding the title (badge and name),
        /// the details label, and a row with the status label and the join button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblTips = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnJoin = new CCWin.SkinControl.SkinButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.panelTitle);
            this.flowLayoutPanel1.Controls.Add(this.lblTips);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(212, 155);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // panelTitle
            // 
            this.panelTitle.AutoSize = true;
            this.panelTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTitle.Controls.Add(this.lblName);
            this.panelTitle.Controls.Add(this.picStatus);
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(150, 62);
            this.panelTitle.TabIndex = 7;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(37, 28);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(109, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "培训班名称";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picStatus
            // 
            this.picStatus.BackColor = System.Drawing.Color.Transparent;
            this.picStatus.Image = global::briveria.Properties.Resources.studented;
            this.picStatus.Location = new System.Drawing.Point(4, 4);
            this.picStatus.Margin = new System.Windows.Forms.Padding(4);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(57, 54);
            this.picStatus.TabIndex = 6;
            this.picStatus.TabStop = false;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTips.Location = new System.Drawing.Point(4, 62);
            this.lblTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.lblTips.Size = new System.Drawing.Size(111, 43);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "描述信息";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.lblStatus);
            this.flowLayoutPanel2.Controls.Add(this.btnJoin);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 109);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(204, 42);
            this.flowLayoutPanel2.TabIndex = 5;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(4, 0);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.lblStatus.Size = new System.Drawing.Size(88, 42);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "已报名";
            // 
            // btnJoin
            // 
            this.btnJoin.BackColor = System.Drawing.Color.Transparent;
            this.btnJoin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnJoin.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnJoin.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnJoin.Location = new System.Drawing.Point(100, 4);
            this.btnJoin.Margin = new System.Windows.Forms.Padding(4);
            this.btnJoin.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnJoin.Size = new System.Drawing.Size(100, 29);
            this.btnJoin.TabIndex = 5;
            this.btnJoin.Text = "报名";
            this.btnJoin.UseVisualStyleBackColor = false;
            this.btnJoin.Click += new System.EventHandler(this.btnJoin_Click);
            // 
            // UCTrainClassStudentDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "UCTrainClassStudentDetail";
            this.Size = new System.Drawing.Size(212, 155);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
