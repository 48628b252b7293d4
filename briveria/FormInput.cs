using System;
using System.Drawing;
using System.Windows.Forms;

namespace briveria
{
    /// <summary>
    /// 输入一段文字（如作业批注）：inputTitle 为窗口标题，inputText 进出都是文字
    /// </summary>
    public class FormInput : FormBase
    {
        public string inputTitle = "";              //窗口标题
        public string inputText = "";               //输入的文字

        private TextBox txInput;
        private Button btnOk;
        private Button btnCancel;

        public FormInput()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txInput = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // txInput
            // 
            this.txInput.Font = new Font("微软雅黑", 10.5F);
            this.txInput.Location = new Point(12, 40);
            this.txInput.Multiline = true;
            this.txInput.Name = "txInput";
            this.txInput.ScrollBars = ScrollBars.Vertical;
            this.txInput.Size = new Size(416, 180);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(248, 232);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(343, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormInput
            // 
            this.ClientSize = new Size(440, 274);
            this.Controls.Add(this.txInput);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormInput";
            this.Text = "输入";
            this.Load += new EventHandler(this.FormInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FormInput_Load(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(inputTitle))
                {
                    this.Text = inputTitle;
                }
                this.txInput.Text = inputText;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                inputText = this.txInput.Text;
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
