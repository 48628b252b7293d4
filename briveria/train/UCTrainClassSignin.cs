/*
 * Shows the current user's training classes and, for a chosen class, that user's sign-in records
 * as detail controls in a flow panel. InitModule posts userId together with a fixed stateId of 4
 * and adds each returned class as a tile with its JSON object as the Tag. The selection handler
 * sends userId plus the classId and classTypeId from that Tag. Each returned record becomes a
 * UCTrainClassSigninDetail.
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
	/// 培训班课堂签到模块界面
	/// </summary>
	public class UCTrainClassSignin : UCBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListView lvTrainClass;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelList;
		
		/// <summary>
		/// 培训班课堂签到模块界面
		/// </summary>
		public UCTrainClassSignin()
		{
			InitializeComponent();
		}
		
		public override void InitModule()
		{
			try {
				string url = "/hw/trainClassService/findWithNameBySigninUserId.action";
				NameValueCollection nvc = new NameValueCollection();
				nvc.Add("userId", userInfo.Id.ToString());
				nvc.Add("stateId", "4");
				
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
		
		void lvTrainClass_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				// The handler also fires when the selection is cleared. The count check skips that
				// case and leaves the current panel contents in place.
				if(this.lvTrainClass.SelectedItems.Count > 0) {
					JObject classObj = (JObject)this.lvTrainClass.SelectedItems[0].Tag;
					if(classObj != null) {
						String classId = classObj["id"].ToString();
						String classTypeId = classObj["typeId"].ToString();
						
						string url = "/hw/trainClassSigninService/findAllWithNameByStudentUserId.action";
						NameValueCollection nvc = new NameValueCollection();
						nvc.Add("userId", userInfo.Id.ToString());
						nvc.Add("classId", classId);
						nvc.Add("classTypeId", classTypeId);
						
						// Suspends layout and clears the previous class's records before the
						// request. Both callbacks resume and perform layout, so the panel is laid
						// out whether the call succeeds or fails.
						flowLayoutPanelList.SuspendLayout();
						this.flowLayoutPanelList.Controls.Clear();
						
						AppHttp.Post(ParentForm, "加载课次", url, nvc, delegate(String data) {
				             	JArray jsonArray = JArray.Parse(data);
				             	if(jsonArray.Count > 0) {
				             		foreach(JObject lessonObj in jsonArray) {
			                			// Each record gets a new detail control, which receives
			                			// this control's bound variables and the record before its
			                			// InitModule runs. The controls are then added in array
			                			// order.
			                			UCTrainClassSigninDetail ucItem = new UCTrainClassSigninDetail();
			                			AppUtils.BindVars(this, ucItem);
			                			ucItem.trainClassSignin = lessonObj;
			                			ucItem.InitModule();
			                			flowLayoutPanelList.Controls.Add(ucItem);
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
				// Exceptions thrown while reading the Tag or building the request end up here and
				// are shown in a message box.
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
			this.flowLayoutPanelList = new System.Windows.Forms.FlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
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
			this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanelList);
			this.splitContainer1.Size = new System.Drawing.Size(1179, 602);
			this.splitContainer1.SplitterDistance = 233;
			this.splitContainer1.SplitterWidth = 5;
			this.splitContainer1.TabIndex = 1;
			// 
			// lvTrainClass
			// 
			this.lvTrainClass.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTrainClass.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lvTrainClass.GridLines = true;
			this.lvTrainClass.HideSelection = false;
			this.lvTrainClass.Location = new System.Drawing.Point(0, 0);
			this.lvTrainClass.Margin = new System.Windows.Forms.Padding(4);
			this.lvTrainClass.MultiSelect = false;
			this.lvTrainClass.Name = "lvTrainClass";
			this.lvTrainClass.Size = new System.Drawing.Size(233, 602);
			this.lvTrainClass.TabIndex = 0;
			this.lvTrainClass.TileSize = new System.Drawing.Size(296, 28);
			this.lvTrainClass.UseCompatibleStateImageBehavior = false;
			this.lvTrainClass.View = System.Windows.Forms.View.Tile;
			this.lvTrainClass.SelectedIndexChanged += new System.EventHandler(this.lvTrainClass_SelectedIndexChanged);
			// 
			// flowLayoutPanelList
			// 
			this.flowLayoutPanelList.BackColor = System.Drawing.SystemColors.Window;
			this.flowLayoutPanelList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flowLayoutPanelList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanelList.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanelList.Margin = new System.Windows.Forms.Padding(4);
			this.flowLayoutPanelList.Name = "flowLayoutPanelList";
			this.flowLayoutPanelList.Size = new System.Drawing.Size(941, 602);
			this.flowLayoutPanelList.TabIndex = 0;
			// 
			// UCTrainClassSignin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "UCTrainClassSignin";
			this.Size = new System.Drawing.Size(1179, 602);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
