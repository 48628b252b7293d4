/*
 * Dialog for adding or editing one image's placement, held as a JObject with position x/y/z,
 * width, height, angle and a keep-aspect-ratio flag. A caller sets img before showing the form to
 * edit it, or leaves it null to add one, in which case designId and gridId are needed. Load copies
 * an existing img into the numeric boxes; otherwise the designer defaults stay. OK checks that no
 * box is blank, then writes the values back into img and closes with DialogResult.OK, so the
 * caller reads img afterwards; Cancel closes without touching img.
 */
namespace briveria.model
{
    using CCWin.SkinControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;

    public class FormImgDesign : FormBase
    {
        /// <summary>
        /// Only written into a newly created img; editing keeps the img's own designId.
        /// </summary>
        public int designId;

        public int gridId;

        /// <summary>
        /// Null means add mode. In edit mode OK changes this same object in place, so anyone else
        /// holding it sees the new values.
        /// </summary>
        public JObject img;

        private IContainer components;

        private Panel panelBtn;

        private SkinButton btnCancel;

        private SkinButton btnOk;

        private SkinCheckBox cbxKeepAspectRatio;

        private Label lblAngle;

        private NumericUpDown numAngle;

        private NumericUpDown numZ;

        private Label lblLocationZ;

        private NumericUpDown numHeight;

        private NumericUpDown numWidth;

        private NumericUpDown numY;

        private NumericUpDown numX;

        private Label lblSizeHeight;

        private Label lblSizeWidth;

        private Label lblSize;

        private Label lblLocationY;

        private Label lblLocationX;

        private Label lblLocation;

        public FormImgDesign()
        {
            this.InitializeComponent();
        }

