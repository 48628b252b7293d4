/*
 * Shows one sign-in record as a card and lets the user mark attendance with three buttons. A
 * caller fills trainClassSignin and then calls InitModule, which builds the title, time line,
 * status text, background colour and button visibility from that record. Each button confirms with
 * the user, then posts the chosen state to the server through doSignin. On success the record is
 * patched in place and InitModule runs again. Both paths branch on whether moduleInfo.Action is
 * "train_look".
 */
using PrileTro;
using RaltaFen.Net.Http;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace briveria.train
{
	public class UCTrainClassSigninDetail : UCBase
	{
		/// <summary>
		/// Must be assigned before InitModule runs. If it is null, InitModule leaves the designer's
		/// sample texts on screen. doSignin edits this object in place, so the caller's reference
		/// sees the new state.
		/// </summary>
		public JObject trainClassSignin;
		private System.ComponentModel.IContainer components = null;
		private FlowLayoutPanel flowLayoutPanel1;
		private Label lblTitle;
		private Label lblTips;
		private FlowLayoutPanel flowLayoutPanel2;
		private Label lblStatus;
		private CCWin.SkinControl.SkinButton btnSignin1;
		private CCWin.SkinControl.SkinButton btnSignin2;
		private CCWin.SkinControl.SkinButton btnSignin3;
		public UCTrainClassSigninDetail()
		{
			this.InitializeComponent();
		}
		public override void InitModule()
		{
			try
			{
				if (this.trainClassSignin != null)
				{
					// In "train_look" mode the card is titled by student and has no time line. In
					// other modes it is titled by lesson order and state.
					if (this.moduleInfo.Action.Equals("train_look"))
					{
						string studentName = this.trainClassSignin["studentName"].ToString();
						this.lblTitle.Text = studentName;
						this.lblTips.Visible = false;
					}
					else
					{
						string lessonOrder = this.trainClassSignin["lessonOrder"].ToString();
						string lessonStateName = this.trainClassSignin["lessonStateName"].ToString();
						this.lblTitle.Text = "课次" + lessonOrder + "（" + lessonStateName + "）";
						string beginTime = this.trainClassSignin["beginTime"].ToString();
						string endTime = this.trainClassSignin["endTime"].ToString();
						if (!string.IsNullOrWhiteSpace(beginTime) && !string.IsNullOrWhiteSpace(endTime))
						{
							// Keeps the full begin time but drops the first 11 characters of the
							// end time. For example, "2015-10-20 08:30" and "2015-10-20 10:00"
							// give "2015-10-20 08:30～10:00". An end time shorter than 11
							// characters throws, and the catch below reports it.
							this.lblTips.Text = beginTime + "～" + endTime.Substring(11);
						}
						else
						{
							this.lblTips.Text = "不限时";
						}
					}
					string signinStateName = this.trainClassSignin["stateName"].ToString();
					// The explicit cast throws if the key is missing or not numeric. Any value
					// above zero means the record can still be signed.
					int canSignin = (int)this.trainClassSignin["canSignin"];
					// With no recorded state, the status is blank when signing is still open and
					// shows "未签到" otherwise.
					if (string.IsNullOrWhiteSpace(signinStateName))
					{
						if (canSignin > 0)
						{
							this.lblStatus.Text = "";
						}
						else
						{
							this.lblStatus.Text = "未签到";
						}
					}
					else
					{
						this.lblStatus.Text = signinStateName;
						// Only the three state names sent by the buttons change the background.
						// Any other non-empty name keeps the current colour.
						if (signinStateName.Equals("出席"))
						{
							this.BackColor = System.Drawing.Color.PaleGreen;
						}
						else
						{
							if (signinStateName.Equals("请假"))
							{
								this.BackColor = System.Drawing.Color.CornflowerBlue;
							}
							else
							{
								if (signinStateName.Equals("旷课"))
								{
									this.BackColor = System.Drawing.Color.Plum;
								}
							}
						}
					}
					if (canSignin > 0)
					{
						this.btnSignin1.Visible = true;
						this.btnSignin2.Visible = true;
						this.btnSignin3.Visible = true;
					}
					else
					{
						this.btnSignin1.Visible = false;
						this.btnSignin2.Visible = false;
						this.btnSignin3.Visible = false;
					}
				}
			}
			catch (System.Exception ex)
			{
				// Any missing key or failed conversion stops rendering partway through. Controls
				// already set keep their new values.
				System.Windows.Forms.MessageBox.Show(ex.Message, "提醒");
			}
		}
		/// <summary>
		/// Asks for confirmation first and sends nothing if the user answers No. The prompt names
		/// the student only in "train_look" mode.
		/// </summary>
		private void doSignin(string stateId, string stateName)
		{
			try
			{
				string tips;
				if (this.moduleInfo.Action.Equals("train_look"))
				{
					string studentName = this.trainClassSignin["studentName"].ToString();
					tips = string.Concat(new string[]
					{
						"确认【",
						studentName,
						"】",
						stateName,
						"吗？"
					});
				}
				else
				{
					tips = "你确定要" + stateName + "吗？";
				}
				if (System.Windows.Forms.MessageBox.Show(tips, "确认", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
				{
					string url = "/hw/trainClassSigninService/set.action";
					NameValueCollection nameValueCollection = new NameValueCollection();
					nameValueCollection.Add("classId", this.trainClassSignin["classId"].ToString());
					nameValueCollection.Add("lessonId", this.trainClassSignin["lessonId"].ToString());
					nameValueCollection.Add("studentId", this.trainClassSignin["studentId"].ToString());
					// In "train_look" mode the record's own userId is sent. Otherwise the
					// logged-in user's id is sent.
					if (this.moduleInfo.Action.Equals("train_look"))
					{
						nameValueCollection.Add("userId", this.trainClassSignin["userId"].ToString());
					}
					else
					{
						nameValueCollection.Add("userId", this.userInfo.Id.ToString());
					}
					nameValueCollection.Add("stateId", stateId);
					nameValueCollection.Add("stateName", stateName);
					AppHttp.Post(this.ParentForm, stateName, url, nameValueCollection, delegate(string data)
					{
						JObject jObject = JObject.Parse(data);
						// Setting this to zero makes the re-render hide all three buttons, so the
						// record cannot be signed twice from this card.
						this.trainClassSignin["canSignin"] = 0;
						this.trainClassSignin["id"] = jObject["id"];
						this.trainClassSignin["signinTime"] = jObject["signinTime"];
						this.trainClassSignin["stateId"] = stateId;
						this.trainClassSignin["stateName"] = stateName;
						if (!this.moduleInfo.Action.Equals("train_look"))
						{
							this.trainClassSignin["userId"] = this.userInfo.Id.ToString();
							this.trainClassSignin["studentName"] = this.userInfo.Name;
						}
						// Re-rendering shows the new status text and its colour.
						this.InitModule();
					}, delegate(string msg)
					{
						System.Windows.Forms.MessageBox.Show(msg, "提醒");
					});
				}
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, "提醒");
			}
		}
		private void btnSignin1_Click(object sender, System.EventArgs e)
		{
			// The three buttons send ids "1", "2" and "3". Each id is paired with the same name
			// the colour mapping in InitModule tests for.
			this.doSignin("1", "出席");
		}
		private void btnSignin2_Click(object sender, System.EventArgs e)
		{
			this.doSignin("2", "请假");
		}
		private void btnSignin3_Click(object sender, System.EventArgs e)
		{
			this.doSignin("3", "旷课");
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblTips = new System.Windows.Forms.Label();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnSignin1 = new CCWin.SkinControl.SkinButton();
			this.btnSignin2 = new CCWin.SkinControl.SkinButton();
			this.btnSignin3 = new CCWin.SkinControl.SkinButton();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			base.SuspendLayout();
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.lblTitle);
			this.flowLayoutPanel1.Controls.Add(this.lblTips);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(258, 115);
			this.flowLayoutPanel1.TabIndex = 1;
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lblTitle.ForeColor = System.Drawing.Color.Black;
			this.lblTitle.Location = new System.Drawing.Point(11, 6);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(159, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "课次1（待上课）";
			this.lblTips.AutoSize = true;
			this.lblTips.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lblTips.Location = new System.Drawing.Point(11, 26);
			this.lblTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTips.Name = "lblTips";
			this.lblTips.Padding = new System.Windows.Forms.Padding(0, 12, 0, 12);
			this.lblTips.Size = new System.Drawing.Size(197, 42);
			this.lblTips.TabIndex = 5;
			this.lblTips.Text = "2015-10-20 8:30~10:00";
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel2.Controls.Add(this.lblStatus);
			this.flowLayoutPanel2.Controls.Add(this.btnSignin1);
			this.flowLayoutPanel2.Controls.Add(this.btnSignin2);
			this.flowLayoutPanel2.Controls.Add(this.btnSignin3);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(11, 72);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(236, 33);
			this.flowLayoutPanel2.TabIndex = 4;
			this.lblStatus.AutoSize = true;
			this.lblStatus.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lblStatus.ForeColor = System.Drawing.Color.Red;
			this.lblStatus.Location = new System.Drawing.Point(4, 0);
			this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.lblStatus.Size = new System.Drawing.Size(63, 32);
			this.lblStatus.TabIndex = 5;
			this.lblStatus.Text = "出席";
			this.btnSignin1.AutoSize = true;
			this.btnSignin1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSignin1.BackColor = System.Drawing.Color.Transparent;
			this.btnSignin1.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnSignin1.DownBack = (System.Drawing.Image)briveria.Properties.Resources.btn_red_down;
			this.btnSignin1.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnSignin1.Location = new System.Drawing.Point(75, 4);
			this.btnSignin1.Margin = new System.Windows.Forms.Padding(4);
			this.btnSignin1.MouseBack = (System.Drawing.Image)briveria.Properties.Resources.btn_red_down;
			this.btnSignin1.Name = "btnSignin1";
			this.btnSignin1.NormlBack = (System.Drawing.Image)briveria.Properties.Resources.btn_red_normal;
			this.btnSignin1.Size = new System.Drawing.Size(47, 25);
			this.btnSignin1.TabIndex = 6;
			this.btnSignin1.Text = "出席";
			this.btnSignin1.UseVisualStyleBackColor = false;
			this.btnSignin1.Click += new System.EventHandler(this.btnSignin1_Click);
			this.btnSignin2.AutoSize = true;
			this.btnSignin2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSignin2.BackColor = System.Drawing.Color.Transparent;
			this.btnSignin2.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnSignin2.DownBack = (System.Drawing.Image)briveria.Properties.Resources.btn_gray_down;
			this.btnSignin2.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnSignin2.Location = new System.Drawing.Point(130, 4);
			this.btnSignin2.Margin = new System.Windows.Forms.Padding(4);
			this.btnSignin2.MouseBack = (System.Drawing.Image)briveria.Properties.Resources.btn_gray_down;
			this.btnSignin2.Name = "btnSignin2";
			this.btnSignin2.NormlBack = (System.Drawing.Image)briveria.Properties.Resources.btn_gray_normal;
			this.btnSignin2.Size = new System.Drawing.Size(47, 25);
			this.btnSignin2.TabIndex = 7;
			this.btnSignin2.Text = "请假";
			this.btnSignin2.UseVisualStyleBackColor = false;
			this.btnSignin2.Click += new System.EventHandler(this.btnSignin2_Click);
			this.btnSignin3.AutoSize = true;
			this.btnSignin3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSignin3.BackColor = System.Drawing.Color.Transparent;
			this.btnSignin3.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnSignin3.DownBack = (System.Drawing.Image)briveria.Properties.Resources.btn_gray_down;
			this.btnSignin3.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnSignin3.Location = new System.Drawing.Point(185, 4);
			this.btnSignin3.Margin = new System.Windows.Forms.Padding(4);
			this.btnSignin3.MouseBack = (System.Drawing.Image)briveria.Properties.Resources.btn_gray_down;
			this.btnSignin3.Name = "btnSignin3";
			this.btnSignin3.NormlBack = (System.Drawing.Image)briveria.Properties.Resources.btn_gray_normal;
			this.btnSignin3.Size = new System.Drawing.Size(47, 25);
			this.btnSignin3.TabIndex = 8;
			this.btnSignin3.Text = "旷课";
			this.btnSignin3.UseVisualStyleBackColor = false;
			this.btnSignin3.Click += new System.EventHandler(this.btnSignin3_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.AutoSize = true;
			base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			base.Controls.Add(this.flowLayoutPanel1);
			base.Margin = new System.Windows.Forms.Padding(5);
			base.Name = "UCTrainClassSigninDetail";
			base.Size = new System.Drawing.Size(258, 115);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
