/*
 * Lets the user pick an article in the embedded article control and returns one of its text fields
 * as `selectedText`. On load, the form passes the caller's category ids to the control, fetches
 * module info and runs the fee check; either outcome of that check initialises the control. On OK,
 * the chosen field is trimmed and cleaned according to the two checkboxes, and the dialog then
 * closes with `DialogResult.OK`.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CCWin;
using RaltaFen;
using PrileTro.Entity;

namespace briveria.article
{
    public partial class FormSelectArticle : FormBase
    {
        /// <summary>
        /// Read only in the Load handler, so the caller must set it before the form is shown.
        /// </summary>
        public List<string> rootCategoryIds;
        /// <summary>
        /// Holds the result only after OK succeeds; it stays empty on cancel.
        /// </summary>
        public string selectedText = "";

        public FormSelectArticle()
        {
            InitializeComponent();
        }

        private void FormSelectArticle_Load(object sender, EventArgs e)
        {
            try
            {
                ucArticle.rootCategoryIds = rootCategoryIds;
                AppUtils.BindVars(this, ucArticle);

                ucArticle.moduleInfo = ModuleInfoHelper.GetModule(290);

              

                ucArticle.rootCategoryIds = rootCategoryIds;
                

                //收费处理
                checkModuleVip(this.moduleInfo, delegate (string data)
                {
                    // The first delegate marks the module as paid before initialising, and the
                    // second initialises without that flag.
                    this.ucArticle.moduleInfo.VipValid = true;
                    this.ucArticle.InitModule();
                }, delegate (string data)
                {
                    this.ucArticle.InitModule();
                });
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
                // A null result means nothing is selected, which leads to the prompt at the end.
                Article item = this.ucArticle.GetSelectedArticle();
                if (item != null)
                {
                    string str = "";
                    // Keyword is checked by default in the designer, and any state other than
                    // title or keyword falls through to description.
                    if (rbSelectTitle.Checked)
                    {
                        str = item.Title;
                    }
                    else if (rbSelectKeyword.Checked)
                    {
                        str = item.Keyword;
                    }
                    else
                    {
                        str = item.Description;
                    }

                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        if (!cbxRetainComment.Checked)
                        {
                            int p = str.IndexOf("——");
                            // Cuts at the first double dash only when it is not at the start, so
                            // "ABC——note" gives p = 3 and keeps "ABC", while text starting with
                            // the dash stays whole.
                            if (p > 0)
                            {
                                str = str.Substring(0, p);
                            }
                        }

                        if (!cbxRetainFormat.Checked)
                        {
                            str = Utils.RemoveTextFormat(str);
                        }
                    }

                    // Checked again because trimming or format removal can leave nothing usable.
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        selectedText = str;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("选中项没有有效文字", "提醒");
                    }
                }
                else
                {
                    MessageBox.Show("请先选择文字", "提醒");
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
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }
    }
}
