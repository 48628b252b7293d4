using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrileTro;

namespace briveria.model
{
    /// <summary>
    /// 画布属性：新建画布（design为null，确定后生成新画布）或修改已打开画布的名称、纸张大小、边距和边框
    /// </summary>
    public class FormModelDesign : FormBase
    {
        public JObject design = null;       //画布JSON对象

        private const string FRAME_LINE_COLOR = "#FF0000";

        private TextBox txName;
        private NumericUpDown numPageWidth;
        private NumericUpDown numPageHeight;
        private NumericUpDown numMarginTop;
        private NumericUpDown numMarginRight;
        private NumericUpDown numMarginBottom;
        private NumericUpDown numMarginLeft;
        private NumericUpDown numFrameLineWidth;
        private Button btnFrameLineColor;
        private Button btnOk;
        private Button btnCancel;

        public FormModelDesign()
        {
            InitializeComponent();
        }

        private NumericUpDown addNumber(string label, int row, int col, int min, int max)
        {
            Label lbl = new Label();
            lbl.Text = label;
            lbl.Location = new Point(20 + col * 250, 84 + row * 36);
            lbl.Size = new Size(90, 26);
            lbl.TextAlign = ContentAlignment.MiddleRight;
            NumericUpDown num = new NumericUpDown();
            num.Minimum = min;
            num.Maximum = max;
            num.Location = new Point(115 + col * 250, 84 + row * 36);
            num.Size = new Size(120, 26);
            this.Controls.Add(lbl);
            this.Controls.Add(num);
            return num;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lblName = new Label();
            lblName.Text = "名称";
            lblName.Location = new Point(20, 44);
            lblName.Size = new Size(90, 26);
            lblName.TextAlign = ContentAlignment.MiddleRight;
            this.txName = new TextBox();
            this.txName.Location = new Point(115, 44);
            this.txName.Size = new Size(370, 26);
            this.Controls.Add(lblName);
            this.Controls.Add(this.txName);
            this.numPageWidth = addNumber("纸张宽", 0, 0, 100, 10000);
            this.numPageHeight = addNumber("纸张高", 0, 1, 100, 10000);
            this.numMarginTop = addNumber("上边距", 1, 0, 0, 1000);
            this.numMarginBottom = addNumber("下边距", 1, 1, 0, 1000);
            this.numMarginLeft = addNumber("左边距", 2, 0, 0, 1000);
            this.numMarginRight = addNumber("右边距", 2, 1, 0, 1000);
            this.numFrameLineWidth = addNumber("边框线宽", 3, 0, 0, 100);
            this.btnFrameLineColor = new Button();
            this.btnFrameLineColor.Text = "边框颜色";
            this.btnFrameLineColor.Location = new Point(365, 84 + 3 * 36);
            this.btnFrameLineColor.Size = new Size(120, 26);
            this.btnFrameLineColor.Click += new EventHandler(this.btnFrameLineColor_Click);
            this.btnOk = new Button();
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(150, 250);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel = new Button();
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(260, 250);
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnFrameLineColor);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.ClientSize = new Size(510, 300);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建画布";
            this.Load += new EventHandler(this.FormModelDesign_Load);
            this.ResumeLayout(false);
        }

        private void FormModelDesign_Load(object sender, EventArgs e)
        {
            try
            {
                if (design != null)
                {
                    this.Text = "画布属性";
                    txName.Text = design["name"].ToString();
                    numPageWidth.Value = Convert.ToDecimal(design["pageWidth"]);
                    numPageHeight.Value = Convert.ToDecimal(design["pageHeight"]);
                    numMarginTop.Value = Convert.ToDecimal(design["marginTop"]);
                    numMarginRight.Value = Convert.ToDecimal(design["marginRight"]);
                    numMarginBottom.Value = Convert.ToDecimal(design["marginBottom"]);
                    numMarginLeft.Value = Convert.ToDecimal(design["marginLeft"]);
                    numFrameLineWidth.Value = Convert.ToDecimal(design["frameLineWidth"]);
                    btnFrameLineColor.BackColor = ColorTranslator.FromHtml(design["frameLineColor"].ToString());
                }
                else
                {
                    //默认大小与新增表格的默认位置相配（圆形表格的中心在纸张中间）
                    txName.Text = "新画布";
                    numPageWidth.Value = 900;
                    numPageHeight.Value = 750;
                    numMarginTop.Value = 20;
                    numMarginRight.Value = 20;
                    numMarginBottom.Value = 20;
                    numMarginLeft.Value = 20;
                    numFrameLineWidth.Value = 5;
                    btnFrameLineColor.BackColor = ColorTranslator.FromHtml(FRAME_LINE_COLOR);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnFrameLineColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDlg = new ColorDialog();
            colorDlg.Color = btnFrameLineColor.BackColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                btnFrameLineColor.BackColor = colorDlg.Color;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string name = txName.Text.Trim();
                if (string.IsNullOrWhiteSpace(name))
                {
                    MessageBox.Show("名称不能为空", "提示");
                    txName.Focus();
                    return;
                }
                if (numMarginLeft.Value + numMarginRight.Value >= numPageWidth.Value
                    || numMarginTop.Value + numMarginBottom.Value >= numPageHeight.Value)
                {
                    MessageBox.Show("边距不能超过纸张大小", "提示");
                    numMarginLeft.Focus();
                    return;
                }
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                if (design == null)
                {
                    design = new JObject();
                    design.Add("id", 0);
                    design.Add("name", name);
                    design.Add("orgId", 0);
                    design.Add("userId", AppEnv.USER_ID);
                    design.Add("userName", AppEnv.USER_NAME);
                    design.Add("createDate", now);
                    design.Add("designDate", now);
                    design.Add("background", "");
                    design.Add("foreground", "");
                    design.Add("tmpImage", "");
                    design.Add("lastModified", "");
                    design.Add("categories", new JArray());
                    design.Add("grids", new JArray());
                    design.Add("imgs", new JArray());
                    design.Add("operateGridIndex", -1);
                    design.Add("operateModelIndex", -1);
                }
                design["name"] = name;
                design["designDate"] = now;
                design["pageWidth"] = Convert.ToInt32(numPageWidth.Value);
                design["pageHeight"] = Convert.ToInt32(numPageHeight.Value);
                design["marginTop"] = Convert.ToInt32(numMarginTop.Value);
                design["marginRight"] = Convert.ToInt32(numMarginRight.Value);
                design["marginBottom"] = Convert.ToInt32(numMarginBottom.Value);
                design["marginLeft"] = Convert.ToInt32(numMarginLeft.Value);
                design["frameLineWidth"] = Convert.ToInt32(numFrameLineWidth.Value);
                design["frameLineColor"] = ColorTranslator.ToHtml(btnFrameLineColor.BackColor);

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
