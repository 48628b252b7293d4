using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
#if WPF
using System.Windows.Controls.Primitives;
#endif
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RaltaFen;
using RaltaFen.Net.Http;
using PrileTro;
using PrileTro.Entity;
using briveria.train;

namespace briveria
{
    //通用工具
    public class AppUtils
    {
        //绑定变量
        public static void BindVars(object owner, object obj)
        {
            Logger log = null;
            FormBase mainParent = null;
            ModuleInfo moduleInfo = null;
            UserInfo userInfo = null;
            SelveRia.ZmqClientHelper zmqHelper = null;
            GarleLin.OmcsHelper omcsHelper = null;

            if (owner is FormBase)
            {
                FormBase o = (FormBase)owner;
                log = o.log;
                mainParent = o.mainParent;
                moduleInfo = o.moduleInfo;
                userInfo = o.userInfo;
                zmqHelper = o.zmqHelper;
                omcsHelper = o.omcsHelper;
            }
            else if (owner is UCBase)
            {
                UCBase o = (UCBase)owner;
                log = o.log;
                mainParent = o.mainParent;
                moduleInfo = o.moduleInfo;
                userInfo = o.userInfo;
                zmqHelper = o.zmqHelper;
                omcsHelper = o.omcsHelper;
            }
#if WPF
            else if (owner is WpfTrainClassLearn)
            {
                WpfTrainClassLearn o = (WpfTrainClassLearn)owner;
                log = o.log;
                mainParent = o.mainParent;
                moduleInfo = o.moduleInfo;
                userInfo = o.userInfo;
                zmqHelper = o.zmqHelper;
                omcsHelper = o.omcsHelper;
            }
#endif

            if (obj is FormBase)
            {
                FormBase o = (FormBase)obj;

                if (o.log == null && log != null)
                {
                    o.log = log;
                }
                if (o.mainParent == null && mainParent != null)
                {
                    o.mainParent = mainParent;
                }
                if (o.moduleInfo == null && moduleInfo != null)
                {
                    o.moduleInfo = moduleInfo;
                }
                if (o.userInfo == null && userInfo != null)
                {
                    o.userInfo = userInfo;
                }
                if (o.zmqHelper == null && zmqHelper != null)
                {
                    o.zmqHelper = zmqHelper;
                }
                if (o.omcsHelper == null && omcsHelper != null)
                {
                    o.omcsHelper = omcsHelper;
                }
            }
            else if (obj is UCBase)
            {
                UCBase o = (UCBase)obj;

                if (o.log == null && log != null)
                {
                    o.log = log;
                }
                if (o.mainParent == null && mainParent != null)
                {
                    o.mainParent = mainParent;
                }
                if (o.moduleInfo == null && moduleInfo != null)
                {
                    o.moduleInfo = moduleInfo;
                }
                if (o.userInfo == null && userInfo != null)
                {
                    o.userInfo = userInfo;
                }
                if (o.zmqHelper == null && zmqHelper != null)
                {
                    o.zmqHelper = zmqHelper;
                }
                if (o.omcsHelper == null && omcsHelper != null)
                {
                    o.omcsHelper = omcsHelper;
                }
            }
#if WPF
            else if (obj is WpfTrainClassLearn)
            {
                WpfTrainClassLearn o = (WpfTrainClassLearn)obj;

                if (o.log == null && log != null)
                {
                    o.log = log;
                }
                if (o.mainParent == null && mainParent != null)
                {
                    o.mainParent = mainParent;
                }
                if (o.moduleInfo == null && moduleInfo != null)
                {
                    o.moduleInfo = moduleInfo;
                }
                if (o.userInfo == null && userInfo != null)
                {
                    o.userInfo = userInfo;
                }
                if (o.zmqHelper == null && zmqHelper != null)
                {
                    o.zmqHelper = zmqHelper;
                }
                if (o.omcsHelper == null && omcsHelper != null)
                {
                    o.omcsHelper = omcsHelper;
                }
            }
#endif
        }
        //显示模式窗体
        public static DialogResult ShowDialog(FormBase owner, FormBase form)
        {
            BindVars(owner, form);
            return form.ShowDialog(owner);
        }
        //显示窗体
        public static void Show(FormBase owner, FormBase form, bool isDialog = false)
        {
            BindVars(owner, form);
            if (isDialog)
            {
                form.ShowDialog(owner);
            }
            else
            {
                form.Show(owner);
            }
        }
        //显示蒙版
        public static void ShowMask()
        {
            FormMask m = new FormMask();
            m.ShowDialog();
        }
        //根据文件名获取图标文件名
        public static string GetFileIconName(string fileName)
        {
            string iconName = "doc.png";
            if (!String.IsNullOrWhiteSpace(fileName))
            {
                string ext = Path.GetExtension(fileName);
                if (!String.IsNullOrWhiteSpace(Utils.GetMimeType(ext)))
                {
                    if (Utils.IsImageFile(ext))
                    {
                        iconName = "img.png";
                    }
                    else if (Utils.IsVideoFile(ext))
                    {
                        iconName = "video.png";
                    }
                }
            }
            return iconName;
        }
        //绑定下拉列表数据
        public static void BindComboBox(ComboBox cbx, List<ListItem> list, string selectedValue = "")
        {
            cbx.ValueMember = "id";
            cbx.DisplayMember = "name";
            cbx.DataSource = list;

            if (!String.IsNullOrWhiteSpace(selectedValue))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id.Equals(selectedValue))
                    {
                        cbx.SelectedIndex = i;
                    }
                }
            }
        }
        //加载下拉列表数据
        public static void LoadComboBox(ComboBox cbx, JArray items, int flag = 0, string selectedValue = "", string valueMember = "id", string displayMember = "name")
        {
            List<ListItem> list = new List<ListItem>();
            if (flag == 1) //全部
            {
                list.Add(new ListItem("0", "全部"));
            }
            else if (flag == 2) //请选择
            {
                list.Add(new ListItem("", "")); 
            }
            if (items.Count > 0)
            {
                foreach (JObject obj in items)
                {
                    ListItem s = new ListItem();
                    s.Id = obj[valueMember].ToString();
                    s.Name = obj[displayMember].ToString();
                    list.Add(s);
                }
            }

            BindComboBox(cbx, list, selectedValue);
        }
        //完成回调
        public delegate void CompleteDelegate();
        //加载下拉列表数据
        public static void LoadComboBox(Control container, ComboBox cbx, string url, 
            string tip, int flag = 0, string argKey = "", string argValue = "", string selectedValue = "", string valueMember = "id", string displayMember = "name", CompleteDelegate complete = null)
        {
            NameValueCollection args = new NameValueCollection();
            if (!String.IsNullOrWhiteSpace(argKey) && !String.IsNullOrWhiteSpace(argValue))
            {
                args.Add(argKey, argValue);
            }
            //加载类别列表
            AppHttp.Post(container, tip, url, args, (data) =>
            {
                JArray items = JArray.Parse(data);
                LoadComboBox(cbx, items, flag, selectedValue, valueMember, displayMember);
                //完成回调
                if (complete != null)
                {
                    complete();
                }
            }, (msg) =>
            {
                MessageBox.Show(msg, "提醒");
            });
        }
        //重置下拉列表
        public static void ResetComboBox(ComboBox cbx)
        {
            cbx.SelectedIndex = -1;
            cbx.DataSource = new List<ListItem>();
        }
        //选择项目
        public static SelectResult SelectItems(FormBase owner, List<ListItem> list, string tip = "",
            string selectedValue = "", string url = "", NameValueCollection args = null,
            int flag = 0, string argKey = "", string argValue = "", 
            string valueMember = "id", string displayMember = "name")
        {
            SelectResult result = new SelectResult();
            FormSelectItem m = new FormSelectItem();
            m.list = list;
            m.url = url;
            m.tip = tip;
            m.flag = flag;
            m.args = args;
            m.argKey = argKey;
            m.argValue = argValue;
            m.selectedValue = selectedValue;
            m.valueMember = valueMember;
            m.displayMember = displayMember;
            if (AppUtils.ShowDialog(owner, m) == DialogResult.OK)
            {
                result.SelectedItem = m.selectedItem;
                result.List = m.list;
            }
            return result;
        }
    }
}
