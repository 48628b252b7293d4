/*
 * Shows a maximized form that hosts a stroke layout control. The caller sets stroke and keyword
 * before showing it. On Load, the stroke is loaded only when AppEnv.IsMaster() is true, keyword is
 * not blank and stroke is set. On close, the control's module is disposed.
 */
using System;
using System.Windows.Forms;
using PrileTro;
using PrileTro.Entity;

namespace briveria.stroke
{
    public partial class FormLayoutStroke : FormBase
    {
        public CalligraphyStroke stroke;
        public string keyword = "";

        public FormLayoutStroke()
        {
            this.InitializeComponent();
        }

        private void FormLayoutStroke_Load(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Maximized;
                // If any condition fails, the form still opens maximized, but empty and with its
                // default title.
                if (AppEnv.IsMaster()
                    && !string.IsNullOrWhiteSpace(this.keyword)
                    && this.stroke != null)
                {
                    this.Text = "拼字【" + this.keyword + "】";

                    //加载笔画
                    AppUtils.BindVars(this, this.ucLayoutStroke);
                    // InitModule runs after BindVars and before LoadStroke; the stroke is loaded
                    // into an initialized control.
                    this.ucLayoutStroke.InitModule();
                    this.ucLayoutStroke.LoadStroke(this.stroke, false);
                }
            }
            catch (Exception ex)
            {
                // Load errors are reported in a message box and the form stays open.
                MessageBox.Show("打开拼字模块出错：" + ex.Message, "提醒");
            }
        }

        private void FormLayoutStroke_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Exceptions here are swallowed so that closing the form never fails.
                this.ucLayoutStroke.DisposeModule();
            }
            catch {

            }
        }
    }
}
