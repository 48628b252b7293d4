using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CCWin;
using PrileTro;
using briveria.train;

namespace briveria
{
    /// <summary>
    /// 内容浏览窗体的基类（FormVideoImage 等）：一组内容条目，当前条目，上一页/下一页，
    /// 以及共享学习时老师端发出、学生端执行的浏览动作
    /// </summary>
    public class FormContentBrowse : FormBase
    {
        public List<ContentItem> contentItems;              //内容条目
        public int contentIndex = 0;                        //当前条目序号
        public ContentItem currentItem;                     //当前条目
        public UCTrainClassLearnBase ucTrainClassLearn;     //共享学习的学习模块（没有共享时为null）
        public bool codeDoing = false;                      //代码正在设置界面（不响应事件，学生端允许关闭）

        protected CmSysButton sysBtnPrev;                   //上一页（标题栏按钮）
        protected CmSysButton sysBtnNext;                   //下一页（标题栏按钮）

        public FormContentBrowse()
        {
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(FormContentBrowse_KeyDown);
        }

        #region 由子类实现
        /// <summary>
        /// 学生端执行老师端发来的浏览动作
        /// </summary>
        public virtual void BrowseAction(string learnAction, string args)
        {
        }

        /// <summary>
        /// 显示当前条目
        /// </summary>
        protected virtual void loadPage()
        {
        }
        #endregion

        /// <summary>
        /// 由代码关闭（学生端共享学习时窗体不允许手动关闭）
        /// </summary>
        public void CloseEx()
        {
            codeDoing = true;
            this.Close();
        }

        /// <summary>
        /// 绑定标题栏的上一页/下一页按钮（只有多个条目时才显示）
        /// </summary>
        protected void BindSysBtns()
        {
            sysBtnPrev = bindSysBtn("sysBtnPrev");
            sysBtnNext = bindSysBtn("sysBtnNext");
        }

        private CmSysButton bindSysBtn(string name)
        {
            CmSysButton btn = GetSysBtnByName(name);
            if (btn == null)
            {
                btn = new CmSysButton();
                btn.Name = name;
                btn.Visibale = false;
                this.SysButtonItems.Add(btn);
            }
            return btn;
        }

        /// <summary>
        /// 按 contentIndex 设置当前条目
        /// </summary>
        protected void setCurrentItem()
        {
            currentItem = null;
            if (contentItems != null && contentItems.Count > 0)
            {
                if (contentIndex < 0 || contentIndex >= contentItems.Count)
                {
                    contentIndex = 0;
                }
                currentItem = contentItems[contentIndex];
            }
        }

        /// <summary>
        /// 翻到指定序号的条目
        /// </summary>
        protected void turnToAssignPage(int index)
        {
            if (contentItems != null && index >= 0 && index < contentItems.Count)
            {
                contentIndex = index;
                setCurrentItem();
                loadPage();
            }
            else
            {
                endShareLearnAction();
            }
        }

        /// <summary>
        /// 向前（-1）或向后（1）翻页；共享学习时老师端把翻到的序号发给学生端
        /// </summary>
        protected void turnPage(int step)
        {
            if (contentItems == null || contentItems.Count < 2)
            {
                return;
            }
            int index = contentIndex + step;
            if (index < 0 || index >= contentItems.Count)
            {
                return;
            }
            if (AppEnv.IsMaster() && AppEnv.LEARN_SHARING && ucTrainClassLearn != null)
            {
                ucTrainClassLearn.SendShareLearnAction(step < 0 ? "ShareLearnActionFormPagePrev" : "ShareLearnActionFormPageNext", index.ToString());
            }
            turnToAssignPage(index);
        }

        /// <summary>
        /// 学生端：一个共享学习动作做完，让学习模块接着处理下一个
        /// </summary>
        protected void endShareLearnAction()
        {
            if (AppEnv.IsStudent() && AppEnv.LEARN_SHARING && ucTrainClassLearn != null)
            {
                ucTrainClassLearn.ShareLearnActionEnd();
            }
        }

        //标题栏按钮（替身皮肤库不画）之外，用左右方向键和翻页键翻页
        private void FormContentBrowse_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!this.Enabled)
                {
                    return;
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.PageUp)
                {
                    turnPage(-1);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.PageDown)
                {
                    turnPage(1);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("翻页出错：" + ex.Message, "提醒");
            }
        }
    }
}
