namespace briveria.model
{
    partial class FormImgManager
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImgManager));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnRemoteImg = new CCWin.SkinControl.SkinButton();
            this.btnEdit = new CCWin.SkinControl.SkinButton();
            this.btnLocalImg = new CCWin.SkinControl.SkinButton();
            this.btnDel = new CCWin.SkinControl.SkinButton();
            this.btnAdd = new CCWin.SkinControl.SkinButton();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.lvImg = new System.Windows.Forms.ListView();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "img.png");
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnRemoteImg);
            this.panelBtn.Controls.Add(this.btnEdit);
            this.panelBtn.Controls.Add(this.btnLocalImg);
            this.panelBtn.Controls.Add(this.btnDel);
            this.panelBtn.Controls.Add(this.btnAdd);
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 500);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(868, 62);
            this.panelBtn.TabIndex = 30;
            // 
            // btnRemoteImg
            // 
            this.btnRemoteImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoteImg.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoteImg.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRemoteImg.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteImg.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRemoteImg.Location = new System.Drawing.Point(570, 18);
            this.btnRemoteImg.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemoteImg.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnRemoteImg.Name = "btnRemoteImg";
            this.btnRemoteImg.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnRemoteImg.Size = new System.Drawing.Size(100, 29);
            this.btnRemoteImg.TabIndex = 8;
            this.btnRemoteImg.Text = "云端图片";
            this.btnRemoteImg.UseVisualStyleBackColor = false;
            this.btnRemoteImg.Click += new System.EventHandler(this.btnRemoteImg_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnEdit.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnEdit.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnEdit.Location = new System.Drawing.Point(246, 18);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnEdit.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnEdit.Size = new System.Drawing.Size(100, 29);
            this.btnEdit.TabIndex = 7;
            this.btnEdit.Text = "修改";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnLocalImg
            // 
            this.btnLocalImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLocalImg.BackColor = System.Drawing.Color.Transparent;
            this.btnLocalImg.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnLocalImg.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnLocalImg.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnLocalImg.Location = new System.Drawing.Point(462, 18);
            this.btnLocalImg.Margin = new System.Windows.Forms.Padding(4);
            this.btnLocalImg.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnLocalImg.Name = "btnLocalImg";
            this.btnLocalImg.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnLocalImg.Size = new System.Drawing.Size(100, 29);
            this.btnLocalImg.TabIndex = 6;
            this.btnLocalImg.Text = "本地图片";
            this.btnLocalImg.UseVisualStyleBackColor = false;
            this.btnLocalImg.Click += new System.EventHandler(this.btnLocalImg_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDel.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnDel.Location = new System.Drawing.Point(354, 18);
            this.btnDel.Margin = new System.Windows.Forms.Padding(4);
            this.btnDel.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnDel.Name = "btnDel";
            this.btnDel.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnDel.Size = new System.Drawing.Size(100, 29);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAdd.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnAdd.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnAdd.Location = new System.Drawing.Point(138, 18);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdd.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnAdd.Size = new System.Drawing.Size(100, 29);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(747, 18);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(100, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "返回";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lvImg
            // 
            this.lvImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvImg.HideSelection = false;
            this.lvImg.LargeImageList = this.imageList;
            this.lvImg.Location = new System.Drawing.Point(4, 28);
            this.lvImg.Margin = new System.Windows.Forms.Padding(4);
            this.lvImg.MultiSelect = false;
            this.lvImg.Name = "lvImg";
            this.lvImg.Size = new System.Drawing.Size(868, 472);
            this.lvImg.TabIndex = 31;
            this.lvImg.UseCompatibleStateImageBehavior = false;
            // 
            // FormImgManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(876, 566);
            this.Controls.Add(this.lvImg);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormImgManager";
            this.Text = "图片管理";
            this.Load += new System.EventHandler(this.FormImgManager_Load);
            this.panelBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinButton btnRemoteImg;
        private CCWin.SkinControl.SkinButton btnEdit;
        private CCWin.SkinControl.SkinButton btnLocalImg;
        private CCWin.SkinControl.SkinButton btnDel;
        private CCWin.SkinControl.SkinButton btnAdd;
        private CCWin.SkinControl.SkinButton btnCancel;
        private System.Windows.Forms.ListView lvImg;
    }
}
