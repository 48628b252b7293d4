/*
 * Stacks radio buttons identified by the value strings held in their Tags and tracks which one is
 * checked. User clicks and the CheckedValue setter both go through doSelect. doSelect unchecks the
 * previous button, checks the new one and stores its value. It raises CheckedChanged only when
 * that value differs from the previous one.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace briveria.train
{
    public class WpfStackRadioList : StackPanel
    {
        private string rbtnsName;
        /// <summary>
        /// Set by the first AddItem call and used as the event sender; CheckedChanged is not raised
        /// while it is null.
        /// </summary>
        private WpfStackRadioList _self;
        private RadioButton _selectedRbtn;
        private String _checkedValue;

        #region event
        public event CheckedChangedHandler CheckedChanged;
        public delegate void CheckedChangedHandler(object sender, SrlEventArgs e);

        public String CheckedValue // property
        {
            // Selects the first button whose Tag string equals value, raising CheckedChanged if
            // the value changes; a value that matches no button is ignored and the old selection
            // stays.
            set
            {
                RadioButton rbtn = getRbtnByVal(value);
                if (rbtn != null)
                {
                    doSelect(rbtn);
                }
            }
            get { return _checkedValue; }
        }
        public string RbtnsName
        {
            get { return rbtnsName; }
            set { rbtnsName = value; }
        }
        #endregion

        #region method
        /// <summary>
        /// rbtnsName forms the middle of each button's Name, so set it before adding items. The
        /// value goes on the Tag and is what selection and lookup compare.
        /// </summary>
        public void AddItem(String name, String value, String text)
        {
            if (_self == null)
            {
                _self = this;
            }
            RadioButton rbtn = new RadioButton();
            rbtn.Name = "rbtn_" + rbtnsName + "_" + name;
            rbtn.Margin = new Thickness(5);
            rbtn.Content = text;
            rbtn.Tag = value;
            rbtn.Click += new RoutedEventHandler(Rbtn_Click);
            this.Children.Add(rbtn);
        }

        public void ClearItems()
        {
            this._selectedRbtn = null;
            // After clearing, CheckedValue reads as an empty string until something is selected
            // again, whereas before any selection it is null.
            this._checkedValue = "";
            this.Children.Clear();
        }
        #endregion

        #region private event
        private void Rbtn_Click(object sender, RoutedEventArgs e)
        {
            RadioButton rbtn = (RadioButton)sender;
            string val = rbtn.Tag.ToString();
            doSelect(rbtn);
        }
        #endregion

        #region private
        /// <summary>
        /// Scans the children in order, skipping non-radio children and buttons without a Tag;
        /// returns null when no Tag matches.
        /// </summary>
        private RadioButton getRbtnByVal(String val)
        {
            RadioButton selectedRbtn = null;
            if (this.Children.Count > 0)
            {
                foreach (UIElement uiElement in this.Children)
                {
                    if(uiElement is RadioButton)//判断类型是否为component   
                    {   
                        RadioButton rbtn=(RadioButton)uiElement;//转换component  
                        if (rbtn.Tag != null && rbtn.Tag.ToString().Equals(val))
                        {
                            selectedRbtn = rbtn;
                            break;
                        }
                    }
                }
            }
            return selectedRbtn;
        }
        private void doSelect(RadioButton rbtn)
        {
            bool changed = true;
            //unselecth
            if (_selectedRbtn != null)
            {
                // Buttons are compared by value, so two buttons sharing a value count as the same
                // selection, and moving between them raises no event.
                if (_selectedRbtn.Tag.ToString().Equals(rbtn.Tag.ToString()))
                {
                    changed = false;
                }
                else
                {
                    _selectedRbtn.IsChecked = false;
                }
            }
            //selected
            if (rbtn.IsChecked != true)
            {
                rbtn.IsChecked = true;
            }
            _selectedRbtn = rbtn;
            this._checkedValue = rbtn.Tag.ToString();
            if (changed)
            {
                if (CheckedChanged != null && _self != null)
                {
                    SrlEventArgs e = new SrlEventArgs();
                    e.CheckedValue = rbtn.Tag.ToString();
                    CheckedChanged(_self, e);
                }
            }
            
        }
        #endregion

        public class SrlEventArgs : EventArgs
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
