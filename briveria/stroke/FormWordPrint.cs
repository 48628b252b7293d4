using System;
using System.Drawing;
using System.Windows.Forms;

namespace briveria.stroke
{
    /// <summary>
    /// 造字导出图片选项：是否带米字格/九宫格、是否带笔画，确定后由调用方选文件并导出
    /// </summary>
    public class FormWordPrint : FormBase
    {
        public bool hasGrid = true;         //需要格子
        public bool hasContent = true;      //需要笔画

        private CheckBox cbxGrid;
        private CheckBox cbxContent;
        private Button btnOk;
        private Button btnCancel;

        public FormWordPrint()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cbxGrid = new CheckBox();
            this.cbxContent = new CheckBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.cbxGrid.Text = "米字格/九宫格";
            this.cbxGrid.Location = new Point(40, 50);
            this.cbxGrid.Size = new Size(200, 26);
            this.cbxContent.Text = "笔画";
            this.cbxContent.Location = new Point(40, 82);
            this.cbxContent.Size = new Size(200, 26);
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(40, 130);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(150, 130);
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.cbxGrid);
            this.Controls.Add(this.cbxContent);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(290, 180);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导出图片";
            this.Load += new EventHandler(this.FormWordPrint_Load);
            this.ResumeLayout(false);
        }

        private void FormWordPrint_Load(object sender, EventArgs e)
        {
            cbxGrid.Checked = hasGrid;
            cbxContent.Checked = hasContent;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!cbxGrid.Checked && !cbxContent.Checked)
                {
                    MessageBox.Show("请至少选择一项要导出的内容", "提示");
                    return;
                }
                hasGrid = cbxGrid.Checked;
                hasContent = cbxContent.Checked;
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