        private void FormImgDesign_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.img != null)
                {
                    // Setting Value outside a box's Minimum/Maximum throws, so loading stops there
                    // and the message box is shown. For example, a stored width of 3 is below the
                    // minimum of 5, so height, angle and the flag keep their defaults.
                    this.numX.Value = Convert.ToDecimal(this.img["x"]);
                    this.numY.Value = Convert.ToDecimal(this.img["y"]);
                    this.numZ.Value = Convert.ToDecimal(this.img["z"]);
                    this.numWidth.Value = Convert.ToDecimal(this.img["width"]);
                    this.numHeight.Value = Convert.ToDecimal(this.img["height"]);
                    this.numAngle.Value = Convert.ToDecimal(this.img["angle"]);
                    // Only 1 checks the box; 0, any other number or a missing key unchecks it.
                    int keepAspectRatio = Convert.ToInt32(this.img["keepAspectRatio"]);
                    if (keepAspectRatio == 1)
                    {
                        this.cbxKeepAspectRatio.Checked = true;
                    }
                    else
                    {
                        this.cbxKeepAspectRatio.Checked = false;
                    }
                    this.Text = "编辑图片相关参数";
                }
                else
                {
                    this.Text = "新增图片相关参数";
                }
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
                // Value is always a number within range, but the user can clear the typed text, so
                // each box's Text is tested and then parsed. Text that Convert.ToInt32 cannot
                // parse throws, and the dialog stays open.
                string xText = this.numX.Text;
                if (string.IsNullOrWhiteSpace(xText))
                {
                    MessageBox.Show("位置【左】不能为空", "提示");
                    this.numX.Focus();
                    return;
                }
                string yText = this.numY.Text;
                if (string.IsNullOrWhiteSpace(yText))
                {
                    MessageBox.Show("位置【上】不能为空", "提示");
                    this.numY.Focus();
                    return;
                }
                string zText = this.numZ.Text;
                if (string.IsNullOrWhiteSpace(zText))
                {
                    MessageBox.Show("位置【深】不能为空", "提示");
                    this.numZ.Focus();
                    return;
                }
                string widthText = this.numWidth.Text;
                if (string.IsNullOrWhiteSpace(widthText))
                {
                    MessageBox.Show("大小【宽】不能为空", "提示");
                    this.numWidth.Focus();
                    return;
                }
                string heightText = this.numHeight.Text;
                if (string.IsNullOrWhiteSpace(heightText))
                {
                    MessageBox.Show("大小【高】不能为空", "提示");
                    this.numHeight.Focus();
                    return;
                }
                string angleText = this.numAngle.Text;
                if (string.IsNullOrWhiteSpace(angleText))
                {
                    MessageBox.Show("角度不能为空", "提示");
                    this.numAngle.Focus();
                    return;
                }
                int keepAspectRatio = this.cbxKeepAspectRatio.Checked ? 1 : 0;
                // A new image is given id 0.
                int imgId = 0;
                if (this.img == null)
                {
                    this.img = new JObject();
                    this.img.Add("id", imgId);
                    this.img.Add("designId", this.designId);
                    this.img.Add("gridId", this.gridId);
                    this.img.Add("x", Convert.ToInt32(xText));
                    this.img.Add("y", Convert.ToInt32(yText));
                    this.img.Add("z", Convert.ToInt32(zText));
                    this.img.Add("width", Convert.ToInt32(widthText));
                    this.img.Add("height", Convert.ToInt32(heightText));
                    this.img.Add("angle", Convert.ToInt32(angleText));
                    this.img.Add("keepAspectRatio", keepAspectRatio);
                    // Category and material ids start at 0 and are set only on creation; the edit
                    // branch leaves whatever the img already holds.
                    this.img.Add("categoryId", 0);
                    this.img.Add("materialId", 0);
                }
                else
                {
                    // Editing overwrites only the seven placement fields; id, designId, gridId,
                    // categoryId and materialId keep their values.
                    imgId = Convert.ToInt32(this.img["id"]);
                    this.img["x"] = Convert.ToInt32(xText);
                    this.img["y"] = Convert.ToInt32(yText);
                    this.img["z"] = Convert.ToInt32(zText);
                    this.img["width"] = Convert.ToInt32(widthText);
                    this.img["height"] = Convert.ToInt32(heightText);
                    this.img["angle"] = Convert.ToInt32(angleText);
                    this.img["keepAspectRatio"] = keepAspectRatio;
                }
                // This value is what ShowDialog returns to the caller, telling OK apart from
                // Cancel.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel leaves img exactly as the caller passed it.
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Frees the components container created in InitializeComponent before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the ranges that bound both loading and input: x, y and z 0 to 4000, width and
        /// height 5 to 8000 (default 50), angle 0 to 360 (default 90). Keep-aspect-ratio starts
        /// checked. It also wires the Load and Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.cbxKeepAspectRatio = new CCWin.SkinControl.SkinCheckBox();
            this.lblAngle = new System.Windows.Forms.Label();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.numZ = new System.Windows.Forms.NumericUpDown();
            this.lblLocationZ = new System.Windows.Forms.Label();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.lblSizeHeight = new System.Windows.Forms.Label();
            this.lblSizeWidth = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblLocationY = new System.Windows.Forms.Label();
            this.lblLocationX = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.panelBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            this.SuspendLayout();
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 182);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(490, 62);
            this.panelBtn.TabIndex = 30;
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(347, 17);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.DownBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOk.Location = new System.Drawing.Point(240, 17);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOk.MouseBack = global::briveria.Properties.Resources.btn_red_down;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = global::briveria.Properties.Resources.btn_red_normal;
            this.btnOk.Size = new System.Drawing.Size(100, 28);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(btnOk_Click);
            this.cbxKeepAspectRatio.AutoSize = true;
            this.cbxKeepAspectRatio.BackColor = System.Drawing.Color.Transparent;
            this.cbxKeepAspectRatio.BaseColor = System.Drawing.Color.FromArgb(238, 72, 39);
            this.cbxKeepAspectRatio.Checked = true;
            this.cbxKeepAspectRatio.CheckState = CheckState.Checked;
            this.cbxKeepAspectRatio.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxKeepAspectRatio.DownBack = null;
            this.cbxKeepAspectRatio.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cbxKeepAspectRatio.LightEffect = false;
            this.cbxKeepAspectRatio.Location = new System.Drawing.Point(269, 130);
            this.cbxKeepAspectRatio.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxKeepAspectRatio.MouseBack = null;
            this.cbxKeepAspectRatio.Name = "cbxKeepAspectRatio";
            this.cbxKeepAspectRatio.NormlBack = null;
            this.cbxKeepAspectRatio.SelectedDownBack = null;
            this.cbxKeepAspectRatio.SelectedMouseBack = null;
            this.cbxKeepAspectRatio.SelectedNormlBack = null;
            this.cbxKeepAspectRatio.Size = new System.Drawing.Size(104, 19);
            this.cbxKeepAspectRatio.TabIndex = 101;
            this.cbxKeepAspectRatio.Text = "保持纵横比";
            this.cbxKeepAspectRatio.UseVisualStyleBackColor = false;
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(107, 132);
            this.lblAngle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(37, 15);
            this.lblAngle.TabIndex = 99;
            this.lblAngle.Text = "角度";
            this.numAngle.Location = new System.Drawing.Point(158, 127);
            this.numAngle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            int[] bits = new int[4];
            bits[0] = 360;
            this.numAngle.Maximum = new decimal(bits);
            this.numAngle.Name = "numAngle";
            this.numAngle.Size = new System.Drawing.Size(72, 25);
            this.numAngle.TabIndex = 100;
            int[] bits2 = new int[4];
            bits2[0] = 90;
            this.numAngle.Value = new decimal(bits2);
            this.numZ.Location = new System.Drawing.Point(382, 59);
            this.numZ.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            int[] bits3 = new int[4];
            bits3[0] = 4000;
            this.numZ.Maximum = new decimal(bits3);
            this.numZ.Name = "numZ";
            this.numZ.Size = new System.Drawing.Size(72, 25);
            this.numZ.TabIndex = 98;
            this.lblLocationZ.AutoSize = true;
            this.lblLocationZ.Location = new System.Drawing.Point(355, 63);
            this.lblLocationZ.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocationZ.Name = "lblLocationZ";
            this.lblLocationZ.Size = new System.Drawing.Size(15, 15);
            this.lblLocationZ.TabIndex = 97;
            this.lblLocationZ.Text = "Z";
            this.numHeight.Location = new System.Drawing.Point(269, 93);
            this.numHeight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            int[] bits4 = new int[4];
            bits4[0] = 8000;
            this.numHeight.Maximum = new decimal(bits4);
            int[] bits5 = new int[4];
            bits5[0] = 5;
            this.numHeight.Minimum = new decimal(bits5);
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(72, 25);
            this.numHeight.TabIndex = 96;
            int[] bits6 = new int[4];
            bits6[0] = 50;
            this.numHeight.Value = new decimal(bits6);
            this.numWidth.Location = new System.Drawing.Point(158, 93);
            this.numWidth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            int[] bits7 = new int[4];
            bits7[0] = 8000;
            this.numWidth.Maximum = new decimal(bits7);
            int[] bits8 = new int[4];
            bits8[0] = 5;
            this.numWidth.Minimum = new decimal(bits8);
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(72, 25);
            this.numWidth.TabIndex = 95;
            int[] bits9 = new int[4];
            bits9[0] = 50;
            this.numWidth.Value = new decimal(bits9);
            this.numY.Location = new System.Drawing.Point(269, 59);
            this.numY.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            int[] bits10 = new int[4];
            bits10[0] = 4000;
            this.numY.Maximum = new decimal(bits10);
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(72, 25);
            this.numY.TabIndex = 94;
            this.numX.Location = new System.Drawing.Point(158, 59);
            this.numX.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            int[] bits11 = new int[4];
            bits11[0] = 4000;
            this.numX.Maximum = new decimal(bits11);
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(72, 25);
            this.numX.TabIndex = 93;
            this.lblSizeHeight.AutoSize = true;
            this.lblSizeHeight.Location = new System.Drawing.Point(238, 97);
            this.lblSizeHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSizeHeight.Name = "lblSizeHeight";
            this.lblSizeHeight.Size = new System.Drawing.Size(22, 15);
            this.lblSizeHeight.TabIndex = 92;
            this.lblSizeHeight.Text = "高";
            this.lblSizeWidth.AutoSize = true;
            this.lblSizeWidth.Location = new System.Drawing.Point(127, 97);
            this.lblSizeWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSizeWidth.Name = "lblSizeWidth";
            this.lblSizeWidth.Size = new System.Drawing.Size(22, 15);
            this.lblSizeWidth.TabIndex = 91;
            this.lblSizeWidth.Text = "宽";
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(45, 97);
            this.lblSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(67, 15);
            this.lblSize.TabIndex = 90;
            this.lblSize.Text = "图片大小";
            this.lblLocationY.AutoSize = true;
            this.lblLocationY.Location = new System.Drawing.Point(242, 63);
            this.lblLocationY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocationY.Name = "lblLocationY";
            this.lblLocationY.Size = new System.Drawing.Size(15, 15);
            this.lblLocationY.TabIndex = 89;
            this.lblLocationY.Text = "Y";
            this.lblLocationX.AutoSize = true;
            this.lblLocationX.Location = new System.Drawing.Point(131, 63);
            this.lblLocationX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocationX.Name = "lblLocationX";
            this.lblLocationX.Size = new System.Drawing.Size(15, 15);
            this.lblLocationX.TabIndex = 88;
            this.lblLocationX.Text = "X";
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(45, 63);
            this.lblLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(67, 15);
            this.lblLocation.TabIndex = 87;
            this.lblLocation.Text = "图片位置";
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(498, 248);
            base.Controls.Add(this.cbxKeepAspectRatio);
            base.Controls.Add(this.lblAngle);
            base.Controls.Add(this.numAngle);
            base.Controls.Add(this.numZ);
            base.Controls.Add(this.lblLocationZ);
            base.Controls.Add(this.numHeight);
            base.Controls.Add(this.numWidth);
            base.Controls.Add(this.numY);
            base.Controls.Add(this.numX);
            base.Controls.Add(this.lblSizeHeight);
            base.Controls.Add(this.lblSizeWidth);
            base.Controls.Add(this.lblSize);
            base.Controls.Add(this.lblLocationY);
            base.Controls.Add(this.lblLocationX);
            base.Controls.Add(this.lblLocation);
            base.Controls.Add(this.panelBtn);
            base.Name = "FormImgDesign";
            this.Text = "图片相关参数";
            base.Load += new System.EventHandler(FormImgDesign_Load);
            this.panelBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
