/*
 * Dialog for choosing a stroke. The caller sets keyword and action before showing it. Load builds
 * the title from moduleInfo.Name and action, passes keyword to the embedded control and
 * initializes it. OK reads the control's selection into selectedStroke and closes with
 * DialogResult.OK only when a stroke is selected; otherwise it keeps the dialog open and prompts.
 * Cancel closes with DialogResult.Cancel, and closing disposes the control's module.
 */
using System;
using System.Windows.Forms;
using PrileTro.Entity;
using PrileTro.Dao;

namespace briveria.stroke
{
    public partial class FormStrokeSelect : FormBase
    {
        /// <summary>
        /// Passed to the embedded control on Load, so it must be set before the form is shown.
        /// </summary>
        public string keyword;
        /// <summary>
        /// Used in both the title and the empty-selection prompt; for action "X" the title is
        /// moduleInfo.Name + "-X".
        /// </summary>
        public string action;
        /// <summary>
        /// Stays null unless the dialog closed through OK with a selection.
        /// </summary>
        public CalligraphyStroke selectedStroke;

        public FormStrokeSelect()
        {
            this.InitializeComponent();
        }

        private void FormStrokeSelect_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = this.moduleInfo.Name + "-" + action;

                AppUtils.BindVars(this, this.ucCalligraphyStroke);
                // Assigned before InitModule so the value is already in place when the control
                // initializes.
                this.ucCalligraphyStroke.keyword = this.keyword;
                this.ucCalligraphyStroke.InitModule();
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化笔画模块出错：" + ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.selectedStroke = this.ucCalligraphyStroke.GetSelectedStroke();
                // A null result means nothing is selected, and the dialog stays open.
                if (this.selectedStroke != null)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else {
                    MessageBox.Show("请先" + action + "，然后点确定。", "提示");
                }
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
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void FormStrokeSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Exceptions here are swallowed so that closing the dialog never fails.
                this.ucCalligraphyStroke.DisposeModule();
            }
            catch {
            }
        }
    }
}
