using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RaltaFen;
using PrileTro;
using PrileTro.Entity;
using PrileTro.Dao;

namespace briveria.train
{
    /// <summary>
    /// 复制到备课：选择培训班和课次，给出该课次在本地备课目录（hw/LessonFile）下的相对路径
    /// “培训班类型\培训班名称\第NNN课”，与学字帖（UCTrainClassLearn）的备课文件目录一致
    /// </summary>
    public class FormCopyToTrain : FormBase
    {
        public string selectedPathName = "";        //选中课次的备课目录（相对 hw/LessonFile）

        private Label lblClass;
        private Label lblLesson;
        private ListBox lbClass;
        private ListBox lbLesson;
        private Button btnOk;
        private Button btnCancel;

        public FormCopyToTrain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblClass = new Label();
            this.lblLesson = new Label();
            this.lbClass = new ListBox();
            this.lbLesson = new ListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new Point(12, 40);
            this.lblClass.Name = "lblClass";
            this.lblClass.Text = "培训班";
            // 
            // lblLesson
            // 
            this.lblLesson.AutoSize = true;
            this.lblLesson.Location = new Point(292, 40);
            this.lblLesson.Name = "lblLesson";
            this.lblLesson.Text = "课次";
            // 
            // lbClass
            // 
            this.lbClass.Font = new Font("微软雅黑", 10.5F);
            this.lbClass.Location = new Point(12, 62);
            this.lbClass.Name = "lbClass";
            this.lbClass.Size = new Size(270, 300);
            this.lbClass.SelectedIndexChanged += new EventHandler(this.lbClass_SelectedIndexChanged);
            // 
            // lbLesson
            // 
            this.lbLesson.Font = new Font("微软雅黑", 10.5F);
            this.lbLesson.Location = new Point(292, 62);
            this.lbLesson.Name = "lbLesson";
            this.lbLesson.Size = new Size(270, 300);
            this.lbLesson.DoubleClick += new EventHandler(this.btnOk_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(382, 374);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(477, 374);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormCopyToTrain
            // 
            this.ClientSize = new Size(574, 416);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.lblLesson);
            this.Controls.Add(this.lbClass);
            this.Controls.Add(this.lbLesson);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormCopyToTrain";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "复制到备课";
            this.Load += new EventHandler(this.FormCopyToTrain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //培训班列表项
        private class ClassItem
        {
            public TrainClass Data;

            public override string ToString()
            {
                return Data.Name + "【" + Data.TypeName + "】";
            }
        }

        //课次列表项
        private class LessonItem
        {
            public TrainClassLesson Data;

            public override string ToString()
            {
                return "第" + Data.LessonOrder.ToString() + "课 " + Data.Description;
            }
        }

        private void FormCopyToTrain_Load(object sender, EventArgs e)
        {
            try
            {
                List<TrainClass> list = TrainDAO.GetClasses(0);
                if (list != null)
                {
                    foreach (TrainClass data in list)
                    {
                        lbClass.Items.Add(new ClassItem() { Data = data });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载培训班出错：" + ex.Message, "提醒");
            }
        }

        private void lbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lbLesson.Items.Clear();
                ClassItem item = lbClass.SelectedItem as ClassItem;
                if (item != null)
                {
                    List<TrainClassLesson> list = TrainDAO.GetLessons(item.Data.Id);
                    if (list != null)
                    {
                        foreach (TrainClassLesson data in list)
                        {
                            lbLesson.Items.Add(new LessonItem() { Data = data });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载培训班课次出错：" + ex.Message, "提醒");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ClassItem classItem = lbClass.SelectedItem as ClassItem;
            LessonItem lessonItem = lbLesson.SelectedItem as LessonItem;
            if (classItem == null || lessonItem == null)
            {
                MessageBox.Show("请选择培训班和课次", "提示");
                return;
            }
            string order = Utils.PaddingString("0", 3, lessonItem.Data.LessonOrder);
            selectedPathName = classItem.Data.TypeName + Path.DirectorySeparatorChar + classItem.Data.Name + Path.DirectorySeparatorChar + "第" + order + "课";
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
