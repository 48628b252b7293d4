namespace briveria.model
{
    partial class FormGridDesign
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSelectArticle = new CCWin.SkinControl.SkinButton();
            this.numZ = new System.Windows.Forms.NumericUpDown();
            this.lblLocationZ = new System.Windows.Forms.Label();
            this.numCellLineWidth = new System.Windows.Forms.NumericUpDown();
            this.numColNum = new System.Windows.Forms.NumericUpDown();
            this.numRowNum = new System.Windows.Forms.NumericUpDown();
            this.numColGap = new System.Windows.Forms.NumericUpDown();
            this.numRowGap = new System.Windows.Forms.NumericUpDown();
            this.numMargin = new System.Windows.Forms.NumericUpDown();
            this.numGridLineWidth = new System.Windows.Forms.NumericUpDown();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.cbxTextIndent = new CCWin.SkinControl.SkinCheckBox();
            this.cbxLeftToRight = new CCWin.SkinControl.SkinCheckBox();
            this.txSentence = new CCWin.SkinControl.SkinTextBox();
            this.btnCellLineColor = new System.Windows.Forms.Button();
            this.lblCellLineColor = new System.Windows.Forms.Label();
            this.lblCellLineWidth = new System.Windows.Forms.Label();
            this.btnGridLineColor = new System.Windows.Forms.Button();
            this.lblGridLineColor = new System.Windows.Forms.Label();
            this.lblGridLineWidth = new System.Windows.Forms.Label();
            this.lblMargin = new System.Windows.Forms.Label();
            this.panelPanParams = new System.Windows.Forms.Panel();
            this.lblAngle = new System.Windows.Forms.Label();
            this.lblRadius = new System.Windows.Forms.Label();
            this.numRadius = new System.Windows.Forms.NumericUpDown();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.lblColNum = new System.Windows.Forms.Label();
            this.lblRowNum = new System.Windows.Forms.Label();
            this.lblColGap = new System.Windows.Forms.Label();
            this.lblRowGap = new System.Windows.Forms.Label();
            this.lblPattern = new System.Windows.Forms.Label();
            this.flowLayoutPanelPattern = new System.Windows.Forms.FlowLayoutPanel();
            this.rbPatternNone = new CCWin.SkinControl.SkinRadioButton();
            this.rbPatternRect = new CCWin.SkinControl.SkinRadioButton();
            this.rbPatternCross = new CCWin.SkinControl.SkinRadioButton();
            this.rbPatternRow = new CCWin.SkinControl.SkinRadioButton();
            this.rbPatternTian = new CCWin.SkinControl.SkinRadioButton();
            this.lblSizeHeight = new System.Windows.Forms.Label();
            this.lblSizeWidth = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblLocationY = new System.Windows.Forms.Label();
            this.lblLocationX = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblShape = new System.Windows.Forms.Label();
            this.flowLayoutPanelLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.rbLayoutV = new CCWin.SkinControl.SkinRadioButton();
            this.rbLayoutH = new CCWin.SkinControl.SkinRadioButton();
            this.flowLayoutPanelShape = new System.Windows.Forms.FlowLayoutPanel();
            this.rbShapeRect = new CCWin.SkinControl.SkinRadioButton();
            this.rbShapeFan = new CCWin.SkinControl.SkinRadioButton();
            this.rbShapeCircle = new CCWin.SkinControl.SkinRadioButton();
            this.lblLayout = new System.Windows.Forms.Label();
            this.lblSentence = new System.Windows.Forms.Label();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.cbxRetainCellInfo = new CCWin.SkinControl.SkinCheckBox();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCellLineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGridLineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            this.panelPanParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            this.flowLayoutPanelPattern.SuspendLayout();
            this.flowLayoutPanelLayout.SuspendLayout();
            this.flowLayoutPanelShape.SuspendLayout();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectArticle
            // 
            this.btnSelectArticle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectArticle.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectArticle.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSelectArticle.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSelectArticle.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnSelectArticle.Location = new System.Drawing.Point(12, 83);
            this.btnSelectArticle.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectArticle.MouseBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnSelectArticle.Name = "btnSelectArticle";
            this.btnSelectArticle.NormlBack = global::briveria.Properties.Resources.btn_gray_normal;
            this.btnSelectArticle.Size = new System.Drawing.Size(89, 29);
            this.btnSelectArticle.TabIndex = 101;
            this.btnSelectArticle.Text = "选择文字";
            this.btnSelectArticle.UseVisualStyleBackColor = false;
            this.btnSelectArticle.Click += new System.EventHandler(this.btnSelectArticle_Click);
            // 
            // numZ
            // 
            this.numZ.Location = new System.Drawing.Point(368, 310);
            this.numZ.Margin = new System.Windows.Forms.Padding(4);
            this.numZ.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numZ.Name = "numZ";
            this.numZ.Size = new System.Drawing.Size(72, 25);
            this.numZ.TabIndex = 114;
            // 
            // lblLocationZ
            // 
            this.lblLocationZ.AutoSize = true;
            this.lblLocationZ.Location = new System.Drawing.Point(341, 314);
            this.lblLocationZ.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocationZ.Name = "lblLocationZ";
            this.lblLocationZ.Size = new System.Drawing.Size(15, 15);
            this.lblLocationZ.TabIndex = 113;
            this.lblLocationZ.Text = "Z";
            // 
            // numCellLineWidth
            // 
            this.numCellLineWidth.Location = new System.Drawing.Point(737, 400);
            this.numCellLineWidth.Margin = new System.Windows.Forms.Padding(4);
            this.numCellLineWidth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numCellLineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCellLineWidth.Name = "numCellLineWidth";
            this.numCellLineWidth.Size = new System.Drawing.Size(72, 25);
            this.numCellLineWidth.TabIndex = 112;
            this.numCellLineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numColNum
            // 
            this.numColNum.Location = new System.Drawing.Point(892, 354);
            this.numColNum.Margin = new System.Windows.Forms.Padding(4);
            this.numColNum.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numColNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColNum.Name = "numColNum";
            this.numColNum.Size = new System.Drawing.Size(72, 25);
            this.numColNum.TabIndex = 111;
            this.numColNum.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numRowNum
            // 
            this.numRowNum.Location = new System.Drawing.Point(737, 354);
            this.numRowNum.Margin = new System.Windows.Forms.Padding(4);
            this.numRowNum.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numRowNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowNum.Name = "numRowNum";
            this.numRowNum.Size = new System.Drawing.Size(72, 25);
            this.numRowNum.TabIndex = 110;
            this.numRowNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numColGap
            // 
            this.numColGap.Location = new System.Drawing.Point(892, 310);
            this.numColGap.Margin = new System.Windows.Forms.Padding(4);
            this.numColGap.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numColGap.Name = "numColGap";
            this.numColGap.Size = new System.Drawing.Size(72, 25);
            this.numColGap.TabIndex = 109;
            // 
            // numRowGap
            // 
            this.numRowGap.Location = new System.Drawing.Point(737, 310);
            this.numRowGap.Margin = new System.Windows.Forms.Padding(4);
            this.numRowGap.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numRowGap.Name = "numRowGap";
            this.numRowGap.Size = new System.Drawing.Size(72, 25);
            this.numRowGap.TabIndex = 108;
            // 
            // numMargin
            // 
            this.numMargin.Location = new System.Drawing.Point(737, 261);
            this.numMargin.Margin = new System.Windows.Forms.Padding(4);
            this.numMargin.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numMargin.Name = "numMargin";
            this.numMargin.Size = new System.Drawing.Size(72, 25);
            this.numMargin.TabIndex = 107;
            // 
            // numGridLineWidth
            // 
            this.numGridLineWidth.Location = new System.Drawing.Point(144, 400);
            this.numGridLineWidth.Margin = new System.Windows.Forms.Padding(4);
            this.numGridLineWidth.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numGridLineWidth.Name = "numGridLineWidth";
            this.numGridLineWidth.Size = new System.Drawing.Size(72, 25);
            this.numGridLineWidth.TabIndex = 106;
            this.numGridLineWidth.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(255, 354);
            this.numHeight.Margin = new System.Windows.Forms.Padding(4);
            this.numHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numHeight.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(72, 25);
            this.numHeight.TabIndex = 105;
            this.numHeight.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(144, 354);
            this.numWidth.Margin = new System.Windows.Forms.Padding(4);
            this.numWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numWidth.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(72, 25);
            this.numWidth.TabIndex = 104;
            this.numWidth.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numY
            // 
            this.numY.Location = new System.Drawing.Point(255, 310);
            this.numY.Margin = new System.Windows.Forms.Padding(4);
            this.numY.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(72, 25);
            this.numY.TabIndex = 103;
            this.numY.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numX
            // 
            this.numX.Location = new System.Drawing.Point(144, 310);
            this.numX.Margin = new System.Windows.Forms.Padding(4);
            this.numX.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(72, 25);
            this.numX.TabIndex = 102;
            this.numX.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // cbxTextIndent
            // 
            this.cbxTextIndent.AutoSize = true;
            this.cbxTextIndent.BackColor = System.Drawing.Color.Transparent;
            this.cbxTextIndent.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxTextIndent.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxTextIndent.DownBack = null;
            this.cbxTextIndent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxTextIndent.LightEffect = false;
            this.cbxTextIndent.Location = new System.Drawing.Point(848, 156);
            this.cbxTextIndent.Margin = new System.Windows.Forms.Padding(4);
            this.cbxTextIndent.MouseBack = null;
            this.cbxTextIndent.Name = "cbxTextIndent";
            this.cbxTextIndent.NormlBack = null;
            this.cbxTextIndent.SelectedDownBack = null;
            this.cbxTextIndent.SelectedMouseBack = null;
            this.cbxTextIndent.SelectedNormlBack = null;
            this.cbxTextIndent.Size = new System.Drawing.Size(89, 19);
            this.cbxTextIndent.TabIndex = 100;
            this.cbxTextIndent.Text = "首行缩进";
            this.cbxTextIndent.UseVisualStyleBackColor = false;
            // 
            // cbxLeftToRight
            // 
            this.cbxLeftToRight.AutoSize = true;
            this.cbxLeftToRight.BackColor = System.Drawing.Color.Transparent;
            this.cbxLeftToRight.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxLeftToRight.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxLeftToRight.DownBack = null;
            this.cbxLeftToRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxLeftToRight.LightEffect = false;
            this.cbxLeftToRight.Location = new System.Drawing.Point(735, 156);
            this.cbxLeftToRight.Margin = new System.Windows.Forms.Padding(4);
            this.cbxLeftToRight.MouseBack = null;
            this.cbxLeftToRight.Name = "cbxLeftToRight";
            this.cbxLeftToRight.NormlBack = null;
            this.cbxLeftToRight.SelectedDownBack = null;
            this.cbxLeftToRight.SelectedMouseBack = null;
            this.cbxLeftToRight.SelectedNormlBack = null;
            this.cbxLeftToRight.Size = new System.Drawing.Size(74, 19);
            this.cbxLeftToRight.TabIndex = 99;
            this.cbxLeftToRight.Text = "左到右";
            this.cbxLeftToRight.UseVisualStyleBackColor = false;
            // 
            // txSentence
            // 
            this.txSentence.BackColor = System.Drawing.Color.Transparent;
            this.txSentence.DownBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txSentence.Icon = null;
            this.txSentence.IconIsButton = false;
            this.txSentence.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txSentence.IsPasswordChat = '\0';
            this.txSentence.IsSystemPasswordChar = false;
            this.txSentence.Lines = new string[] {
        "曹全明文"};
            this.txSentence.Location = new System.Drawing.Point(109, 51);
            this.txSentence.Margin = new System.Windows.Forms.Padding(0);
            this.txSentence.MaxLength = 32767;
            this.txSentence.MinimumSize = new System.Drawing.Size(37, 35);
            this.txSentence.MouseBack = global::briveria.Properties.Resources.pass_bg_down;
            this.txSentence.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txSentence.Multiline = true;
            this.txSentence.Name = "txSentence";
            this.txSentence.NormlBack = global::briveria.Properties.Resources.pass_bg_normal;
            this.txSentence.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.txSentence.ReadOnly = false;
            this.txSentence.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // 
            // 
            this.txSentence.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txSentence.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSentence.SkinTxt.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txSentence.SkinTxt.Location = new System.Drawing.Point(7, 6);
            this.txSentence.SkinTxt.Margin = new System.Windows.Forms.Padding(4);
            this.txSentence.SkinTxt.Multiline = true;
            this.txSentence.SkinTxt.Name = "BaseText";
            this.txSentence.SkinTxt.Size = new System.Drawing.Size(886, 72);
            this.txSentence.SkinTxt.TabIndex = 0;
            this.txSentence.SkinTxt.Text = "曹全明文";
            this.txSentence.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txSentence.SkinTxt.WaterText = "";
            this.txSentence.Size = new System.Drawing.Size(900, 84);
            this.txSentence.TabIndex = 98;
            this.txSentence.Text = "曹全明文";
            this.txSentence.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txSentence.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txSentence.WaterText = "";
            this.txSentence.WordWrap = true;
            // 
            // btnCellLineColor
            // 
            this.btnCellLineColor.BackColor = System.Drawing.Color.Red;
            this.btnCellLineColor.Location = new System.Drawing.Point(925, 398);
            this.btnCellLineColor.Margin = new System.Windows.Forms.Padding(4);
            this.btnCellLineColor.Name = "btnCellLineColor";
            this.btnCellLineColor.Size = new System.Drawing.Size(77, 29);
            this.btnCellLineColor.TabIndex = 97;
            this.btnCellLineColor.Text = "...";
            this.btnCellLineColor.UseVisualStyleBackColor = false;
            this.btnCellLineColor.Click += new System.EventHandler(this.btnCellLineColor_Click);
            // 
            // lblCellLineColor
            // 
            this.lblCellLineColor.AutoSize = true;
            this.lblCellLineColor.Location = new System.Drawing.Point(824, 404);
            this.lblCellLineColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCellLineColor.Name = "lblCellLineColor";
            this.lblCellLineColor.Size = new System.Drawing.Size(97, 15);
            this.lblCellLineColor.TabIndex = 96;
            this.lblCellLineColor.Text = "单元格线颜色";
            // 
            // lblCellLineWidth
            // 
            this.lblCellLineWidth.AutoSize = true;
            this.lblCellLineWidth.Location = new System.Drawing.Point(635, 404);
            this.lblCellLineWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCellLineWidth.Name = "lblCellLineWidth";
            this.lblCellLineWidth.Size = new System.Drawing.Size(97, 15);
            this.lblCellLineWidth.TabIndex = 95;
            this.lblCellLineWidth.Text = "单元格线宽度";
            // 
            // btnGridLineColor
            // 
            this.btnGridLineColor.BackColor = System.Drawing.Color.Red;
            this.btnGridLineColor.Location = new System.Drawing.Point(327, 398);
            this.btnGridLineColor.Margin = new System.Windows.Forms.Padding(4);
            this.btnGridLineColor.Name = "btnGridLineColor";
            this.btnGridLineColor.Size = new System.Drawing.Size(77, 29);
            this.btnGridLineColor.TabIndex = 94;
            this.btnGridLineColor.Text = "...";
            this.btnGridLineColor.UseVisualStyleBackColor = false;
            this.btnGridLineColor.Click += new System.EventHandler(this.btnGridLineColor_Click);
            // 
            // lblGridLineColor
            // 
            this.lblGridLineColor.AutoSize = true;
            this.lblGridLineColor.Location = new System.Drawing.Point(231, 404);
            this.lblGridLineColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGridLineColor.Name = "lblGridLineColor";
            this.lblGridLineColor.Size = new System.Drawing.Size(82, 15);
            this.lblGridLineColor.TabIndex = 93;
            this.lblGridLineColor.Text = "表格线颜色";
            // 
            // lblGridLineWidth
            // 
            this.lblGridLineWidth.AutoSize = true;
            this.lblGridLineWidth.Location = new System.Drawing.Point(49, 404);
            this.lblGridLineWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGridLineWidth.Name = "lblGridLineWidth";
            this.lblGridLineWidth.Size = new System.Drawing.Size(82, 15);
            this.lblGridLineWidth.TabIndex = 92;
            this.lblGridLineWidth.Text = "表格线宽度";
            // 
            // lblMargin
            // 
            this.lblMargin.AutoSize = true;
            this.lblMargin.Location = new System.Drawing.Point(661, 266);
            this.lblMargin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(67, 15);
            this.lblMargin.TabIndex = 91;
            this.lblMargin.Text = "表格边距";
            // 
            // panelPanParams
            // 
            this.panelPanParams.Controls.Add(this.lblAngle);
            this.panelPanParams.Controls.Add(this.lblRadius);
            this.panelPanParams.Controls.Add(this.numRadius);
            this.panelPanParams.Controls.Add(this.numAngle);
            this.panelPanParams.Location = new System.Drawing.Point(663, 206);
            this.panelPanParams.Margin = new System.Windows.Forms.Padding(4);
            this.panelPanParams.Name = "panelPanParams";
            this.panelPanParams.Size = new System.Drawing.Size(307, 31);
            this.panelPanParams.TabIndex = 90;
            this.panelPanParams.Visible = false;
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(165, 8);
            this.lblAngle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(37, 15);
            this.lblAngle.TabIndex = 26;
            this.lblAngle.Text = "角度";
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            this.lblRadius.Location = new System.Drawing.Point(8, 8);
            this.lblRadius.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(52, 15);
            this.lblRadius.TabIndex = 24;
            this.lblRadius.Text = "内半径";
            // 
            // numRadius
            // 
            this.numRadius.Location = new System.Drawing.Point(75, 4);
            this.numRadius.Margin = new System.Windows.Forms.Padding(4);
            this.numRadius.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numRadius.Name = "numRadius";
            this.numRadius.Size = new System.Drawing.Size(72, 25);
            this.numRadius.TabIndex = 64;
            this.numRadius.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // numAngle
            // 
            this.numAngle.Location = new System.Drawing.Point(229, 4);
            this.numAngle.Margin = new System.Windows.Forms.Padding(4);
            this.numAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numAngle.Name = "numAngle";
            this.numAngle.Size = new System.Drawing.Size(72, 25);
            this.numAngle.TabIndex = 65;
            this.numAngle.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // lblColNum
            // 
            this.lblColNum.AutoSize = true;
            this.lblColNum.Location = new System.Drawing.Point(845, 360);
            this.lblColNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblColNum.Name = "lblColNum";
            this.lblColNum.Size = new System.Drawing.Size(37, 15);
            this.lblColNum.TabIndex = 88;
            this.lblColNum.Text = "列数";
            // 
            // lblRowNum
            // 
            this.lblRowNum.AutoSize = true;
            this.lblRowNum.Location = new System.Drawing.Point(691, 360);
            this.lblRowNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRowNum.Name = "lblRowNum";
            this.lblRowNum.Size = new System.Drawing.Size(37, 15);
            this.lblRowNum.TabIndex = 87;
            this.lblRowNum.Text = "行数";
            // 
            // lblColGap
            // 
            this.lblColGap.AutoSize = true;
            this.lblColGap.Location = new System.Drawing.Point(829, 314);
            this.lblColGap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblColGap.Name = "lblColGap";
            this.lblColGap.Size = new System.Drawing.Size(52, 15);
            this.lblColGap.TabIndex = 86;
            this.lblColGap.Text = "列间距";
            // 
            // lblRowGap
            // 
            this.lblRowGap.AutoSize = true;
            this.lblRowGap.Location = new System.Drawing.Point(672, 314);
            this.lblRowGap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRowGap.Name = "lblRowGap";
            this.lblRowGap.Size = new System.Drawing.Size(52, 15);
            this.lblRowGap.TabIndex = 85;
            this.lblRowGap.Text = "行间距";
            // 
            // lblPattern
            // 
            this.lblPattern.AutoSize = true;
            this.lblPattern.Location = new System.Drawing.Point(31, 266);
            this.lblPattern.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPattern.Name = "lblPattern";
            this.lblPattern.Size = new System.Drawing.Size(67, 15);
            this.lblPattern.TabIndex = 77;
            this.lblPattern.Text = "网格样式";
            // 
            // flowLayoutPanelPattern
            // 
            this.flowLayoutPanelPattern.AutoSize = true;
            this.flowLayoutPanelPattern.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelPattern.Controls.Add(this.rbPatternNone);
            this.flowLayoutPanelPattern.Controls.Add(this.rbPatternRect);
            this.flowLayoutPanelPattern.Controls.Add(this.rbPatternCross);
            this.flowLayoutPanelPattern.Controls.Add(this.rbPatternRow);
            this.flowLayoutPanelPattern.Controls.Add(this.rbPatternTian);
            this.flowLayoutPanelPattern.Location = new System.Drawing.Point(109, 261);
            this.flowLayoutPanelPattern.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelPattern.Name = "flowLayoutPanelPattern";
            this.flowLayoutPanelPattern.Size = new System.Drawing.Size(360, 27);
            this.flowLayoutPanelPattern.TabIndex = 78;
            // 
            // rbPatternNone
            // 
            this.rbPatternNone.AutoSize = true;
            this.rbPatternNone.BackColor = System.Drawing.Color.Transparent;
            this.rbPatternNone.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbPatternNone.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbPatternNone.DownBack = null;
            this.rbPatternNone.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbPatternNone.LightEffect = false;
            this.rbPatternNone.Location = new System.Drawing.Point(4, 4);
            this.rbPatternNone.Margin = new System.Windows.Forms.Padding(4);
            this.rbPatternNone.MouseBack = null;
            this.rbPatternNone.Name = "rbPatternNone";
            this.rbPatternNone.NormlBack = null;
            this.rbPatternNone.SelectedDownBack = null;
            this.rbPatternNone.SelectedMouseBack = null;
            this.rbPatternNone.SelectedNormlBack = null;
            this.rbPatternNone.Size = new System.Drawing.Size(43, 19);
            this.rbPatternNone.TabIndex = 4;
            this.rbPatternNone.Text = "无";
            this.rbPatternNone.UseVisualStyleBackColor = false;
            // 
            // rbPatternRect
            // 
            this.rbPatternRect.AutoSize = true;
            this.rbPatternRect.BackColor = System.Drawing.Color.Transparent;
            this.rbPatternRect.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbPatternRect.Checked = true;
            this.rbPatternRect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbPatternRect.DownBack = null;
            this.rbPatternRect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbPatternRect.LightEffect = false;
            this.rbPatternRect.Location = new System.Drawing.Point(55, 4);
            this.rbPatternRect.Margin = new System.Windows.Forms.Padding(4);
            this.rbPatternRect.MouseBack = null;
            this.rbPatternRect.Name = "rbPatternRect";
            this.rbPatternRect.NormlBack = null;
            this.rbPatternRect.SelectedDownBack = null;
            this.rbPatternRect.SelectedMouseBack = null;
            this.rbPatternRect.SelectedNormlBack = null;
            this.rbPatternRect.Size = new System.Drawing.Size(58, 19);
            this.rbPatternRect.TabIndex = 5;
            this.rbPatternRect.TabStop = true;
            this.rbPatternRect.Text = "方格";
            this.rbPatternRect.UseVisualStyleBackColor = false;
            // 
            // rbPatternCross
            // 
            this.rbPatternCross.AutoSize = true;
            this.rbPatternCross.BackColor = System.Drawing.Color.Transparent;
            this.rbPatternCross.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbPatternCross.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbPatternCross.DownBack = null;
            this.rbPatternCross.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbPatternCross.LightEffect = false;
            this.rbPatternCross.Location = new System.Drawing.Point(121, 4);
            this.rbPatternCross.Margin = new System.Windows.Forms.Padding(4);
            this.rbPatternCross.MouseBack = null;
            this.rbPatternCross.Name = "rbPatternCross";
            this.rbPatternCross.NormlBack = null;
            this.rbPatternCross.SelectedDownBack = null;
            this.rbPatternCross.SelectedMouseBack = null;
            this.rbPatternCross.SelectedNormlBack = null;
            this.rbPatternCross.Size = new System.Drawing.Size(73, 19);
            this.rbPatternCross.TabIndex = 6;
            this.rbPatternCross.Text = "米字格";
            this.rbPatternCross.UseVisualStyleBackColor = false;
            // 
            // rbPatternRow
            // 
            this.rbPatternRow.AutoSize = true;
            this.rbPatternRow.BackColor = System.Drawing.Color.Transparent;
            this.rbPatternRow.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbPatternRow.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbPatternRow.DownBack = null;
            this.rbPatternRow.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbPatternRow.LightEffect = false;
            this.rbPatternRow.Location = new System.Drawing.Point(202, 4);
            this.rbPatternRow.Margin = new System.Windows.Forms.Padding(4);
            this.rbPatternRow.MouseBack = null;
            this.rbPatternRow.Name = "rbPatternRow";
            this.rbPatternRow.NormlBack = null;
            this.rbPatternRow.SelectedDownBack = null;
            this.rbPatternRow.SelectedMouseBack = null;
            this.rbPatternRow.SelectedNormlBack = null;
            this.rbPatternRow.Size = new System.Drawing.Size(73, 19);
            this.rbPatternRow.TabIndex = 7;
            this.rbPatternRow.Text = "有竖线";
            this.rbPatternRow.UseVisualStyleBackColor = false;
            // 
            // rbPatternTian
            // 
            this.rbPatternTian.AutoSize = true;
            this.rbPatternTian.BackColor = System.Drawing.Color.Transparent;
            this.rbPatternTian.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbPatternTian.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbPatternTian.DownBack = null;
            this.rbPatternTian.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbPatternTian.LightEffect = false;
            this.rbPatternTian.Location = new System.Drawing.Point(283, 4);
            this.rbPatternTian.Margin = new System.Windows.Forms.Padding(4);
            this.rbPatternTian.MouseBack = null;
            this.rbPatternTian.Name = "rbPatternTian";
            this.rbPatternTian.NormlBack = null;
            this.rbPatternTian.SelectedDownBack = null;
            this.rbPatternTian.SelectedMouseBack = null;
            this.rbPatternTian.SelectedNormlBack = null;
            this.rbPatternTian.Size = new System.Drawing.Size(73, 19);
            this.rbPatternTian.TabIndex = 8;
            this.rbPatternTian.Text = "田字格";
            this.rbPatternTian.UseVisualStyleBackColor = false;
            // 
            // lblSizeHeight
            // 
            this.lblSizeHeight.AutoSize = true;
            this.lblSizeHeight.Location = new System.Drawing.Point(224, 360);
            this.lblSizeHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSizeHeight.Name = "lblSizeHeight";
            this.lblSizeHeight.Size = new System.Drawing.Size(22, 15);
            this.lblSizeHeight.TabIndex = 84;
            this.lblSizeHeight.Text = "高";
            // 
            // lblSizeWidth
            // 
            this.lblSizeWidth.AutoSize = true;
            this.lblSizeWidth.Location = new System.Drawing.Point(113, 360);
            this.lblSizeWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSizeWidth.Name = "lblSizeWidth";
            this.lblSizeWidth.Size = new System.Drawing.Size(22, 15);
            this.lblSizeWidth.TabIndex = 83;
            this.lblSizeWidth.Text = "宽";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(31, 360);
            this.lblSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(67, 15);
            this.lblSize.TabIndex = 82;
            this.lblSize.Text = "网格大小";
            // 
            // lblLocationY
            // 
            this.lblLocationY.AutoSize = true;
            this.lblLocationY.Location = new System.Drawing.Point(228, 314);
            this.lblLocationY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocationY.Name = "lblLocationY";
            this.lblLocationY.Size = new System.Drawing.Size(15, 15);
            this.lblLocationY.TabIndex = 81;
            this.lblLocationY.Text = "Y";
            // 
            // lblLocationX
            // 
            this.lblLocationX.AutoSize = true;
            this.lblLocationX.Location = new System.Drawing.Point(117, 314);
            this.lblLocationX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocationX.Name = "lblLocationX";
            this.lblLocationX.Size = new System.Drawing.Size(15, 15);
            this.lblLocationX.TabIndex = 80;
            this.lblLocationX.Text = "X";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(31, 314);
            this.lblLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(67, 15);
            this.lblLocation.TabIndex = 79;
            this.lblLocation.Text = "表格位置";
            // 
            // lblShape
            // 
            this.lblShape.AutoSize = true;
            this.lblShape.Location = new System.Drawing.Point(31, 213);
            this.lblShape.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new System.Drawing.Size(67, 15);
            this.lblShape.TabIndex = 75;
            this.lblShape.Text = "表格形状";
            // 
            // flowLayoutPanelLayout
            // 
            this.flowLayoutPanelLayout.AutoSize = true;
            this.flowLayoutPanelLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelLayout.Controls.Add(this.rbLayoutV);
            this.flowLayoutPanelLayout.Controls.Add(this.rbLayoutH);
            this.flowLayoutPanelLayout.Location = new System.Drawing.Point(109, 156);
            this.flowLayoutPanelLayout.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelLayout.Name = "flowLayoutPanelLayout";
            this.flowLayoutPanelLayout.Size = new System.Drawing.Size(132, 27);
            this.flowLayoutPanelLayout.TabIndex = 74;
            // 
            // rbLayoutV
            // 
            this.rbLayoutV.AutoSize = true;
            this.rbLayoutV.BackColor = System.Drawing.Color.Transparent;
            this.rbLayoutV.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbLayoutV.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbLayoutV.DownBack = null;
            this.rbLayoutV.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbLayoutV.IsEnabledDraw = false;
            this.rbLayoutV.LightEffect = false;
            this.rbLayoutV.Location = new System.Drawing.Point(4, 4);
            this.rbLayoutV.Margin = new System.Windows.Forms.Padding(4);
            this.rbLayoutV.MouseBack = null;
            this.rbLayoutV.Name = "rbLayoutV";
            this.rbLayoutV.NormlBack = null;
            this.rbLayoutV.SelectedDownBack = null;
            this.rbLayoutV.SelectedMouseBack = null;
            this.rbLayoutV.SelectedNormlBack = null;
            this.rbLayoutV.Size = new System.Drawing.Size(58, 19);
            this.rbLayoutV.TabIndex = 2;
            this.rbLayoutV.Text = "竖排";
            this.rbLayoutV.UseVisualStyleBackColor = false;
            this.rbLayoutV.CheckedChanged += new System.EventHandler(this.rbLayoutV_CheckedChanged);
            // 
            // rbLayoutH
            // 
            this.rbLayoutH.AutoSize = true;
            this.rbLayoutH.BackColor = System.Drawing.Color.Transparent;
            this.rbLayoutH.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbLayoutH.Checked = true;
            this.rbLayoutH.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbLayoutH.DownBack = null;
            this.rbLayoutH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbLayoutH.LightEffect = false;
            this.rbLayoutH.Location = new System.Drawing.Point(70, 4);
            this.rbLayoutH.Margin = new System.Windows.Forms.Padding(4);
            this.rbLayoutH.MouseBack = null;
            this.rbLayoutH.Name = "rbLayoutH";
            this.rbLayoutH.NormlBack = null;
            this.rbLayoutH.SelectedDownBack = null;
            this.rbLayoutH.SelectedMouseBack = null;
            this.rbLayoutH.SelectedNormlBack = null;
            this.rbLayoutH.Size = new System.Drawing.Size(58, 19);
            this.rbLayoutH.TabIndex = 3;
            this.rbLayoutH.TabStop = true;
            this.rbLayoutH.Text = "横排";
            this.rbLayoutH.UseVisualStyleBackColor = false;
            this.rbLayoutH.CheckedChanged += new System.EventHandler(this.rbLayoutH_CheckedChanged);
            // 
            // flowLayoutPanelShape
            // 
            this.flowLayoutPanelShape.AutoSize = true;
            this.flowLayoutPanelShape.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelShape.Controls.Add(this.rbShapeRect);
            this.flowLayoutPanelShape.Controls.Add(this.rbShapeFan);
            this.flowLayoutPanelShape.Controls.Add(this.rbShapeCircle);
            this.flowLayoutPanelShape.Location = new System.Drawing.Point(109, 208);
            this.flowLayoutPanelShape.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelShape.Name = "flowLayoutPanelShape";
            this.flowLayoutPanelShape.Size = new System.Drawing.Size(198, 27);
            this.flowLayoutPanelShape.TabIndex = 76;
            // 
            // rbShapeRect
            // 
            this.rbShapeRect.AutoSize = true;
            this.rbShapeRect.BackColor = System.Drawing.Color.Transparent;
            this.rbShapeRect.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbShapeRect.Checked = true;
            this.rbShapeRect.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbShapeRect.DownBack = null;
            this.rbShapeRect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbShapeRect.LightEffect = false;
            this.rbShapeRect.Location = new System.Drawing.Point(4, 4);
            this.rbShapeRect.Margin = new System.Windows.Forms.Padding(4);
            this.rbShapeRect.MouseBack = null;
            this.rbShapeRect.Name = "rbShapeRect";
            this.rbShapeRect.NormlBack = null;
            this.rbShapeRect.SelectedDownBack = null;
            this.rbShapeRect.SelectedMouseBack = null;
            this.rbShapeRect.SelectedNormlBack = null;
            this.rbShapeRect.Size = new System.Drawing.Size(58, 19);
            this.rbShapeRect.TabIndex = 3;
            this.rbShapeRect.TabStop = true;
            this.rbShapeRect.Text = "矩形";
            this.rbShapeRect.UseVisualStyleBackColor = false;
            this.rbShapeRect.CheckedChanged += new System.EventHandler(this.rbShapeRect_CheckedChanged);
            // 
            // rbShapeFan
            // 
            this.rbShapeFan.AutoSize = true;
            this.rbShapeFan.BackColor = System.Drawing.Color.Transparent;
            this.rbShapeFan.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbShapeFan.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbShapeFan.DownBack = null;
            this.rbShapeFan.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbShapeFan.LightEffect = false;
            this.rbShapeFan.Location = new System.Drawing.Point(70, 4);
            this.rbShapeFan.Margin = new System.Windows.Forms.Padding(4);
            this.rbShapeFan.MouseBack = null;
            this.rbShapeFan.Name = "rbShapeFan";
            this.rbShapeFan.NormlBack = null;
            this.rbShapeFan.SelectedDownBack = null;
            this.rbShapeFan.SelectedMouseBack = null;
            this.rbShapeFan.SelectedNormlBack = null;
            this.rbShapeFan.Size = new System.Drawing.Size(58, 19);
            this.rbShapeFan.TabIndex = 4;
            this.rbShapeFan.TabStop = true;
            this.rbShapeFan.Text = "扇形";
            this.rbShapeFan.UseVisualStyleBackColor = false;
            this.rbShapeFan.CheckedChanged += new System.EventHandler(this.rbShapeFan_CheckedChanged);
            // 
            // rbShapeCircle
            // 
            this.rbShapeCircle.AutoSize = true;
            this.rbShapeCircle.BackColor = System.Drawing.Color.Transparent;
            this.rbShapeCircle.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.rbShapeCircle.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbShapeCircle.DownBack = null;
            this.rbShapeCircle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbShapeCircle.LightEffect = false;
            this.rbShapeCircle.Location = new System.Drawing.Point(136, 4);
            this.rbShapeCircle.Margin = new System.Windows.Forms.Padding(4);
            this.rbShapeCircle.MouseBack = null;
            this.rbShapeCircle.Name = "rbShapeCircle";
            this.rbShapeCircle.NormlBack = null;
            this.rbShapeCircle.SelectedDownBack = null;
            this.rbShapeCircle.SelectedMouseBack = null;
            this.rbShapeCircle.SelectedNormlBack = null;
            this.rbShapeCircle.Size = new System.Drawing.Size(58, 19);
            this.rbShapeCircle.TabIndex = 5;
            this.rbShapeCircle.TabStop = true;
            this.rbShapeCircle.Text = "圆形";
            this.rbShapeCircle.UseVisualStyleBackColor = false;
            this.rbShapeCircle.CheckedChanged += new System.EventHandler(this.rbShapeCircle_CheckedChanged);
            // 
            // lblLayout
            // 
            this.lblLayout.AutoSize = true;
            this.lblLayout.Location = new System.Drawing.Point(31, 161);
            this.lblLayout.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(67, 15);
            this.lblLayout.TabIndex = 73;
            this.lblLayout.Text = "文字布局";
            // 
            // lblSentence
            // 
            this.lblSentence.AutoSize = true;
            this.lblSentence.Location = new System.Drawing.Point(31, 54);
            this.lblSentence.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSentence.Name = "lblSentence";
            this.lblSentence.Size = new System.Drawing.Size(67, 15);
            this.lblSentence.TabIndex = 72;
            this.lblSentence.Text = "文字语句";
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.cbxRetainCellInfo);
            this.panelBtn.Controls.Add(this.btnCancel);
            this.panelBtn.Controls.Add(this.btnOk);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(4, 450);
            this.panelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(1032, 62);
            this.panelBtn.TabIndex = 89;
            // 
            // cbxRetainCellInfo
            // 
            this.cbxRetainCellInfo.AutoSize = true;
            this.cbxRetainCellInfo.BackColor = System.Drawing.Color.Transparent;
            this.cbxRetainCellInfo.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(72)))), ((int)(((byte)(39)))));
            this.cbxRetainCellInfo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbxRetainCellInfo.DownBack = null;
            this.cbxRetainCellInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxRetainCellInfo.LightEffect = false;
            this.cbxRetainCellInfo.Location = new System.Drawing.Point(27, 16);
            this.cbxRetainCellInfo.Margin = new System.Windows.Forms.Padding(4);
            this.cbxRetainCellInfo.MouseBack = null;
            this.cbxRetainCellInfo.Name = "cbxRetainCellInfo";
            this.cbxRetainCellInfo.NormlBack = null;
            this.cbxRetainCellInfo.SelectedDownBack = null;
            this.cbxRetainCellInfo.SelectedMouseBack = null;
            this.cbxRetainCellInfo.SelectedNormlBack = null;
            this.cbxRetainCellInfo.Size = new System.Drawing.Size(224, 19);
            this.cbxRetainCellInfo.TabIndex = 52;
            this.cbxRetainCellInfo.Text = "保留单元格位置、大小和字形";
            this.cbxRetainCellInfo.UseVisualStyleBackColor = false;
            this.cbxRetainCellInfo.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = global::briveria.Properties.Resources.btn_gray_down;
            this.btnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnCancel.Location = new System.Drawing.Point(891, 18);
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
            this.btnOk.Location = new System.Drawing.Point(783, 18);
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
            // FormGridDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 516);
            this.Controls.Add(this.btnSelectArticle);
            this.Controls.Add(this.numZ);
            this.Controls.Add(this.lblLocationZ);
            this.Controls.Add(this.numCellLineWidth);
            this.Controls.Add(this.numColNum);
            this.Controls.Add(this.numRowNum);
            this.Controls.Add(this.numColGap);
            this.Controls.Add(this.numRowGap);
            this.Controls.Add(this.numMargin);
            this.Controls.Add(this.numGridLineWidth);
            this.Controls.Add(this.numHeight);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.numY);
            this.Controls.Add(this.numX);
            this.Controls.Add(this.cbxTextIndent);
            this.Controls.Add(this.cbxLeftToRight);
            this.Controls.Add(this.txSentence);
            this.Controls.Add(this.btnCellLineColor);
            this.Controls.Add(this.lblCellLineColor);
            this.Controls.Add(this.lblCellLineWidth);
            this.Controls.Add(this.btnGridLineColor);
            this.Controls.Add(this.lblGridLineColor);
            this.Controls.Add(this.lblGridLineWidth);
            this.Controls.Add(this.lblMargin);
            this.Controls.Add(this.panelPanParams);
            this.Controls.Add(this.lblColNum);
            this.Controls.Add(this.lblRowNum);
            this.Controls.Add(this.lblColGap);
            this.Controls.Add(this.lblRowGap);
            this.Controls.Add(this.lblPattern);
            this.Controls.Add(this.flowLayoutPanelPattern);
            this.Controls.Add(this.lblSizeHeight);
            this.Controls.Add(this.lblSizeWidth);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblLocationY);
            this.Controls.Add(this.lblLocationX);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.flowLayoutPanelLayout);
            this.Controls.Add(this.flowLayoutPanelShape);
            this.Controls.Add(this.lblLayout);
            this.Controls.Add(this.lblSentence);
            this.Controls.Add(this.panelBtn);
            this.Name = "FormGridDesign";
            this.Text = "编辑表格";
            this.Load += new System.EventHandler(this.FormGridDesign_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCellLineWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGridLineWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            this.panelPanParams.ResumeLayout(false);
            this.panelPanParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            this.flowLayoutPanelPattern.ResumeLayout(false);
            this.flowLayoutPanelPattern.PerformLayout();
            this.flowLayoutPanelLayout.ResumeLayout(false);
            this.flowLayoutPanelLayout.PerformLayout();
            this.flowLayoutPanelShape.ResumeLayout(false);
            this.flowLayoutPanelShape.PerformLayout();
            this.panelBtn.ResumeLayout(false);
            this.panelBtn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CCWin.SkinControl.SkinButton btnSelectArticle;
        public Newtonsoft.Json.Linq.JObject grid;
        private System.Windows.Forms.NumericUpDown numZ;
        private System.Windows.Forms.Label lblLocationZ;
        public int designId;
        private System.Windows.Forms.NumericUpDown numCellLineWidth;
        private System.Windows.Forms.NumericUpDown numColNum;
        private System.Windows.Forms.NumericUpDown numRowNum;
        private System.Windows.Forms.NumericUpDown numColGap;
        private System.Windows.Forms.NumericUpDown numRowGap;
        private System.Windows.Forms.NumericUpDown numMargin;
        private System.Windows.Forms.NumericUpDown numGridLineWidth;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.NumericUpDown numY;
        private System.Windows.Forms.NumericUpDown numX;
        private CCWin.SkinControl.SkinCheckBox cbxTextIndent;
        private CCWin.SkinControl.SkinCheckBox cbxLeftToRight;
        private CCWin.SkinControl.SkinTextBox txSentence;
        private System.Windows.Forms.Button btnCellLineColor;
        private System.Windows.Forms.Label lblCellLineColor;
        private System.Windows.Forms.Label lblCellLineWidth;
        private System.Windows.Forms.Button btnGridLineColor;
        private System.Windows.Forms.Label lblGridLineColor;
        private System.Windows.Forms.Label lblGridLineWidth;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.Panel panelPanParams;
        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.Label lblRadius;
        private System.Windows.Forms.NumericUpDown numRadius;
        private System.Windows.Forms.NumericUpDown numAngle;
        private System.Windows.Forms.Label lblColNum;
        private System.Windows.Forms.Label lblRowNum;
        private System.Windows.Forms.Label lblColGap;
        private System.Windows.Forms.Label lblRowGap;
        private System.Windows.Forms.Label lblPattern;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPattern;
        private CCWin.SkinControl.SkinRadioButton rbPatternNone;
        private CCWin.SkinControl.SkinRadioButton rbPatternRect;
        private CCWin.SkinControl.SkinRadioButton rbPatternCross;
        private CCWin.SkinControl.SkinRadioButton rbPatternRow;
        private CCWin.SkinControl.SkinRadioButton rbPatternTian;
        private System.Windows.Forms.Label lblSizeHeight;
        private System.Windows.Forms.Label lblSizeWidth;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblLocationY;
        private System.Windows.Forms.Label lblLocationX;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblShape;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelLayout;
        private CCWin.SkinControl.SkinRadioButton rbLayoutV;
        private CCWin.SkinControl.SkinRadioButton rbLayoutH;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelShape;
        private CCWin.SkinControl.SkinRadioButton rbShapeRect;
        private CCWin.SkinControl.SkinRadioButton rbShapeFan;
        private CCWin.SkinControl.SkinRadioButton rbShapeCircle;
        private System.Windows.Forms.Label lblLayout;
        private System.Windows.Forms.Label lblSentence;
        public GridDefaultType defaultType;
        private System.Windows.Forms.Panel panelBtn;
        private CCWin.SkinControl.SkinCheckBox cbxRetainCellInfo;
        private CCWin.SkinControl.SkinButton btnCancel;
        private CCWin.SkinControl.SkinButton btnOk;
        public string bizType = "0";
    }
}
