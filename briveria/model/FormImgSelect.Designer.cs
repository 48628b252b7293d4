namespace briveria.model {
	partial class FormImgSelect {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImgSelect));
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.lvImg = new System.Windows.Forms.ListView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPageNext = new CCWin.SkinControl.SkinButton();
			this.btnPagePrev = new CCWin.SkinControl.SkinButton();
			this.lblPageTips = new System.Windows.Forms.Label();
			this.tvCategory = new System.Windows.Forms.TreeView();
			this.panelBtn = new System.Windows.Forms.Panel();
			this.btnCancel = new CCWin.SkinControl.SkinButton();
			this.btnOk = new CCWin.SkinControl.SkinButton();
			this.panel1.SuspendLayout();
			this.panelBtn.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTree.Images.SetKeyName(0, "tree_folder.png");
			this.imageListTree.Images.SetKeyName(1, "tree_item.png");
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "img.png");
			// 
			// lvImg
			// 
			this.lvImg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvImg.HideSelection = false;
			this.lvImg.LargeImageList = this.imageList;
			this.lvImg.Location = new System.Drawing.Point(269, 28);
			this.lvImg.Margin = new System.Windows.Forms.Padding(4);
			this.lvImg.MultiSelect = false;
			this.lvImg.Name = "lvImg";
			this.lvImg.Size = new System.Drawing.Size(990, 567);
			this.lvImg.TabIndex = 35;
			this.lvImg.UseCompatibleStateImageBehavior = false;
			this.lvImg.DoubleClick += new System.EventHandler(this.lvImg_DoubleClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnPageNext);
			this.panel1.Controls.Add(this.btnPagePrev);
			this.panel1.Controls.Add(this.lblPageTips);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(269, 595);
			this.panel1.Margin = new System.Windows.Forms.Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(990, 45);
			this.panel1.TabIndex = 37;
			// 
			// btnPageNext
			// 
			this.btnPageNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPageNext.BackColor = System.Drawing.Color.Transparent;
			this.btnPageNext.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnPageNext.DownBack = global::briveria.Properties.Resources.btn_red_down;
			this.btnPageNext.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnPageNext.Location = new System.Drawing.Point(934, 9);
			this.btnPageNext.Margin = new System.Windows.Forms.Padding(4);
			this.btnPageNext.MouseBack = global::briveria.Properties.Resources.btn_red_down;
			this.btnPageNext.Name = "btnPageNext";
			this.btnPageNext.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
			this.btnPageNext.Size = new System.Drawing.Size(39, 29);
			this.btnPageNext.TabIndex = 9;
			this.btnPageNext.Text = ">>";
			this.btnPageNext.UseVisualStyleBackColor = false;
			this.btnPageNext.Click += new System.EventHandler(this.btnPageNext_Click);
			// 
			// btnPagePrev
			// 
			this.btnPagePrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPagePrev.BackColor = System.Drawing.Color.Transparent;
			this.btnPagePrev.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnPagePrev.DownBack = global::briveria.Properties.Resources.btn_red_down;
			this.btnPagePrev.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnPagePrev.Location = new System.Drawing.Point(887, 9);
			this.btnPagePrev.Margin = new System.Windows.Forms.Padding(4);
			this.btnPagePrev.MouseBack = global::briveria.Properties.Resources.btn_red_down;
			this.btnPagePrev.Name = "btnPagePrev";
			this.btnPagePrev.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
			this.btnPagePrev.Size = new System.Drawing.Size(39, 29);
			this.btnPagePrev.TabIndex = 8;
			this.btnPagePrev.Text = "<<";
			this.btnPagePrev.UseVisualStyleBackColor = false;
			this.btnPagePrev.Click += new System.EventHandler(this.btnPagePrev_Click);
			// 
			// lblPageTips
			// 
			this.lblPageTips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPageTips.Location = new System.Drawing.Point(522, 9);
			this.lblPageTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblPageTips.Name = "lblPageTips";
			this.lblPageTips.Size = new System.Drawing.Size(357, 29);
			this.lblPageTips.TabIndex = 7;
			this.lblPageTips.Text = "0/0";
			this.lblPageTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tvCategory
			// 
			this.tvCategory.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvCategory.ImageIndex = 0;
			this.tvCategory.ImageList = this.imageListTree;
			this.tvCategory.ItemHeight = 20;
			this.tvCategory.Location = new System.Drawing.Point(4, 28);
			this.tvCategory.Margin = new System.Windows.Forms.Padding(4);
			this.tvCategory.Name = "tvCategory";
			this.tvCategory.SelectedImageIndex = 0;
			this.tvCategory.Size = new System.Drawing.Size(265, 612);
			this.tvCategory.TabIndex = 36;
			this.tvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCategory_AfterSelect);
			// 
			// panelBtn
			// 
			this.panelBtn.Controls.Add(this.btnCancel);
			this.panelBtn.Controls.Add(this.btnOk);
			this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBtn.Location = new System.Drawing.Point(4, 640);
			this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
			this.panelBtn.Name = "panelBtn";
			this.panelBtn.Size = new System.Drawing.Size(1255, 62);
			this.panelBtn.TabIndex = 34;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
			this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnCancel.Location = new System.Drawing.Point(1113, 18);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
			this.btnCancel.Size = new System.Drawing.Size(100, 29);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.BackColor = System.Drawing.Color.Transparent;
			this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnOk.DownBack = global::briveria.Properties.Resources.btn_red_down;
			this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.btnOk.Location = new System.Drawing.Point(1005, 18);
			this.btnOk.Margin = new System.Windows.Forms.Padding(4);
			this.btnOk.MouseBack = global::briveria.Properties.Resources.btn_red_down;
			this.btnOk.Name = "btnOk";
			this.btnOk.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
			this.btnOk.Size = new System.Drawing.Size(100, 29);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = false;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// FormImgSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1263, 706);
			this.Controls.Add(this.lvImg);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tvCategory);
			this.Controls.Add(this.panelBtn);
			this.Name = "FormImgSelect";
			this.Text = "选择素材图片";
			this.Load += new System.EventHandler(this.FormImgSelect_Load);
			this.panel1.ResumeLayout(false);
			this.panelBtn.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.ImageList imageListTree;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ListView lvImg;
		private System.Windows.Forms.Panel panel1;
		private CCWin.SkinControl.SkinButton btnPageNext;
		private CCWin.SkinControl.SkinButton btnPagePrev;
		private System.Windows.Forms.Label lblPageTips;
		private System.Windows.Forms.TreeView tvCategory;
		private System.Windows.Forms.Panel panelBtn;
		private CCWin.SkinControl.SkinButton btnCancel;
		private CCWin.SkinControl.SkinButton btnOk;
    }
}
