/*
 * Hosts an InkCanvas that shows WpfCanvasItem records as WPF Image elements, lets the user select,
 * move, resize and rotate them, and renders the visible ones to a PNG with GDI+. DrawCanvas
 * rebuilds every child from Items and tags each Image with its item. The selection handlers and
 * RemoteSelectedElement follow that Tag back and copy the element's position, size and angle into
 * the item's WpfCanvasRectA in place. SaveImage reads those rectangles, so it reflects edits
 * without a redraw, while changes to Items show only after DrawCanvas runs again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using RaltaFen;

using CastDrawingColor = System.Drawing.Color;
using CastWpfColor = System.Windows.Media.Color;

namespace briveria.stroke
{
    public partial class UCWpfCanvas : UserControl
    {
        /// <summary>
        /// Elements drawn while this is false get no TransformGroup, so RemoteSelectedElement
        /// cannot rotate them even if it is turned on later.
        /// </summary>
        protected bool remoteEnabled;
        /// <summary>
        /// Applied to each Image element; Uniform scales the bitmap to fit the item's rectangle and
        /// keeps its proportions.
        /// </summary>
        protected System.Windows.Media.Stretch imageStretch = Stretch.Uniform;
        /// <summary>
        /// Source for DrawCanvas and SaveImage; ClearCanvas disposes the bitmaps held here.
        /// </summary>
        protected List<WpfCanvasItem> items = new List<WpfCanvasItem>();

        public UCWpfCanvas()
        {
            InitializeComponent();
        }

        public bool RemotedEnabled
        {
            get { return remoteEnabled; }
            set { remoteEnabled = value; }
        }
        /// <summary>
        /// Passed straight to the InkCanvas, which does the resizing and moving; the results reach
        /// items through the selection handlers.
        /// </summary>
        public bool ResizeEnabled
        {
            get { return inkCanvas.ResizeEnabled; }
            set { inkCanvas.ResizeEnabled = value; }
        }
        public bool MoveEnabled
        {
            get { return inkCanvas.MoveEnabled; }
            set { inkCanvas.MoveEnabled = value; }
        }
        public Stretch ImageStretch
        {
            get { return imageStretch; }
            set { imageStretch = value; }
        }
        /// <summary>
        /// Assigning a new list does not redraw; call DrawCanvas afterwards.
        /// </summary>
        public List<WpfCanvasItem> Items
        {
            get { return items; }
            set { items = value; }
        }

        public void DrawCanvas()
        {
            // Strokes and children are both removed, so anything inked by hand is lost on each
            // redraw.
            if (inkCanvas.Strokes.Count > 0)
            {
                inkCanvas.Strokes.Clear();
            }
            if (inkCanvas.Children.Count > 0)
            {
                inkCanvas.Children.Clear();
            }

            if (items != null && items.Count > 0)
            {
                foreach (WpfCanvasItem item in items)
                {
                    // Hidden items and items without a bitmap get no element, so they cannot be
                    // selected or edited.
                    if (item.Image != null && item.Visible)
                    {
                        System.Windows.Controls.Image imageView = new System.Windows.Controls.Image();
                        System.Windows.Media.Imaging.BitmapSource imageSource = WpfUtils.GetBitmapSource(item.Image);
                        imageView.Source = imageSource;
                        // RectA gives the unrotated top-left and size in canvas units.
                        imageView.Width = item.RectA.Width;
                        imageView.Height = item.RectA.Height;
                        System.Windows.Controls.InkCanvas.SetLeft(imageView, item.RectA.X);
                        System.Windows.Controls.InkCanvas.SetTop(imageView, item.RectA.Y);

                        //角度
                        imageView.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
                        // The rotation is wrapped in a TransformGroup because
                        // RemoteSelectedElement only looks inside a group. With the origin set at
                        // (0.5, 0.5) it turns about the element's center, the same pivot SaveImage
                        // uses.
                        if (remoteEnabled)
                        {
                            System.Windows.Media.TransformGroup group = new System.Windows.Media.TransformGroup();
                            System.Windows.Media.RotateTransform rotateTransform = new System.Windows.Media.RotateTransform(item.RectA.Angle);
                            group.Children.Add(rotateTransform);
                            imageView.RenderTransform = group;
                        }

                        // Every handler below finds the item again through this Tag.
                        imageView.Tag = item;
                        imageView.Stretch = imageStretch;
                        inkCanvas.Children.Add(imageView);
                    }
                }
            }
        }

        /// <summary>
        /// 清除画布
        /// </summary>
        /// <param name="redrawCanvas"></param>
        public void ClearCanvas(bool redrawCanvas = false)
        {
            // If the list is null or already empty nothing runs, not even the requested redraw, so
            // any existing elements stay on screen.
            if (items != null && items.Count > 0)
            {
                foreach (WpfCanvasItem item in items)
                {
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                        item.Image = null;
                    }
                }

                items.Clear();

                Utils.CollectGC();

                if (redrawCanvas)
                {
                    DrawCanvas();
                }
            }
        }

        /// <summary>
        /// Remote selectedElement
        /// </summary>
        /// <param name="remoteType"></param>
        public void RemoteSelectedElement(WpfRemoteType remoteType)
        {
            // Each call turns by one degree: Right adds, Left subtracts, and any other
            // WpfRemoteType resets to 0. The element's position, size and new angle are then
            // copied into the item's RectA; e.g. two Right calls from 0 store 2.
            if (remoteEnabled)
            {
                System.Collections.ObjectModel.ReadOnlyCollection<System.Windows.UIElement> selectedElements = inkCanvas.GetSelectedElements();
                if (selectedElements != null && selectedElements.Count > 0)
                {
                    foreach (System.Windows.UIElement selectedElement in selectedElements)
                    {
                        if (selectedElement is System.Windows.FrameworkElement)
                        {
                            System.Windows.FrameworkElement elementView = selectedElement as System.Windows.FrameworkElement;
                            // Elements without a TransformGroup, such as those drawn while
                            // remoteEnabled was false, are skipped.
                            if (elementView.Tag != null && elementView.Tag is WpfCanvasItem && elementView.RenderTransform != null && elementView.RenderTransform is System.Windows.Media.TransformGroup)
                            {
                                System.Windows.Media.TransformGroup group = elementView.RenderTransform as System.Windows.Media.TransformGroup;
                                if (group.Children != null && group.Children.Count > 0)
                                {
                                    foreach (System.Windows.Media.Transform transform in group.Children)
                                    {
                                        if (transform is System.Windows.Media.RotateTransform)
                                        {
                                            System.Windows.Media.RotateTransform rotateTransform = transform as System.Windows.Media.RotateTransform;

                                            if (remoteType == WpfRemoteType.Right)
                                            {
                                                rotateTransform.Angle += 1;
                                            }
                                            else if (remoteType == WpfRemoteType.Left)
                                            {
                                                rotateTransform.Angle -= 1;
                                            }
                                            else
                                            {
                                                rotateTransform.Angle = 0;
                                            }

                                            WpfCanvasItem canvasItem = elementView.Tag as WpfCanvasItem;

                                            double left = System.Windows.Controls.InkCanvas.GetLeft(elementView);
                                            double top = System.Windows.Controls.InkCanvas.GetTop(elementView);

                                            canvasItem.RectA.X = left;
                                            canvasItem.RectA.Y = top;
                                            canvasItem.RectA.Width = elementView.Width;
                                            canvasItem.RectA.Height = elementView.Height;
                                            canvasItem.RectA.Angle = rotateTransform.Angle;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when no selected element carries an item, so
        /// callers must check for null.
        /// </summary>
        public List<WpfCanvasItem> getSelectedItems()
        {
            List<WpfCanvasItem> selectedItems = null;
            System.Collections.ObjectModel.ReadOnlyCollection<System.Windows.UIElement> selectedElements = inkCanvas.GetSelectedElements();
            if (selectedElements != null && selectedElements.Count > 0)
            {
                foreach (System.Windows.UIElement selectedElement in selectedElements)
                {
                    if (selectedElement is System.Windows.FrameworkElement)
                    {
                        System.Windows.FrameworkElement selectedElementView = selectedElement as System.Windows.FrameworkElement;
                        if (selectedElementView.Tag != null && selectedElementView.Tag is WpfCanvasItem)
                        {
                            WpfCanvasItem canvasItem = selectedElementView.Tag as WpfCanvasItem;
                            if (selectedItems == null)
                            {
                                selectedItems = new List<WpfCanvasItem>();
                            }

                            selectedItems.Add(canvasItem);
                        }
                    }
                }
            }

            return selectedItems;
        }

        /// <summary>
        /// Contains compares references, because WpfCanvasItem does not override Equals, so the
        /// list must hold the same objects as Items. Only Image elements whose item Type is Image
        /// are selected. A null or empty list, or no match, leaves the current selection as it is.
        /// </summary>
        public void setSelectedItems(List<WpfCanvasItem> selectedItems)
        {
            if (selectedItems != null && selectedItems.Count > 0)
            {
                List<System.Windows.UIElement> selectedElements = new List<System.Windows.UIElement>();
                foreach (System.Windows.UIElement element in inkCanvas.Children)
                {
                    if (element is System.Windows.Controls.Image)
                    {
                        System.Windows.Controls.Image elementView = (System.Windows.Controls.Image)element;
                        if (elementView.Tag != null && elementView.Tag is WpfCanvasItem)
                        {
                            WpfCanvasItem wpfCanvasItem = (WpfCanvasItem)elementView.Tag;
                            if (wpfCanvasItem.Type == WpfCanvasItemType.Image && selectedItems.Contains(wpfCanvasItem))
                            {
                                selectedElements.Add(element);
                            }
                        }
                    }
                }

                if (selectedElements.Count > 0)
                {
                    inkCanvas.Select(selectedElements);
                }
            }
        }

        /// <summary>
        /// Draws the chosen items onto a bitmap the size of the InkCanvas and saves it, or a crop
        /// of it, as CalligraphyStrokeTemplate.png in the app temp folder, replacing the previous
        /// file. Returns that path, or an empty string when no item qualifies.
        /// </summary>
        public string SaveImage(CastDrawingColor baseColor, List<WpfCanvasItemType> types, WpfCanvasRectA printArea)
        {
            string path = "";
            if (items != null && items.Count > 0)
            {
                List<WpfCanvasItem> printItems = new List<WpfCanvasItem>();
                // With types given, visible items of those types are taken; without types, every
                // visible item that has a bitmap is taken.
                if (types != null && types.Count > 0)
                {
                    foreach (WpfCanvasItem item in items)
                    {
                        if (types.Contains(item.Type) && item.Visible)
                        {
                            printItems.Add(item);
                        }
                    }
                }
                else
                {
                    foreach (WpfCanvasItem item in items)
                    {
                        if (item.Image != null && item.Visible)
                        {
                            printItems.Add(item);
                        }
                    }
                }

                if (printItems != null && printItems.Count > 0)
                {
                    //原图画布大小
                    WpfCanvasRectA rectA = new WpfCanvasRectA(0, 0, inkCanvas.ActualWidth, inkCanvas.ActualHeight);

                    // Rounded up so a fractional canvas still fits, e.g. 400.5 becomes 401.
                    int imageWidth = (int)Math.Ceiling(rectA.Width);
                    int imageHeight = (int)Math.Ceiling(rectA.Height);

                    string appTempPath = Utils.GetAppTempPath("hw");
                    path = appTempPath + System.IO.Path.DirectorySeparatorChar + "CalligraphyStrokeTemplate.png";
                    Bitmap image = new Bitmap(imageWidth, imageHeight);
                    Graphics g = Graphics.FromImage(image);
                    g.Clear(baseColor);

                    // The box starts inverted: left and top at the canvas size, right and bottom
                    // at 0. The first item sets it and later items only widen it. It uses each
                    // item's unrotated rectangle.
                    double printLeft = rectA.Width;
                    double printTop = rectA.Height;
                    double printRight = 0;
                    double printBottom = 0;

                    foreach (WpfCanvasItem item in printItems)
                    {
                        WpfCanvasRectA itemRectA = item.RectA;
                        if (itemRectA.X < printLeft)
                        {
                            printLeft = itemRectA.X;
                        }

                        if (itemRectA.Y < printTop)
                        {
                            printTop = itemRectA.Y;
                        }

                        double right = itemRectA.X + itemRectA.Width;
                        if (right > printRight)
                        {
                            printRight = right;
                        }

                        double bottom = itemRectA.Y + itemRectA.Height;
                        if (bottom > printBottom)
                        {
                            printBottom = bottom;
                        }

                        float left = (float)itemRectA.X;
                        float itemTop = (float)itemRectA.Y;
                        float itemWidth = (float)itemRectA.Width;
                        float itemHeight = (float)itemRectA.Height;
                        float itemAngle = (float)itemRectA.Angle;
                        float tranX = left + itemWidth / 2;
                        float tranY = itemTop + itemHeight / 2;
                        // Rotation is about the item's center with Angle used as is. GDI+ and WPF
                        // both treat positive degrees as clockwise on screen, so the result
                        // matches DrawCanvas.
                        if (itemAngle != 0)
                        {
                            g.TranslateTransform(tranX, tranY);
                            g.RotateTransform(itemAngle);
                            g.TranslateTransform(-tranX, -tranY);
                        }

                        g.DrawImage(item.Image, left, itemTop, itemWidth, itemHeight);

                        if (itemAngle != 0)
                        {
                            // Restores the identity so the next item starts unrotated.
                            g.ResetTransform();
                        }
                    }
                    g.Dispose();

                    // With no printArea given, the image is cropped to the items' box unless the
                    // box already reaches every canvas edge. Example: an 800 by 600 canvas with
                    // items at (100, 50, 200, 100) and (400, 300, 100, 100) gives left 100, top
                    // 50, right 500 and bottom 400, so the crop is 400 by 350 at (100, 50).
                    if (printArea == null)
                    {
                        if (printLeft > 0 || printTop > 0 || printRight < rectA.Width || printBottom < rectA.Height)
                        {
                            double printWidth = printRight - printLeft;
                            double printHeight = printBottom - printTop;

                            // A zero or negative extent is raised to 1 so the crop bitmap can
                            // still be created.
                            if (printWidth <= 0)
                            {
                                printWidth = 1;
                            }

                            if (printHeight <= 0)
                            {
                                printHeight = 1;
                            }

                            printArea = new WpfCanvasRectA(printLeft, printTop, printWidth, printHeight);
                        }
                    }

                    if (printArea == null)
                    {
                        image.Save(path, ImageFormat.Png);
                    }
                    else
                    {
                        // X and Y are truncated while width and height are rounded up, e.g. x 10.6
                        // becomes 10 and width 20.1 becomes 21.
                        int printX = (int)printArea.X;
                        int printY = (int)printArea.Y;
                        int printWidth = (int)Math.Ceiling(printArea.Width);
                        int printHeight = (int)Math.Ceiling(printArea.Height);

                        Rectangle rect = new Rectangle(0, 0, printWidth, printHeight);
                        Rectangle fromRect = new Rectangle(printX, printY, printWidth, printHeight);
                        Bitmap bitmap = new Bitmap(printWidth, printHeight);
                        Graphics graphics = Graphics.FromImage(bitmap);
                        graphics.Clear(baseColor);

                        // Copies the source rectangle pixel for pixel to the crop's origin.
                        graphics.DrawImage(image, rect, fromRect, GraphicsUnit.Pixel);
                        graphics.Dispose();

                        bitmap.Save(path, ImageFormat.Png);
                        bitmap.Dispose();
                    }

                    image.Dispose();
                }
            }

            return path;
        }

        public string SaveImage(CastDrawingColor baseColor, List<WpfCanvasItemType> types)
        {
            // Passing null as printArea gives the automatic crop to the items' box.
            return SaveImage(baseColor, types, null);
        }

        /// <summary>
        /// selection changing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inkCanvas_SelectionChanging(object sender, System.Windows.Controls.InkCanvasSelectionChangingEventArgs e)
        {
            // Cancels the whole change if any newly selected element belongs to an item with
            // Enable false, so a mixed selection selects none of them. Any exception also cancels.
            try
            {
                bool cancel = false;
                System.Collections.ObjectModel.ReadOnlyCollection<System.Windows.UIElement> selectedElements = e.GetSelectedElements();
                if (selectedElements != null && selectedElements.Count > 0)
                {
                    foreach (System.Windows.UIElement selectedElement in selectedElements)
                    {
                        if (selectedElement is System.Windows.FrameworkElement)
                        {
                            System.Windows.FrameworkElement selectedElementView = selectedElement as System.Windows.FrameworkElement;
                            if (selectedElementView.Tag != null && selectedElementView.Tag is WpfCanvasItem)
                            {
                                WpfCanvasItem wpfCanvasItem = (WpfCanvasItem)selectedElementView.Tag;
                                if (!wpfCanvasItem.Enable)
                                {
                                    cancel = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                e.Cancel = cancel;
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 选中的项变化.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inkCanvas_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 移动中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inkCanvas_SelectionMoving(object sender, System.Windows.Controls.InkCanvasSelectionEditingEventArgs e)
        {

        }

        /// <summary>
        ///     移动后.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inkCanvas_SelectionMoved(object sender, EventArgs e)
        {
            // After a drag, copies Left, Top, Width and Height of each selected tagged element
            // into its item's RectA; Angle is left as it was. Errors are shown in a message box
            // instead of being thrown.
            try
            {
                System.Collections.ObjectModel.ReadOnlyCollection<System.Windows.UIElement> selectedElements = inkCanvas.GetSelectedElements();
                if (selectedElements != null && selectedElements.Count > 0)
                {
                    foreach (System.Windows.UIElement selectedElement in selectedElements)
                    {
                        if (selectedElement is System.Windows.FrameworkElement)
                        {
                            System.Windows.FrameworkElement selectedElementView = selectedElement as System.Windows.FrameworkElement;
                            if (selectedElementView.Tag != null && selectedElementView.Tag is WpfCanvasItem)
                            {
                                WpfCanvasItem wpfCanvasItem = (WpfCanvasItem)selectedElementView.Tag;
                                wpfCanvasItem.RectA.X = System.Windows.Controls.InkCanvas.GetLeft(selectedElementView);
                                wpfCanvasItem.RectA.Y = System.Windows.Controls.InkCanvas.GetTop(selectedElementView);
                                wpfCanvasItem.RectA.Width = selectedElementView.Width;
                                wpfCanvasItem.RectA.Height = selectedElementView.Height;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("移动出错：" + ex.Message, "提醒");
            }
        }

        /// <summary>
        /// 改变大小中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inkCanvas_SelectionResizing(object sender, System.Windows.Controls.InkCanvasSelectionEditingEventArgs e)
        {

        }

        /// <summary>
        ///    改变大小后.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inkCanvas_SelectionResized(object sender, EventArgs e)
        {
            // Same copy as after a move, so RectA keeps the new size for SaveImage.
            try
            {
                System.Collections.ObjectModel.ReadOnlyCollection<System.Windows.UIElement> selectedElements = inkCanvas.GetSelectedElements();
                if (selectedElements != null && selectedElements.Count > 0)
                {
                    foreach (System.Windows.UIElement selectedElement in selectedElements)
                    {
                        if (selectedElement is System.Windows.FrameworkElement)
                        {
                            System.Windows.FrameworkElement selectedElementView = selectedElement as System.Windows.FrameworkElement;
                            if (selectedElementView.Tag != null && selectedElementView.Tag is WpfCanvasItem)
                            {
                                WpfCanvasItem wpfCanvasItem = (WpfCanvasItem)selectedElementView.Tag;
                                wpfCanvasItem.RectA.X = System.Windows.Controls.InkCanvas.GetLeft(selectedElementView);
                                wpfCanvasItem.RectA.Y = System.Windows.Controls.InkCanvas.GetTop(selectedElementView);
                                wpfCanvasItem.RectA.Width = selectedElementView.Width;
                                wpfCanvasItem.RectA.Height = selectedElementView.Height;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("调整出错：" + ex.Message, "提醒");
            }
        }
    }

    /// <summary>
    /// Visible decides drawing and saving, Enable decides whether the item can be selected, and
    /// Type filters SaveImage and setSelectedItems. The canvas changes RectA in place, so a RectA
    /// shared by two items changes for both.
    /// </summary>
    public class WpfCanvasItem
    {
        private int id;
        private string text;
        private WpfCanvasItemType type;
        private WpfCanvasRectA rectA;
        private bool visible;
        private bool enable;
        private Bitmap image;
        private object tag;

        /// <summary>
        /// RectA stays null here, but DrawCanvas reads it for every visible item with a bitmap, so
        /// set it before drawing.
        /// </summary>
        public WpfCanvasItem()
        {
        }

        public WpfCanvasItem(int id, string text, WpfCanvasItemType type, WpfCanvasRectA rectA, bool visible, bool enable, Bitmap image, object tag)
        {
            this.id = id;
            this.text = text;
            this.type = type;
            this.rectA = rectA;
            this.visible = visible;
            this.enable = enable;
            this.image = image;
            this.tag = tag;
        }

        public int Id { get => id; set => id = value; }
        public object Tag { get => tag; set => tag = value; }
        public string Text { get => text; set => text = value; }
        public WpfCanvasItemType Type { get => type; set => type = value; }
        public WpfCanvasRectA RectA { get => rectA; set => rectA = value; }
        public Bitmap Image { get => image; set => image = value; }
        public bool Visible { get => visible; set => visible = value; }
        public bool Enable { get => enable; set => enable = value; }
    }

    /// <summary>
    /// X and Y are the top-left in InkCanvas coordinates, Width and Height the unrotated size, and
    /// Angle is in degrees about the center.
    /// </summary>
    public class WpfCanvasRectA
    {
        private double x;
        private double y;
        private double width;
        private double height;
        private double angle;

        public double X { get => x; set => x = value; }
        public double Y { get => y; set => y = value; }
        public double Width { get => width; set => width = value; }
        public double Height { get => height; set => height = value; }
        public double Angle { get => angle; set => angle = value; }

        public WpfCanvasRectA()
        {
        }

        /// <summary>
        /// Angle starts at 0, which SaveImage and DrawCanvas draw unrotated.
        /// </summary>
        public WpfCanvasRectA(double x, double y, double width, double height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.angle = 0;
        }

        public WpfCanvasRectA(double x, double y, double width, double height, double angle)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.angle = angle;
        }
    }
}
