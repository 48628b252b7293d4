/*
 * Builds a horizontally growing grid of item groups and keeps at most one item button checked at a
 * time. Each group is a rotated caption between two gray lines, next to a vertical WrapPanel of
 * 100-by-100 toggle buttons. AddGroup returns the panel that AddItem fills. AddItem encodes the
 * content type and the button's position in tbtns into its Name, and SetSelectedTbtn and
 * getArgsInfo split that Name back apart. Clicks and double clicks pass through SetSelectedTbtn
 * before SelectedItemChanged or ItemDoubleClick is raised with the parsed details, and ClearItems
 * resets selection, columns, children and lists together.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace briveria.train
{
    public class WpfGridDetailView : Grid
    {
        /// <summary>
        /// Set to this by the first AddGroup call and used as the sender of both events; while it
        /// is null, neither event is raised.
        /// </summary>
        private WpfGridDetailView _self;
        private ToggleButton _selectedTbtn;
        /// <summary>
        /// -1 means nothing is selected; otherwise it is the last part of the selected button's
        /// Name, which AddItem takes from tbtns.Count rather than from itemIndex.
        /// </summary>
        private int _selectedIndex = -1;
        private TrainLessonContent _selectedContent;
        /// <summary>
        /// Every button added since the last ClearItems, in insertion order; its Count at add time
        /// becomes the position suffix of the next button's Name.
        /// </summary>
        private List<ToggleButton> tbtns = new List<ToggleButton>();
        /// <summary>
        /// Only its Count is read, to place each new group in the next free pair of columns.
        /// </summary>
        private List<String> groupNames = new List<String>();

        #region event
        public event SelectedItemChangedHandler SelectedItemChanged;
        public delegate void SelectedItemChangedHandler(object sender, GdvEventArgs e);
        public event ItemDoubleClickHandler ItemDoubleClick;
        public delegate void ItemDoubleClickHandler(object sender, GdvEventArgs e);

        public TrainLessonContent SelectedContent // property
        {
            get { return _selectedContent; }
        }
        public int SelectedIndex // property
        {
            get { return _selectedIndex; }
        }
        public List<ToggleButton> Tbtns // property
        {
            get { return tbtns; }
        }
        #endregion

        #region method
        /// <summary>
        /// Appends one group as two Auto-width columns. The even column holds the top line, caption
        /// and bottom line in rows 0 to 2, and the odd column holds the body panel spanning all
        /// three rows. For example, with two groups already added, groupNames.Count is 2, so the
        /// header goes in column 4 and the body in column 5. Returns the body so callers can pass
        /// it to AddItem.
        /// </summary>
        public WrapPanel AddGroup(string contentType, string groupName)
        {
            if (_self == null)
            {
                _self = this;
            }
            //Grid 行：上线、字、下线；每组两列：标题、内容
            if (RowDefinitions.Count == 0)
            {
                RowDefinitions.Add(new RowDefinition());
                RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                RowDefinitions.Add(new RowDefinition());
            }
            ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            //Grid 最前面加线
            Border header_line_a = new Border();
            header_line_a.Name = "gridHeaderLineA_" + contentType;
            header_line_a.Background = Brushes.Gray;
            header_line_a.Width = 1;
            header_line_a.Margin = new Thickness(5);
            this.Children.Add(header_line_a);
            Grid.SetRow(header_line_a, 0);
            Grid.SetColumn(header_line_a, groupNames.Count * 2);
            //Grid 加字
            TextBlock header_caption = new TextBlock();
            header_caption.Name = "gridHeaderCaption_" + contentType;
            header_caption.VerticalAlignment = VerticalAlignment.Center;
            header_caption.Text = groupName;
            header_caption.Margin = new Thickness(5);
            header_caption.FontSize = 20;
            TransformGroup tfGroup = new TransformGroup();
            // Applied as a layout transform so the caption reads vertically and the column width
            // is measured from the rotated size.
            tfGroup.Children.Add(new RotateTransform(90));
            header_caption.LayoutTransform = tfGroup;
            this.Children.Add(header_caption);
            Grid.SetRow(header_caption, 1);
            Grid.SetColumn(header_caption, groupNames.Count * 2);
            //Grid 加线
            Border header_line_b = new Border();
            header_line_b.Name = "gridHeaderLineB_" + contentType;
            header_line_b.Background = Brushes.Gray;
            header_line_b.Width = 1;
            header_line_b.Margin = new Thickness(5);
            this.Children.Add(header_line_b);
            Grid.SetRow(header_line_b, 2);
            Grid.SetColumn(header_line_b, groupNames.Count * 2);
            //Grid 加组
            WrapPanel group_body = new WrapPanel();
            group_body.Name = "gridBody_" + contentType;
            group_body.Margin = new Thickness(5);
            group_body.Orientation = Orientation.Vertical;
            group_body.Background = Brushes.White;
            group_body.ItemHeight = 100;
            group_body.ItemWidth = 100;
            this.Children.Add(group_body);
            Grid.SetRow(group_body, 0);
            Grid.SetColumn(group_body, groupNames.Count * 2 + 1);
            Grid.SetRowSpan(group_body, 3);

            // Recorded only after placement, so the column indices above use the count from before
            // this group.
            groupNames.Add(groupName);

            return group_body;
        }

        /// <summary>
        /// Builds one toggle button holding an image over a caption and adds it to groupBody and to
        /// tbtns. Its Name is gridTbtn_{contentType}_{itemIndex}_{position}, so with three buttons
        /// already added, type video and itemIndex 7 give gridTbtn_video_7_3, and selecting it
        /// yields index 3.
        /// </summary>
        public ToggleButton AddItem(WrapPanel groupBody, string contentType, int itemIndex, string imgPath, string itemText, TrainLessonContent tlc)
        {
            //Grid Item Button
            ToggleButton tbtn = new ToggleButton();
            tbtn.Name = "gridTbtn_" + contentType + "_" + itemIndex.ToString() + "_" + tbtns.Count.ToString();
            tbtn.BorderThickness = new Thickness(0);
            tbtn.Background = System.Windows.Media.Brushes.White;
            tbtn.Padding = new Thickness(5);
            //Button Content
            StackPanel tbtn_body = new StackPanel();
            tbtn_body.Name = "gridTbtnBody_" + contentType + "_" + itemIndex.ToString() + "_" + tbtns.Count.ToString();
            tbtn_body.IsEnabled = false;
            tbtn_body.Orientation = Orientation.Vertical;
            // getArgsInfo reads the caption text back from this Tag.
            tbtn_body.Tag = itemText;
            //Button Content - Image
            Image tbtn_img = new Image();
            tbtn_img.Name = "gridTbtnIcon_" + contentType + "_" + itemIndex.ToString() + "_" + tbtns.Count.ToString();
            // new Uri(string) needs an absolute path or URI; a relative string throws
            // UriFormatException.
            tbtn_img.Source = new BitmapImage(new Uri(imgPath));
            tbtn_img.Height = 75;
            tbtn_body.Children.Add(tbtn_img);
            //Button Content - Text
            TextBlock tbox = new TextBlock();
            tbox.Name = "gridTbtnCaption_" + contentType + "_" + itemIndex.ToString() + "_" + tbtns.Count.ToString();
            tbox.Text = itemText;
            tbox.TextAlignment = TextAlignment.Center;
            tbtn_body.Children.Add(tbox);
            tbtn.Content = tbtn_body;
            // The lesson content is carried on the button's Tag and cast back when the button is
            // selected or an event is built.
            tbtn.Tag = tlc;
            tbtn.Click += new RoutedEventHandler(Tbtn_Click);
            tbtn.MouseDoubleClick += new MouseButtonEventHandler(Tbtn_MouseDoubleClick);
            groupBody.Children.Add(tbtn);
            tbtns.Add(tbtn);

            return tbtn;
        }

        /// <summary>
        /// Replaces the image of a button built by AddItem and relies on that layout: the content
        /// must be a StackPanel whose first child is the Image. The path returned by
        /// RaltaFen.Utils.DecryptFile becomes the new source and is also kept in the image's Tag.
        /// </summary>
        public void SetItemIcon(ToggleButton tbtn, string appCode, string fileName)
        {
            StackPanel body = (StackPanel)tbtn.Content;
            Image img = (Image)body.Children[0];
            string maskedPath = RaltaFen.Utils.DecryptFile(appCode, fileName, false);
            img.Source = new BitmapImage(new Uri(maskedPath));
            img.Tag = maskedPath;
        }

        /// <summary>
        /// Resets the selection and removes every group and item without raising an event; the row
        /// definitions are kept for the next AddGroup.
        /// </summary>
        public void ClearItems()
        {
            this._selectedTbtn = null;
            this._selectedContent = null;
            this._selectedIndex = -1;
            groupNames.Clear();
            ColumnDefinitions.Clear();
            Children.Clear();
            tbtns.Clear();
        }

        /// <summary>
        /// Makes tbtn the single checked button and returns false only when it has the same Name as
        /// the current selection. Passing null unchecks the current button, resets index and
        /// content, and returns true.
        /// </summary>
        public bool SetSelectedTbtn(ToggleButton tbtn)
        {
            bool changed = true;

            if (tbtn == null)
            {
                if (_selectedTbtn != null)
                {
                    _selectedTbtn.IsChecked = false;
                }
                _selectedTbtn = null;
                _selectedContent = null;
                _selectedIndex = -1;
            }
            else
            {
                if (_selectedTbtn != null)
                {
                    if (_selectedTbtn.Name.Equals(tbtn.Name))
                    {
                        changed = false;
                    }
                    else
                    {
                        _selectedTbtn.IsChecked = false;
                    }
                }
                // A click on the already selected button has just toggled it off, so it is checked
                // again here and the selection stays where it was.
                if (tbtn.IsChecked != true)
                {
                    tbtn.IsChecked = true;
                }
                _selectedTbtn = tbtn;
                string[] names = tbtn.Name.Split('_');
                // gridTbtn_video_7_3 splits into four parts and gives index 3; a Name with any
                // other number of parts leaves the previous index and content in place.
                if (names.Length == 4)
                {
                    _selectedIndex = Convert.ToInt32(names[3]);
                    _selectedContent = (TrainLessonContent)tbtn.Tag;
                }
            }
            return changed;
        }
        #endregion

        #region private
        /// <summary>
        /// Rebuilds event data from a button's Name and Tags: Type comes from the second Name part,
        /// Index from the fourth, Text from the body panel's Tag and Content from the button's Tag.
        /// Returns null unless the Name has exactly four parts, and callers then raise nothing.
        /// </summary>
        private GdvEventArgs getArgsInfo(ToggleButton tbtn)
        {
            GdvEventArgs e = null;
            string[] names = tbtn.Name.Split('_');
            if (names.Length == 4)
            {
                e = new GdvEventArgs();
                StackPanel tbtn_body = (StackPanel)tbtn.Content;
                e.Index = Convert.ToInt32(names[3]);
                e.Text = tbtn_body.Tag.ToString();
                e.Type = names[1];
                e.Content = (TrainLessonContent)tbtn.Tag;
            }
            return e;
        }
        #endregion

        #region private event
        /// <summary>
        /// Raises SelectedItemChanged only when the selection moved to a differently named button,
        /// so re-clicking the current item stays silent.
        /// </summary>
        private void Tbtn_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton tbtn = (ToggleButton)sender;
            if (SetSelectedTbtn(tbtn))
            {
                if (SelectedItemChanged != null && _self != null)
                {
                    GdvEventArgs ee = getArgsInfo(tbtn);
                    if (ee != null)
                    {
                        SelectedItemChanged(_self, ee);
                    }
                }
            }
        }

        /// <summary>
        /// Each click of a double click also reaches Tbtn_Click, so the item is normally already
        /// selected here; ItemDoubleClick fires whether or not SetSelectedTbtn reports a change.
        /// </summary>
        private void Tbtn_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ToggleButton tbtn = (ToggleButton)sender;
            SetSelectedTbtn(tbtn);
            if (ItemDoubleClick != null && _self != null)
            {
                GdvEventArgs ee = getArgsInfo(tbtn);
                if (ee != null)
                {
                    ItemDoubleClick(_self, ee);
                }
            }
        }
        #endregion

        /// <summary>
        /// Event data filled by getArgsInfo for both SelectedItemChanged and ItemDoubleClick.
        /// </summary>
        public class GdvEventArgs : EventArgs
        {
            private int index;
            private string text;
            private string type;
            private TrainLessonContent content;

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
            public TrainLessonContent Content
            {
                get { return content; }
                set { content = value; }
            }
        }
    }
}
