/*
 * Shows the current user's training classes and, for a chosen class, the reward cards that user
 * received in it. InitModule fills the class list with a POST keyed on userId and stores each JSON
 * object as the tile's Tag. The selection handler reads the class id from that Tag, clears the
 * card list and requests the cards for that class and user. addLvItem turns each card object into
 * an icon item whose image comes from imageListReward.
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
	/// 培训班奖励模块界面
	/// </summary>
	public class UCTrainClassReward : UCBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListReward;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListView lvTrainClass;
		private System.Windows.Forms.ListView lvReward;
		
		/// <summary>
		/// 培训班奖励模块界面
		/// </summary>
		public UCTrainClassReward()
		{
			InitializeComponent();
		}
		
		public override void InitModule()
		{
			try {
				string url = "/hw/trainClassService/findWithNameByStudentUserId.action";
				NameValueCollection nvc = new NameValueCollection();
				nvc.Add("userId", userInfo.Id.ToString());
				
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
				if(this.lvTrainClass.SelectedItems.Count > 0) {
					// Only the first selected item is used. lvTrainClass here does not turn off
					// multi-select, so when several tiles are selected the first in SelectedItems
					// is used.
					JObject classObj = (JObject)this.lvTrainClass.SelectedItems[0].Tag;
					if(classObj != null) {
						// The card list is cleared and RaltaFen.Utils.CollectGC is called before
						// the request, so the previous class's cards are gone even if the call
						// fails.
						this.lvReward.Items.Clear();
						RaltaFen.Utils.CollectGC();
						
						String classId = classObj["id"].ToString();
						
						String url = "/hw/trainRewardCardService/findByClassId.action";
						NameValueCollection nvc = new NameValueCollection();
						nvc.Add("classId", classId);
						nvc.Add("userId", userInfo.Id.ToString());
						
						AppHttp.Post(ParentForm, "加载奖励卡", url, nvc, delegate(String data) {
				             	JArray jsonArray = JArray.Parse(data);
				             	if(jsonArray.Count > 0) {
				             		foreach(JObject obj in jsonArray) {
				             			addLvItem(obj);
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
		/// Item text is the type name and the reward time on two lines. The image key is built from
		/// typeId: typeId 2 gives reward_card2.png, one of the four keys set in
		/// InitializeComponent. The card id is shown as the item's tooltip.
		/// </summary>
		private void addLvItem(JObject item)
		{
			String gotRewardTime = item["rewardTime"].ToString();
			String cardType = item["typeId"].ToString();
			String cardTypeName = item["typeName"].ToString();
			
			String imgageKey = "reward_card" + cardType + ".png";
			ListViewItem lvItem = new ListViewItem(cardTypeName + "\r\n" + gotRewardTime, imgageKey);
			lvItem.Tag = item;
			lvItem.ToolTipText = item["id"].ToString();
			this.lvReward.Items.Add(lvItem);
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTrainClassReward));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.lvTrainClass = new System.Windows.Forms.ListView();
			this.lvReward = new System.Windows.Forms.ListView();
			this.imageListReward = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListReward
			// 
			this.imageListReward.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListReward.ImageStream")));
			this.imageListReward.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListReward.Images.SetKeyName(0, "reward_card1.png");
			this.imageListReward.Images.SetKeyName(1, "reward_card2.png");
			this.imageListReward.Images.SetKeyName(2, "reward_card3.png");
			this.imageListReward.Images.SetKeyName(3, "reward_card4.png");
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
			this.splitContainer1.Panel2.Controls.Add(this.lvReward);
			this.splitContainer1.Size = new System.Drawing.Size(1180, 605);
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
			this.lvTrainClass.Size = new System.Drawing.Size(233, 605);
			this.lvTrainClass.TabIndex = 1;
			this.lvTrainClass.TileSize = new System.Drawing.Size(296, 28);
			this.lvTrainClass.UseCompatibleStateImageBehavior = false;
			this.lvTrainClass.View = System.Windows.Forms.View.Tile;
			this.lvTrainClass.SelectedIndexChanged += new System.EventHandler(this.lvTrainClass_SelectedIndexChanged);
			// 
			// lvReward
			// 
			this.lvReward.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvReward.HideSelection = false;
			this.lvReward.LargeImageList = this.imageListReward;
			this.lvReward.Location = new System.Drawing.Point(0, 0);
			this.lvReward.Margin = new System.Windows.Forms.Padding(4);
			this.lvReward.MultiSelect = false;
			this.lvReward.Name = "lvReward";
			this.lvReward.ShowItemToolTips = true;
			this.lvReward.Size = new System.Drawing.Size(942, 605);
			this.lvReward.SmallImageList = this.imageListReward;
			this.lvReward.TabIndex = 1;
			this.lvReward.UseCompatibleStateImageBehavior = false;
			// 
			// UCTrainClassReward
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "UCTrainClassReward";
			this.Size = new System.Drawing.Size(1180, 605);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
