using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace briveria
{
    /// <summary>
    /// 单选按钮组（WPF 的 WpfStackRadioList 在 WinForms 里的对应控件）：
    /// 按值选中、取选中值、只显示给定值的按钮，选中值改变时触发 CheckedChanged
    /// </summary>
    public class UCRadioButtonList : UserControl
    {
        private FlowLayoutPanel panel;
        private RadioButton selectedRbtn;
        private bool doing = false;

        #region event
        public delegate void CheckedChangedHandler(object sender, RblEventArgs e);
        public event CheckedChangedHandler CheckedChanged;
        #endregion

        public UCRadioButtonList()
        {
            panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.WrapContents = false;
            panel.Name = "panel";
            this.Controls.Add(panel);
        }

        /// <summary>
        /// 按钮排列方向
        /// </summary>
        public FlowDirection FlowDirection
        {
            get { return panel.FlowDirection; }
            set { panel.FlowDirection = value; }
        }

        #region method
        /// <summary>
        /// 添加一个按钮（value 为选中值，text 为显示文字）
        /// </summary>
        public void AddItem(string value, string text)
        {
            RadioButton rbtn = new RadioButton();
            rbtn.Name = "rbtn_" + value;
            rbtn.Text = text;
            rbtn.Tag = value;
            rbtn.AutoSize = true;
            rbtn.CheckedChanged += new EventHandler(Rbtn_CheckedChanged);
            panel.Controls.Add(rbtn);
        }

        /// <summary>
        /// 清空按钮
        /// </summary>
        public void ClearItems()
        {
            selectedRbtn = null;
            panel.Controls.Clear();
        }

        /// <summary>
        /// 只显示给定值的按钮
        /// </summary>
        public void ShowBtns(List<string> values)
        {
            foreach (Control c in panel.Controls)
            {
                c.Visible = values != null && c.Tag != null && values.Contains(c.Tag.ToString());
            }
        }

        /// <summary>
        /// 选中值（没有选中时为空串）
        /// </summary>
        public string GetCheckedValue()
        {
            if (selectedRbtn != null && selectedRbtn.Tag != null)
            {
                return selectedRbtn.Tag.ToString();
            }
            return "";
        }

        /// <summary>
        /// 按值选中按钮；值改变时触发 CheckedChanged，找不到该值时不变
        /// </summary>
        public void SetCheckedValue(string value)
        {
            RadioButton rbtn = getRbtnByVal(value);
            if (rbtn != null)
            {
                doSelect(rbtn);
            }
        }
        #endregion

        #region private
        private void Rbtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;
            if (rbtn.Checked && !doing)
            {
                doSelect(rbtn);
            }
        }

        private RadioButton getRbtnByVal(string val)
        {
            foreach (Control c in panel.Controls)
            {
                if (c is RadioButton && c.Tag != null && c.Tag.ToString().Equals(val))
                {
                    return (RadioButton)c;
                }
            }
            return null;
        }

        private void doSelect(RadioButton rbtn)
        {
            if (selectedRbtn == rbtn)
            {
                return;
            }
            doing = true;
            try
            {
                if (selectedRbtn != null)
                {
                    selectedRbtn.Checked = false;
                }
                rbtn.Checked = true;
                selectedRbtn = rbtn;
            }
            finally
            {
                doing = false;
            }

            if (CheckedChanged != null)
            {
                RblEventArgs e = new RblEventArgs();
                e.CheckedValue = rbtn.Tag.ToString();
                CheckedChanged(this, e);
            }
        }
        #endregion

        /// <summary>
        /// 选中改变事件参数
        /// </summary>
        public class RblEventArgs : EventArgs
        {
            private string checkedValue;

            public string CheckedValue
            {
                get { return checkedValue; }
                set { checkedValue = value; }
            }
        }
    }
}
