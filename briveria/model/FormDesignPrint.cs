using System;
using System.Drawing;
using System.Windows.Forms;

namespace briveria.model
{
    /// <summary>
    /// 打印/导出图片选项：导出哪些图层（背景、网格线、网格内容、前景），确定后由调用方选文件并导出
    /// </summary>
    public class FormDesignPrint : FormBase
    {
        public bool hasBackground = true;   //需要背景
        public bool hasForeground = true;   //需要前景
        public bool hasGrid = true;         //需要网格线
        public bool hasContent = true;      //需要网格内容

        private CheckBox cbxBackground;
        private CheckBox cbxGrid;
        private CheckBox cbxContent;
        private CheckBox cbxForeground;
        private Button btnOk;
        private Button btnCancel;

        public FormDesignPrint()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cbxBackground = new CheckBox();
            this.cbxGrid = new CheckBox();
            this.cbxContent = new CheckBox();
            this.cbxForeground = new CheckBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            CheckBox[] cbxs = { cbxBackground, cbxGrid, cbxContent, cbxForeground };
            string[] texts = { "背景", "网格线", "网格内容", "前景" };
            for (int i = 0; i < cbxs.Length; i++)
            {
                cbxs[i].Text = texts[i];
                cbxs[i].Location = new Point(40, 50 + i * 32);
                cbxs[i].Size = new Size(200, 26);
                this.Controls.Add(cbxs[i]);
            }
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(40, 190);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(150, 190);
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(290, 240);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导出图片";
            this.Load += new EventHandler(this.FormDesignPrint_Load);
            this.ResumeLayout(false);
        }

        private void FormDesignPrint_Load(object sender, EventArgs e)
        {
            cbxBackground.Checked = hasBackground;
            cbxGrid.Checked = hasGrid;
            cbxContent.Checked = hasContent;
            cbxForeground.Checked = hasForeground;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!cbxBackground.Checked && !cbxGrid.Checked && !cbxContent.Checked && !cbxForeground.Checked)
                {
                    MessageBox.Show("请至少选择一项要导出的内容", "提示");
                    return;
                }
                hasBackground = cbxBackground.Checked;
                hasGrid = cbxGrid.Checked;
                hasContent = cbxContent.Checked;
                hasForeground = cbxForeground.Checked;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
