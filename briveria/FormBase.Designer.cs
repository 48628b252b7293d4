namespace briveria
{
    partial class FormBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this.SuspendLayout();
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(227)))), ((int)(((byte)(215)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.CaptionFont = new System.Drawing.Font("宋体", 10.8F);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.CloseBoxSize = new System.Drawing.Size(32, 23);
            this.CloseDownBack = global::briveria.Properties.Resources.form_close_down;
            this.CloseMouseBack = global::briveria.Properties.Resources.form_close_normal;
            this.CloseNormlBack = global::briveria.Properties.Resources.form_close_white;
            this.ControlBoxOffset = new System.Drawing.Point(2, 3);
            this.EffectBack = System.Drawing.Color.Gray;
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxDownBack = global::briveria.Properties.Resources.form_max_down;
            this.MaximizeBox = false;
            this.MaxMouseBack = global::briveria.Properties.Resources.form_max_normal;
            this.MaxNormlBack = global::briveria.Properties.Resources.form_max_white;
            this.MaxSize = new System.Drawing.Size(32, 23);
            this.MiniDownBack = global::briveria.Properties.Resources.form_min_down;
            this.MinimizeBox = false;
            this.MiniMouseBack = global::briveria.Properties.Resources.form_min_normal;
            this.MiniNormlBack = global::briveria.Properties.Resources.form_min_white;
            this.MiniSize = new System.Drawing.Size(32, 23);
            this.Name = "FormBase";
            this.RestoreDownBack = global::briveria.Properties.Resources.form_restore_down;
            this.RestoreMouseBack = global::briveria.Properties.Resources.form_restore_normal;
            this.RestoreNormlBack = global::briveria.Properties.Resources.form_restore_white;
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "书法e学宝";
            this.TitleCenter = true;
            this.TitleColor = System.Drawing.Color.White;
            this.Deactivate += new System.EventHandler(this.FormBase_Deactivate);
            this.ResizeEnd += new System.EventHandler(this.FormBase_ResizeEnd);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
