/*
 * Shows entries as a vertical stack of sideways toggle buttons and keeps at most one of them
 * checked. AddItem stores each entry's type and index in the button name and the caller's object
 * in its Tag. A click goes through Tbtn_Click to SetSelectedTbtn, which unchecks the previous
 * button, reads the name back into an SlvEventArgs and raises SelectedItemChanged. ClearItems
 * removes the buttons and resets the selection without raising the event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace briveria.train
{
    public class WpfStackListView : StackPanel
    {
        /// <summary>
        /// Set on the first AddItem call and never cleared. SetSelectedTbtn raises
        /// SelectedItemChanged only when this is non-null, so selections made before any item is
        /// added change state without raising the event.
        /// </summary>
        private WpfStackListView _self;
        private ToggleButton _selectedTbtn;
        /// <summary>
        /// -1 means nothing is selected; it is also the Index sent in the event when the selection
        /// is cleared.
        /// </summary>
        private int _selectedIndex = -1;
        private object _selectedItem;

        #region event
        public event SelectedItemChangedHandler SelectedItemChanged;
        public delegate void SelectedItemChangedHandler(object sender, SlvEventArgs e);

        public object SelectedItem // property
        {
            get { return _selectedItem; }
        }
        public int SelectedIndex // property
        {
            get { return _selectedIndex; }
        }
        #endregion

        #region method
        public void AddItem(int index, String txt, String type, object item)
        {
            if (this._self == null)
            {
                this._self = this;
            }
            ToggleButton item_tbtn = new ToggleButton();
            // SetSelectedTbtn reads this name back. Type "bus" with index 3 gives "tbtn_bus_3",
            // which splits into three parts: Type "bus" and Index 3. A type containing an
            // underscore splits into more parts, so selecting that button raises no event.
            item_tbtn.Name = "tbtn_" + type + "_" + index.ToString();
            item_tbtn.Content = txt;
            item_tbtn.FontSize = 20;
            item_tbtn.BorderThickness = new Thickness(0);
            item_tbtn.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
            item_tbtn.Padding = new Thickness(5);
            item_tbtn.HorizontalContentAlignment = HorizontalAlignment.Left;
            TransformGroup tfGroup = new TransformGroup();
            // As a LayoutTransform, the 90 degree rotation turns the text sideways and swaps the
            // button's measured width and height within the stack.
            tfGroup.Children.Add(new RotateTransform(90));
            item_tbtn.LayoutTransform = tfGroup;
            item_tbtn.Tag = item;
            item_tbtn.Click += new RoutedEventHandler(Tbtn_Click);
            this.Children.Add(item_tbtn);
        }

        /// <summary>
        /// _self stays set after clearing, so later selections still raise the event.
        /// </summary>
        public void ClearItems()
        {
            this._selectedTbtn = null;
            this._selectedItem = null;
            this._selectedIndex = -1;
            this.Children.Clear();
        }
        #endregion

        #region event handle
        private void Tbtn_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton tbtn = (ToggleButton)sender;
            SetSelectedTbtn(tbtn);
        }
        #endregion

        public void SetSelectedTbtn(ToggleButton tbtn)
        {
            bool changed = true;
            // A null button clears the selection and still raises the event with Index -1, even
            // when nothing was selected; Text, Type and Item stay null.
            if (tbtn == null)
            {
                if (_selectedTbtn != null)
                {
                    _selectedTbtn.IsChecked = false;
                }
                _selectedTbtn = null;
                _selectedItem = null;
                _selectedIndex = -1;
            }
            else
            {
                if (_selectedTbtn != null)
                {
                    // Buttons are compared by name, so selecting the current button again, or
                    // another with the same type and index, leaves changed false and raises
                    // nothing.
                    if (this._selectedTbtn.Name.Equals(tbtn.Name))
                    {
                        changed = false;
                    }
                    else
                    {
                        _selectedTbtn.IsChecked = false;
                    }
                }
                // Clicking a checked ToggleButton unchecks it, so this checks it again to keep the
                // clicked entry selected.
                if (tbtn.IsChecked != true)
                {
                    tbtn.IsChecked = true;
                }
                _selectedTbtn = tbtn;
            }

            if (changed)
            {
                if (_self != null)
                {
                    if (tbtn == null)
                    {
                        SlvEventArgs e = new SlvEventArgs();
                        e.Index = -1;
                        SelectedItemChanged?.Invoke(_self, e);
                    }
                    else
                    {
                        string[] names = tbtn.Name.Split('_');
                        // Index and item are updated only when the name splits into exactly three
                        // parts. Otherwise _selectedTbtn points at the new button while
                        // SelectedIndex and SelectedItem keep their earlier values.
                        if (names.Length == 3)
                        {
                            _selectedIndex = Convert.ToInt32(names[2]);
                            SlvEventArgs e = new SlvEventArgs();
                            e.Index = _selectedIndex;
                            e.Text = tbtn.Content.ToString();
                            e.Type = names[1];
                            e.Item = tbtn.Tag;
                            _selectedItem = e.Item;
                            SelectedItemChanged?.Invoke(_self, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Carries the selection read back from the button: Index from the name suffix, Type from
        /// the middle part of the name, Text from the content and Item from the Tag.
        /// </summary>
        public class SlvEventArgs : EventArgs
        {
            private int index;
            private string text;
            private string type;
            private object item;

            public int Index
            {
                get { return index; }
                set { index = value; }
            }
            public string Text
            {
                get { return text; }
                set { text = value; }
            }
            public string Type
            {
                get { return type; }
                set { type = value; }
            }
            public object Item
            {
                get { return item; }
                set { item = value; }
            }
        }
    }
}
