/*
 * Lets a teacher browse their training classes, the lessons of a chosen class and the sign-in
 * records of a chosen lesson, in three panes from left to right. Each pane is filled by a POST
 * whose success callback parses a JSON array and stores each JSON object in the item's Tag. The
 * selection handlers read those Tags to build the next request. Choosing a class empties both
 * right-hand panes before loading its lessons. Choosing a lesson replaces the sign-in panel with
 * one UCTrainClassSigninDetail per record.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using PrileTro;
using RaltaFen.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace briveria.train
{
	/// <summary>
	/// 培训班查看模块界面
	/// </summary>
	public class UCTrainClassLook : UCBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lvTrainClass;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListView lvTrainLesson;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelList;
		
		/// <summary>
		/// 培训班查看模块界面
		/// </summary>
		public UCTrainClassLook()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Requests classes, sending the current user's id as teacherId. Each class's name becomes
		/// a tile and its JSON object becomes the tile's Tag; an empty array adds nothing.
		/// </summary>
		public override void InitModule()
		{
			try {
				string url = "/hw/trainClassService/findWithNameByLookTeacherId.action";
				NameValueCollection nvc = new NameValueCollection();
				nvc.Add("teacherId", userInfo.Id.ToString());
				
				AppHttp.Post(ParentForm, "加载培训班", url, nvc, delegate(String data) {
				             	JArray jsonArray = JArray.Parse(data);
				             	if(jsonArray.Count > 0) {
				             		foreach(JObject obj in jsonArray) {
			                			String name = obj["name"].ToString();
			                			ListViewItem item = new ListViewItem(name);
			                			item.Tag = obj;
			                			this.lvTrainClass.Items.Add(item);
			                		}
				             	}
				             }, delegate(String msg) {
				             	MessageBox.Show(msg, "提醒");
				             });
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}
		
		/// <summary>
		/// The handler also fires when the selection is cleared. The count check skips that case
		/// and leaves the panes as they are.
		/// </summary>
		void lvTrainClass_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				if(this.lvTrainClass.SelectedItems.Count > 0) {
					JObject obj = (JObject)this.lvTrainClass.SelectedItems[0].Tag;
					if(obj != null) {
						// Clears the previous class's lessons and sign-in details before the
						// request, so they are gone even if the call fails.
						this.lvTrainLesson.Items.Clear();
						this.flowLayoutPanelList.Controls.Clear();
						
						String classId = obj["id"].ToString();
						
						string url = "/hw/trainClassLessonService/findWithStateName.action";
						NameValueCollection nvc = new NameValueCollection();
						nvc.Add("classId", classId);
						
						AppHttp.Post(ParentForm, "加载课次", url, nvc, delegate(String data) {
				             	JArray jsonArray = JArray.Parse(data);
				             	if(jsonArray.Count > 0) {
				             		foreach(JObject lessonObj in jsonArray) {
				             			String itemText = "";
			                			
			                			String lessonOrder = lessonObj["lessonOrder"].ToString();
										String stateName = lessonObj["stateName"].ToString();
										// Builds the tile text from lessonOrder and stateName:
										// order 3 gives 课次3 followed by the state name in
										// full-width brackets.
										itemText = "课次"+lessonOrder+"（"+stateName+"）";
										
			                			String beginTime = lessonObj["beginTime"].ToString();
										String endTime = lessonObj["endTime"].ToString();
										if(!String.IsNullOrWhiteSpace(beginTime) && !String.IsNullOrWhiteSpace(endTime)) {
											// When both times are set, appends beginTime in full
											// and endTime from character 11 onward, so an endTime
											// of the form yyyy-MM-dd HH:mm keeps only HH:mm. If
											// either time is blank or whitespace, 不限时 is appended
											// instead.
											itemText += beginTime + "～" + endTime.Substring(11);
										} else {
											itemText += "不限时";
										}
			                			
			                			ListViewItem item = new ListViewItem(itemText);
			                			item.Tag = lessonObj;
			                			this.lvTrainLesson.Items.Add(item);
			                		}
				             	}
				             }, delegate(String msg) {
				             	MessageBox.Show(msg, "提醒");
				             });
					}
				}
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}
		
		/// <summary>
		/// Reads classId and id from the selected lesson's JSON Tag and requests that lesson's
		/// sign-in records.
		/// </summary>
		void lvTrainLesson_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				if(this.lvTrainLesson.SelectedItems.Count > 0) {
					ListViewItem item = this.lvTrainLesson.SelectedItems[0];
					JObject obj = (JObject)item.Tag;
					if(obj != null) {
						String classId = obj["classId"].ToString();
						String lessonId = obj["id"].ToString();
						
						String url = "/hw/trainClassSigninService/findAllWithNameByLessonId.action";
						NameValueCollection nvc = new NameValueCollection();
						nvc.Add("classId", classId);
						nvc.Add("lessonId", lessonId);
						
						// Layout is suspended before the request and resumed in both the success
						// and the failure callback. As a result, the panel is laid out once, after
						// all detail controls have been added.
						flowLayoutPanelList.SuspendLayout();
						this.flowLayoutPanelList.Controls.Clear();
						
						AppHttp.Post(ParentForm, "加载学生", url, nvc, delegate(String data) {
				             	JArray jsonArray = JArray.Parse(data);
				             	if(jsonArray.Count > 0) {
				             		foreach(JObject signinObj in jsonArray) {
			                			// Copies the lesson's id, order, state id and state name
			                			// into each sign-in record, so the detail control gets the
			                			// lesson data together with the record.
			                			signinObj["lessonId"] = obj["id"];
			                			signinObj["lessonOrder"] = obj["lessonOrder"];
			                			signinObj["lessonStateId"] = obj["stateId"];
			                			signinObj["lessonStateName"] = obj["stateName"];
			                			// Each detail control receives this control's bound
			                			// variables and its record before its InitModule runs.
			                			UCTrainClassSigninDetail ucLook = new UCTrainClassSigninDetail();
			                			AppUtils.BindVars(this, ucLook);
			                			ucLook.trainClassSignin = signinObj;
			                             ucLook.InitModule();
			                			this.flowLayoutPanelList.Controls.Add(ucLook);
			                		}
				             	}
				             	flowLayoutPanelList.ResumeLayout(false);
								flowLayoutPanelList.PerformLayout();
				             }, delegate(String msg) {
				             	flowLayoutPanelList.ResumeLayout(false);
								flowLayoutPanelList.PerformLayout();
				             	MessageBox.Show(msg, "提醒");
				             });
					}
				}
			} catch(Exception ex) {
				MessageBox.Show(ex.Message, "提醒");
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null){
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
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.lvTrainClass = new System.Windows.Forms.ListView();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.lvTrainLesson = new System.Windows.Forms.ListView();
			this.flowLayoutPanelList = new System.Windows.Forms.FlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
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
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(1020, 655);
			this.splitContainer1.SplitterDistance = 200;
			this.splitContainer1.SplitterWidth = 5;
			this.splitContainer1.TabIndex = 2;
			// 
			// lvTrainClass
			// 
			this.lvTrainClass.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTrainClass.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lvTrainClass.HideSelection = false;
			this.lvTrainClass.Location = new System.Drawing.Point(0, 0);
			this.lvTrainClass.Margin = new System.Windows.Forms.Padding(4);
			this.lvTrainClass.MultiSelect = false;
			this.lvTrainClass.Name = "lvTrainClass";
			this.lvTrainClass.Size = new System.Drawing.Size(200, 655);
			this.lvTrainClass.TabIndex = 0;
			this.lvTrainClass.TileSize = new System.Drawing.Size(196, 28);
			this.lvTrainClass.UseCompatibleStateImageBehavior = false;
			this.lvTrainClass.View = System.Windows.Forms.View.Tile;
			this.lvTrainClass.SelectedIndexChanged += new System.EventHandler(this.lvTrainClass_SelectedIndexChanged);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Margin = new System.Windows.Forms.Padding(4);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.lvTrainLesson);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.flowLayoutPanelList);
			this.splitContainer2.Size = new System.Drawing.Size(815, 655);
			this.splitContainer2.SplitterDistance = 292;
			this.splitContainer2.SplitterWidth = 5;
			this.splitContainer2.TabIndex = 1;
			// 
			// lvTrainLesson
			// 
			this.lvTrainLesson.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTrainLesson.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lvTrainLesson.HideSelection = false;
			this.lvTrainLesson.Location = new System.Drawing.Point(0, 0);
			this.lvTrainLesson.Margin = new System.Windows.Forms.Padding(4);
			this.lvTrainLesson.MultiSelect = false;
			this.lvTrainLesson.Name = "lvTrainLesson";
			this.lvTrainLesson.Size = new System.Drawing.Size(292, 655);
			this.lvTrainLesson.TabIndex = 1;
			this.lvTrainLesson.TileSize = new System.Drawing.Size(308, 28);
			this.lvTrainLesson.UseCompatibleStateImageBehavior = false;
			this.lvTrainLesson.View = System.Windows.Forms.View.Tile;
			this.lvTrainLesson.SelectedIndexChanged += new System.EventHandler(this.lvTrainLesson_SelectedIndexChanged);
			// 
			// flowLayoutPanelList
			// 
			this.flowLayoutPanelList.BackColor = System.Drawing.SystemColors.Window;
			this.flowLayoutPanelList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flowLayoutPanelList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanelList.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanelList.Margin = new System.Windows.Forms.Padding(4);
			this.flowLayoutPanelList.Name = "flowLayoutPanelList";
			this.flowLayoutPanelList.Size = new System.Drawing.Size(518, 655);
			this.flowLayoutPanelList.TabIndex = 0;
			// 
			// UCTrainClassLook
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "UCTrainClassLook";
			this.Size = new System.Drawing.Size(1020, 655);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
