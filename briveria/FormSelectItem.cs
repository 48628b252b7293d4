using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PrileTro;

namespace briveria
{
    /// <summary>
    /// 选择项目窗口（由AppUtils.SelectItems设置参数并打开）：
    /// 列表为空且给了url时，先从服务器加载列表（argKey=argValue加到参数里，flag：1加“全部”，2加空项）
    /// </summary>
    public class FormSelectItem : FormBase
    {
        public List<ListItem> list;                 //项目列表
        public string url = "";                     //加载列表的服务地址
        public string tip = "";                     //提示（窗口标题）
        public int flag = 0;                        //0:无 1:全部 2:请选择
        public NameValueCollection args;            //加载列表的参数
        public string argKey = "";                  //附加参数名
        public string argValue = "";                //附加参数值
        public string selectedValue = "";           //默认选中的值
        public string valueMember = "id";           //值字段
        public string displayMember = "name";       //显示字段
        public ListItem selectedItem;               //选中的项目

        private ListBox lbItems;
        private Button btnOk;
        private Button btnCancel;

        public FormSelectItem()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbItems = new ListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lbItems
            // 
            this.lbItems.Font = new Font("微软雅黑", 10.5F);
            this.lbItems.Location = new Point(12, 40);
            this.lbItems.Name = "lbItems";
            this.lbItems.Size = new Size(356, 300);
            this.lbItems.DoubleClick += new EventHandler(this.btnOk_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(188, 352);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(283, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormSelectItem
            // 
            this.ClientSize = new Size(380, 394);
            this.Controls.Add(this.lbItems);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormSelectItem";
            this.Load += new EventHandler(this.FormSelectItem_Load);
            this.ResumeLayout(false);
        }

        private void FormSelectItem_Load(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(tip))
                {
                    this.Text = tip;
                }
                if ((list == null || list.Count == 0) && !String.IsNullOrWhiteSpace(url))
                {
                    loadItems();
                }
                else
                {
                    bindItems();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提醒");
            }
        }

        //从服务器加载列表
        private void loadItems()
        {
            NameValueCollection ps = new NameValueCollection();
            if (args != null)
            {
                ps.Add(args);
            }
            if (!String.IsNullOrWhiteSpace(argKey) && !String.IsNullOrWhiteSpace(argValue))
            {
                ps.Add(argKey, argValue);
            }
            AppHttp.Post(this, tip, url, ps, (data) =>
            {
                list = new List<ListItem>();
                if (flag == 1) //全部
                {
                    list.Add(new ListItem("0", "全部"));
                }
                else if (flag == 2) //请选择
                {
                    list.Add(new ListItem("", ""));
                }
                JArray items = JArray.Parse(data);
                foreach (JObject obj in items)
                {
                    list.Add(new ListItem(obj[valueMember].ToString(), obj[displayMember].ToString(), obj));
                }
                bindItems();
            }, (msg) =>
            {
                MessageBox.Show(msg, "提醒");
            });
        }

        //显示列表并选中默认值
        private void bindItems()
        {
            lbItems.Items.Clear();
            if (list == null)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                lbItems.Items.Add(list[i].Name);
                if (list[i].Id != null && list[i].Id.Equals(selectedValue))
                {
                    lbItems.SelectedIndex = i;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (list == null || lbItems.SelectedIndex < 0 || lbItems.SelectedIndex >= list.Count)
            {
                MessageBox.Show("请选择一项。", "提示");
                return;
            }
            selectedItem = list[lbItems.SelectedIndex];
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
