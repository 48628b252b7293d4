/*
 * Dialog that creates or edits one grid, kept as a JSON object in the public grid field, together
 * with one content entry per character of its sentence. The caller sets grid (null for a new
 * grid), designId and defaultType before showing it. FormGridDesign_Load fills the controls either
 * from grid or from a preset chosen by defaultType. The shape and layout radio handlers keep the
 * location label, the fan parameter panel and the row-pattern caption in step with the selection,
 * including while Load sets those radios. btnOk_Click validates the inputs, writes them back into
 * grid (creating it if needed), rebuilds its contents array and closes with DialogResult.OK, which
 * tells the caller to read grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using briveria.model;
using CCWin;
using CCWin.SkinControl;
using RaltaFen;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace briveria.model
{
    public partial class FormGridDesign : FormBase
    {
        public FormGridDesign()
        {
            // Only builds the controls; grid, designId and defaultType are read later, in Load, so
            // the caller can set them after construction and before showing the dialog.
            InitializeComponent();
        }

        // 窗口初始化事件
        private void FormGridDesign_Load(object sender, EventArgs e)
        {
            // Any exception stops filling at that point and is shown in a message box, and
            // controls already set keep their new values. This includes the
            // ArgumentOutOfRangeException from giving a NumericUpDown a value outside its
            // Minimum/Maximum, for example a stored width of 2 against a minimum of 5.
            try
            {
                // A non-null grid means edit mode: every control is loaded from the stored JSON
                // keys, which must all be present and convertible.
                if (grid != null)
                {
                    txSentence.Text = grid["sentence"].ToString();
                    // Layout 1 selects vertical and any other value falls back to horizontal.
                    // Setting Checked raises the layout handlers, which change the row-pattern
                    // caption.
                    if (Convert.ToInt32(grid["layout"]) == 1)
                    {
                        rbLayoutV.Checked = true;
                    }
                    else
                    {
                        rbLayoutH.Checked = true;
                    }
                    // Shape codes match btnOk_Click: 1 is rectangle, 2 is fan, anything else is
                    // circle, so 0 and 3 both show circle. Checking a radio also runs its
                    // CheckedChanged handler, which updates lblLocation.
                    int shape = Convert.ToInt32(grid["shape"]);
                    if (shape == 1)
                    {
                        rbShapeRect.Checked = true;
                    }
                    else if (shape == 2)
                    {
                        rbShapeFan.Checked = true;
                    }
                    else
                    {
                        rbShapeCircle.Checked = true;
                    }
                    // Pattern codes 1 to 4 select the four drawn patterns; 0 or any unknown code
                    // selects none.
                    int pattern = Convert.ToInt32(grid["pattern"]);
                    if (pattern == 1)
                    {
                        rbPatternRect.Checked = true;
                    }
                    else if (pattern == 2)
                    {
                        rbPatternCross.Checked = true;
                    }
                    else if (pattern == 3)
                    {
                        rbPatternRow.Checked = true;
                    }
                    else if (pattern == 4)
                    {
                        rbPatternTian.Checked = true;
                    }
                    else
                    {
                        rbPatternNone.Checked = true;
                    }
                    // Each value must fall within its control's designer range, e.g. rowNum 1–400,
                    // width and height 5–1000, x and y 0–4000.
                    numX.Value = Convert.ToDecimal(grid["x"]);
                    numY.Value = Convert.ToDecimal(grid["y"]);
                    numZ.Value = Convert.ToDecimal(grid["z"]);
                    numWidth.Value = Convert.ToDecimal(grid["width"]);
                    numHeight.Value = Convert.ToDecimal(grid["height"]);
                    numRowGap.Value = Convert.ToDecimal(grid["rowGap"]);
                    numColGap.Value = Convert.ToDecimal(grid["colGap"]);
                    numRowNum.Value = Convert.ToDecimal(grid["rowNum"]);
                    numColNum.Value = Convert.ToDecimal(grid["colNum"]);
                    if (Convert.ToInt32(grid["leftToRight"]) == 1)
                    {
                        cbxLeftToRight.Checked = true;
                    }
                    else
                    {
                        cbxLeftToRight.Checked = false;
                    }
                    if (Convert.ToInt32(grid["textIndent"]) == 1)
                    {
                        cbxTextIndent.Checked = true;
                    }
                    else
                    {
                        cbxTextIndent.Checked = false;
                    }
                    // Radius and angle are read only for fans, so for other shapes those keys are
                    // not converted. Panel visibility is set here again, on top of what the shape
                    // handler already set.
                    if (shape == 2)
                    {
                        numRadius.Value = Convert.ToDecimal(grid["radius"]);
                        numAngle.Value = Convert.ToDecimal(grid["angle"]);
                        panelPanParams.Visible = true;
                    }
                    else
                    {
                        panelPanParams.Visible = false;
                    }
                    numMargin.Value = Convert.ToDecimal(grid["margin"]);
                    numGridLineWidth.Value = Convert.ToDecimal(grid["gridLineWidth"]);
                    // Colours are stored as the HTML strings that ColorTranslator.ToHtml produces
                    // in btnOk_Click, so both a #RRGGBB value and a known colour name such as Red
                    // round-trip.
                    btnGridLineColor.BackColor = ColorTranslator.FromHtml(grid["gridLineColor"].ToString());
                    numCellLineWidth.Value = Convert.ToDecimal(grid["cellLineWidth"]);
                    btnCellLineColor.BackColor = ColorTranslator.FromHtml(grid["cellLineColor"].ToString());
                    this.Text = "编辑表格";
                    // The retain option is offered only when editing and starts unchecked, so a
                    // plain OK rebuilds contents with cleared cell data.
                    cbxRetainCellInfo.Visible = true;
                    cbxRetainCellInfo.Checked = false;
                }
                else
                {
                    // New-grid path: fields shared by all presets are reset first, then the preset
                    // for defaultType is applied. Radius and angle start at 0, and only the fan
                    // preset changes them.
                    panelPanParams.Visible = false;
                    txSentence.Text = "曹全明文";
                    cbxLeftToRight.Checked = false;
                    cbxTextIndent.Checked = false;
                    numMargin.Value = 0;
                    numRowGap.Value = 0;
                    numColGap.Value = 0;
                    numCellLineWidth.Value = 1;
                    numRadius.Value = 0;
                    numAngle.Value = 0;
                    // GridH and GridV share a 100×100 rectangular cell preset with line width 5.
                    // Horizontal gives 1 row by 5 columns at (50,100); vertical gives 5 rows by 1
                    // column at (100,100).
                    if (defaultType == GridDefaultType.GridH || defaultType == GridDefaultType.GridV)
                    {
                        numWidth.Value = 100;
                        numHeight.Value = 100;
                        numGridLineWidth.Value = 5;
                        rbShapeRect.Checked = true;
                        rbPatternRect.Checked = true;
                        if (defaultType == GridDefaultType.GridH)
                        {
                            rbLayoutH.Checked = true;
                            numX.Value = 50;
                            numY.Value = 100;
                            numRowNum.Value = 1;
                            numColNum.Value = 5;
                        }
                        else if (defaultType == GridDefaultType.GridV)
                        {
                            rbLayoutV.Checked = true;
                            numX.Value = 100;
                            numY.Value = 100;
                            numRowNum.Value = 5;
                            numColNum.Value = 1;
                        }
                    }
                    else
                    {
                        // Fan and Circle share 50×50 cells with line width 4. A defaultType that
                        // matches none of the four checks also lands here, but it sets no shape,
                        // pattern, layout, position or counts, so those controls keep their
                        // designer defaults.
                        numWidth.Value = 50;
                        numHeight.Value = 50;
                        numGridLineWidth.Value = 4;
                        if (defaultType == GridDefaultType.Fan)
                        {
                            // rbShapeRect is checked by default, so checking rbShapeFan raises its
                            // handler, which shows the radius/angle panel hidden a few lines
                            // above; the preset is a 5×9 grid at (450,750) with inner radius 300
                            // and angle 270.
                            rbShapeFan.Checked = true;
                            rbPatternRow.Checked = true;
                            rbLayoutV.Checked = true;
                            numX.Value = 450;
                            numY.Value = 750;
                            numRowNum.Value = 5;
                            numColNum.Value = 9;
                            numRadius.Value = 300;
                            numAngle.Value = 270;
                        }
                        else if (defaultType == GridDefaultType.Circle)
                        {
                            rbShapeCircle.Checked = true;
                            rbPatternRect.Checked = true;
                            rbLayoutV.Checked = true;
                            numX.Value = 450;
                            numY.Value = 375;
                            numRowNum.Value = 9;
                            numColNum.Value = 9;
                        }
                    }
                    this.Text = "新增表格";
                    // With the retain box hidden and unchecked in add mode, btnOk_Click never
                    // copies old cell data for a new grid.
                    cbxRetainCellInfo.Visible = false;
                    cbxRetainCellInfo.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Validates inputs in form order and stops at the first empty one, with a prompt and focus
        /// on that control. It then stores the values as integers in grid and regenerates the
        /// per-character contents array. Only when everything succeeds does it set DialogResult.OK
        /// and close; a conversion exception shows a message and the dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string sentence = txSentence.Text;
                // Whitespace-only sentences are rejected as well as empty ones, because each
                // character later becomes one content entry.
                if (string.IsNullOrWhiteSpace(sentence))
                {
                    MessageBox.Show("语句不能为空", "提示");
                    txSentence.Focus();
                    return;
                }
                // Radio states are encoded into the codes Load decodes: layout 1 for vertical and
                // 0 for horizontal; shape 1 for rectangle, 2 for fan, otherwise 3; pattern 1–4 for
                // the four patterns and 0 when rbPatternNone is checked.
                string layout = rbLayoutV.Checked ? "1" : "0";
                string shape = rbShapeRect.Checked ? "1" : (rbShapeFan.Checked ? "2" : "3");
                string pattern = rbPatternRect.Checked ? "1" : (rbPatternCross.Checked ? "2" : (rbPatternRow.Checked ? "3" : (rbPatternTian.Checked ? "4" : "0")));
                // Text is checked because the box can be cleared while editing, and this text is
                // what Convert.ToInt32 parses further down.
                string x = numX.Text;
                if (string.IsNullOrWhiteSpace(x))
                {
                    MessageBox.Show("位置【左】不能为空", "提示");
                    numX.Focus();
                    return;
                }
                string y = numY.Text;
                if (string.IsNullOrWhiteSpace(y))
                {
                    MessageBox.Show("位置【上】不能为空", "提示");
                    numY.Focus();
                    return;
                }
                string z = numZ.Text;
                if (string.IsNullOrWhiteSpace(z))
                {
                    MessageBox.Show("位置【深】不能为空", "提示");
                    numZ.Focus();
                    return;
                }
                string width = numWidth.Text;
                if (string.IsNullOrWhiteSpace(width))
                {
                    MessageBox.Show("大小【宽】不能为空", "提示");
                    numWidth.Focus();
                    return;
                }
                string height = numHeight.Text;
                if (string.IsNullOrWhiteSpace(height))
                {
                    MessageBox.Show("大小【高】不能为空", "提示");
                    numHeight.Focus();
                    return;
                }
                string rowGap = numRowGap.Text;
                if (string.IsNullOrWhiteSpace(rowGap))
                {
                    MessageBox.Show("行间距不能为空", "提示");
                    numRowGap.Focus();
                    return;
                }
                string colGap = numColGap.Text;
                if (string.IsNullOrWhiteSpace(colGap))
                {
                    MessageBox.Show("列间距不能为空", "提示");
                    numColGap.Focus();
                    return;
                }
                string rowNum = numRowNum.Text;
                if (string.IsNullOrWhiteSpace(rowNum))
                {
                    MessageBox.Show("行数不能为空", "提示");
                    numRowNum.Focus();
                    return;
                }
                string colNum = numColNum.Text;
                if (string.IsNullOrWhiteSpace(colNum))
                {
                    MessageBox.Show("列数不能为空", "提示");
                    numColNum.Focus();
                    return;
                }
                int leftToRight = cbxLeftToRight.Checked ? 1 : 0;
                int textIndent = cbxTextIndent.Checked ? 1 : 0;
                // Non-fan shapes store radius and angle as 0 whatever the hidden controls hold, so
                // editing a fan into another shape drops its fan parameters.
                string radius = "0";
                string angle = "0";
                if (shape.Equals("2"))
                {
                    radius = numRadius.Text;
                    if (string.IsNullOrWhiteSpace(radius))
                    {
                        MessageBox.Show("内半径不能为空", "提示");
                        numRadius.Focus();
                        return;
                    }
                    angle = numAngle.Text;
                    if (string.IsNullOrWhiteSpace(angle))
                    {
                        MessageBox.Show("角度不能为空", "提示");
                        numAngle.Focus();
                        return;
                    }
                }
                string margin = numMargin.Text;
                if (string.IsNullOrWhiteSpace(margin))
                {
                    MessageBox.Show("表格边距不能为空", "提示");
                    numMargin.Focus();
                    return;
                }
                string gridLineWidth = numGridLineWidth.Text;
                if (string.IsNullOrWhiteSpace(gridLineWidth))
                {
                    MessageBox.Show("表格线宽度不能为空", "提示");
                    numGridLineWidth.Focus();
                    return;
                }
                // Colours come from the buttons' BackColor, which the colour dialogs set. They are
                // saved as HTML strings that Load turns back into colours.
                string gridLineColor = ColorTranslator.ToHtml(btnGridLineColor.BackColor);
                string cellLineWidth = numCellLineWidth.Text;
                if (string.IsNullOrWhiteSpace(cellLineWidth))
                {
                    MessageBox.Show("单元格线宽度不能为空", "提示");
                    numCellLineWidth.Focus();
                    return;
                }
                string cellLineColor = ColorTranslator.ToHtml(btnCellLineColor.BackColor);

                // gridID stays 0 for a new grid; for an edited grid it takes the stored id, so the
                // regenerated contents point at the same grid. contents_old starts as an empty
                // array, so the retain check below sees Count 0 in add mode.
                int gridID = 0;
                JArray contents_old = new JArray();
                if (grid == null)
                {
                    // A new grid gets id 0 and an empty contents array, which the loop below
                    // fills.
                    grid = new JObject();
                    grid.Add("id", gridID);
                    grid.Add("designId", this.designId);
                    grid.Add("sentence", sentence);
                    grid.Add("layout", Convert.ToInt32(layout));
                    grid.Add("shape", Convert.ToInt32(shape));
                    grid.Add("pattern", Convert.ToInt32(pattern));
                    grid.Add("x", Convert.ToInt32(x));
                    grid.Add("y", Convert.ToInt32(y));
                    grid.Add("z", Convert.ToInt32(z));
                    grid.Add("width", Convert.ToInt32(width));
                    grid.Add("height", Convert.ToInt32(height));
                    grid.Add("rowGap", Convert.ToInt32(rowGap));
                    grid.Add("colGap", Convert.ToInt32(colGap));
                    grid.Add("rowNum", Convert.ToInt32(rowNum));
                    grid.Add("colNum", Convert.ToInt32(colNum));
                    grid.Add("leftToRight", leftToRight);
                    grid.Add("textIndent", textIndent);
                    grid.Add("radius", Convert.ToInt32(radius));
                    grid.Add("angle", Convert.ToInt32(angle));
                    grid.Add("margin", Convert.ToInt32(margin));
                    grid.Add("gridLineWidth", Convert.ToInt32(gridLineWidth));
                    grid.Add("gridLineColor", gridLineColor);
                    grid.Add("cellLineWidth", Convert.ToInt32(cellLineWidth));
                    grid.Add("cellLineColor", cellLineColor);
                    grid.Add("contents", new JArray());
                }
                else
                {
                    // Editing updates the caller's JObject in place. The old contents array is
                    // detached and kept in contents_old so cells can be copied from it, and a
                    // fresh array takes its place.
                    gridID = Convert.ToInt32(grid["id"]);
                    grid["sentence"] = sentence;
                    grid["layout"] = Convert.ToInt32(layout);
                    grid["shape"] = Convert.ToInt32(shape);
                    grid["pattern"] = Convert.ToInt32(pattern);
                    grid["x"] = Convert.ToInt32(x);
                    grid["y"] = Convert.ToInt32(y);
                    grid["z"] = Convert.ToInt32(z);
                    grid["width"] = Convert.ToInt32(width);
                    grid["height"] = Convert.ToInt32(height);
                    grid["rowGap"] = Convert.ToInt32(rowGap);
                    grid["colGap"] = Convert.ToInt32(colGap);
                    grid["rowNum"] = Convert.ToInt32(rowNum);
                    grid["colNum"] = Convert.ToInt32(colNum);
                    grid["leftToRight"] = leftToRight;
                    grid["textIndent"] = textIndent;
                    grid["radius"] = Convert.ToInt32(radius);
                    grid["angle"] = Convert.ToInt32(angle);
                    grid["margin"] = Convert.ToInt32(margin);
                    grid["gridLineWidth"] = Convert.ToInt32(gridLineWidth);
                    grid["gridLineColor"] = gridLineColor;
                    grid["cellLineWidth"] = Convert.ToInt32(cellLineWidth);
                    grid["cellLineColor"] = cellLineColor;
                    contents_old = (JArray)grid["contents"];
                    grid["contents"] = new JArray();
                }
                // One content entry is built per char of the sentence, in order; a four-character
                // sentence yields four entries, indices 0–3. Each entry starts with id 0 and an
                // empty models array.
                JArray contents = (JArray)grid["contents"];
                for (int i = 0; i < sentence.Length; i++)
                {
                    string keyword = sentence.Substring(i, 1);
                    JObject content = new JObject();
                    content.Add("id", 0);
                    content.Add("designId", this.designId);
                    content.Add("gridId", gridID);
                    content.Add("keyword", keyword);
                    int categoryId = 0;
                    int modelId = 0;
                    int centerX = 0;
                    int centerY = 0;
                    int width2 = 0;
                    int height2 = 0;
                    int angle2 = 0;
                    // Old cell data is reused only when editing with the retain box checked.
                    // Entries are matched by position, not by character: with 3 old and 5 new
                    // characters, indices 0–2 copy centre, size and angle from the old entry at
                    // the same index, and 3–4 keep zeros.
                    if (cbxRetainCellInfo.Checked && contents_old != null && contents_old.Count > 0)
                    {
                        if (i >= 0 && i < contents_old.Count)
                        {
                            JObject obj = (JObject)contents_old[i];
                            string keyword2 = obj["keyword"].ToString();
                            // Category and model carry over only when the character at that index
                            // is unchanged, while geometry is copied either way. So replacing the
                            // second character keeps that cell's position and size but resets its
                            // category and model to 0.
                            if (keyword.Equals(keyword2))
                            {
                                categoryId = Convert.ToInt32(obj["categoryId"]);
                                modelId = Convert.ToInt32(obj["modelId"]);
                            }
                            centerX = Convert.ToInt32(obj["centerX"]);
                            centerY = Convert.ToInt32(obj["centerY"]);
                            width2 = Convert.ToInt32(obj["width"]);
                            height2 = Convert.ToInt32(obj["height"]);
                            angle2 = Convert.ToInt32(obj["angle"]);
                        }
                    }
                    content.Add("categoryId", categoryId);
                    content.Add("modelId", modelId);
                    content.Add("centerX", centerX);
                    content.Add("centerY", centerY);
                    content.Add("width", width2);
                    content.Add("height", height2);
                    content.Add("angle", angle2);
                    content["models"] = new JArray();
                    contents.Add(content);
                }

                // Setting DialogResult before Close is what tells the caller that grid now holds
                // the new values.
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
            try
            {
                // Cancel leaves grid as the caller passed it, since grid is only written in
                // btnOk_Click.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// Each shape handler acts only for the radio that becomes checked and ignores the event
        /// raised when another radio is unchecked. It relabels the location field to suit the shape
        /// and shows the radius/angle panel only for the fan.
        /// </summary>
        private void rbShapeRect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbShapeRect.Checked)
                {
                    lblLocation.Text = "矩形左上角";
                    panelPanParams.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void rbShapeFan_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbShapeFan.Checked)
                {
                    // The fan is the only shape whose radius and angle btnOk_Click reads, so only
                    // this handler makes the panel visible.
                    lblLocation.Text = "扇形圆心";
                    panelPanParams.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void rbShapeCircle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbShapeCircle.Checked)
                {
                    lblLocation.Text = "圆形中心";
                    panelPanParams.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        /// <summary>
        /// The row-pattern caption follows the layout: vertical gets one caption and horizontal the
        /// other, while the stored pattern code stays 3 either way.
        /// </summary>
        private void rbLayoutV_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbLayoutV.Checked)
                {
                    rbPatternRow.Text = "有竖线";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void rbLayoutH_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbLayoutH.Checked)
                {
                    rbPatternRow.Text = "有横线";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void btnGridLineColor_Click(object sender, EventArgs e)
        {
            // The colour dialog opens on the current button colour; cancelling it leaves
            // BackColor, and so the saved colour, unchanged.
            ColorDialog colorDlg = new ColorDialog();
            colorDlg.Color = btnGridLineColor.BackColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                btnGridLineColor.BackColor = colorDlg.Color;
            }
        }

        private void btnCellLineColor_Click(object sender, EventArgs e)
        {
            // Same flow as the grid-line colour: the button's BackColor is the only place the
            // chosen cell-line colour is kept until OK.
            ColorDialog colorDlg = new ColorDialog();
            colorDlg.Color = btnCellLineColor.BackColor;
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                btnCellLineColor.BackColor = colorDlg.Color;
            }
        }

        private void btnSelectArticle_Click(object sender, EventArgs e)
        {
            try
            {
                // The article picker is limited to two root category ids passed as strings. If it
                // returns OK, its selected text replaces the whole sentence, which btnOk_Click
                // later splits into one cell per character.
                article.FormSelectArticle form = new briveria.article.FormSelectArticle();
                form.rootCategoryIds = new List<string> { 3471.ToString(), 3469.ToString() };
                if (AppUtils.ShowDialog(this, form) == DialogResult.OK)
                {
                    txSentence.Text = form.selectedText;
                }
            }
            catch (Exception ex)
            {
                // On failure the sentence keeps its previous text, because the assignment to
                // txSentence is the last step of the try block.
                MessageBox.Show("选择文字失败：" + ex.Message, "提醒");
            }
        }
    }
}
