/*
 * Renders a JSON template design onto a WinForms control as separate bitmap layers (background
 * images, grid lines, content cells and a foreground image) and lets the user select, move and
 * resize content cells with the mouse, or change them through public calls. drawCanvas is the
 * entry point: it stores the design and the two file tables, rebuilds every layer, builds the
 * ContentCell list from each grid's contents and composes everything into bmp. Later edits redraw
 * only the content layer and recompose it with the cached layers, so drawCanvas must have run
 * before any of them. SaveImage merges a chosen subset of the same layers into a PNG in the temp
 * folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaltaFen;
using Newtonsoft.Json.Linq;
using RaltaFen.Net.Http;

namespace briveria.model
{
	/// <summary>
	/// Keeps the last drawn design, its layer bitmaps and its content cells in fields; every redraw
	/// path reads them, so they stay in use from one drawCanvas call until the next clearCanvas.
	/// </summary>
	public class UCModelDesignCanvas : UCBase
	{
        /// <summary>
        /// Default image field handed to each ContentCell, unless a grid carries its own imageField
        /// property.
        /// </summary>
        private String imageField = "";
		private JObject design = null;
		/// <summary>
		/// Maps image keys used in the design (background, foreground and srcImage values) to
		/// HttpDownItem entries whose FileName is loaded and drawn.
		/// </summary>
		private Hashtable groundFiles = null;
		/// <summary>
		/// Passed unchanged to every ContentCell so each cell can resolve its own images.
		/// </summary>
		private Hashtable contentFiles = null;

		/// <summary>
		/// Composite of all layers on a white base; the Paint handler draws only this bitmap, so it
		/// is what appears after any repaint.
		/// </summary>
		private Bitmap bmp;
		/// <summary>
		/// Each layer is a control-sized bitmap drawn at (0, 0); mergeBmps stacks them in the order
		/// background, grid, content, foreground.
		/// </summary>
		private Bitmap bmpBackground;
		private Bitmap bmpGrid;
		private Bitmap bmpContent;
		private Bitmap bmpForeground;

		/// <summary>
		/// Content cells in drawing order: the last entry is drawn on top and is hit-tested first,
		/// which is why a newly selected cell is moved to the end. The list is null until a grid
		/// with contents is drawn, and null again after clearCanvas.
		/// </summary>
		private List<ContentCell> contentCells = null;

		/// <summary>
		/// Cell that mouse dragging, Remote, GetSelectedContent and SetSelectedModel act on; null
		/// when nothing is selected.
		/// </summary>
		private ContentCell selectedContentCell = null;

		/// <summary>
		/// Pointer position from the previous mouse event while dragging; MouseMove turns the
		/// difference into one move or resize step.
		/// </summary>
		private int lastX = 0;
		private int lastY = 0;
		/// <summary>
		/// True from a mouse press that leaves a cell selected until the next mouse release;
		/// MouseMove ignores pointer motion otherwise.
		/// </summary>
		private bool downing = false;

		private IContainer components = null;

		public UCModelDesignCanvas()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Turns on user painting with double buffering, which reduces flicker when the Paint
        /// handler draws bmp. Any failure is shown in a message box rather than thrown.
        /// </summary>
        public override void InitModule()
        {
            try{
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); 
                this.UpdateStyles(); 
            }catch(Exception ex){
            	MessageBox.Show(ex.Message, "提醒");
            }
        }
        
        /// <summary>
        /// 保存模板设计Json为png图片，返回图片文件
        /// </summary>
        /// <returns></returns>
        public String SaveImage(Color baseColor, bool hasBackground, bool hasGrid, bool hasContent, bool hasForeground)
        {
            // Stays empty when no design has been drawn, so callers get an empty string instead of
            // a path.
            String imageFileName = "";

            if (design != null)
            {
                // The file name is fixed, so each call overwrites the previous export in the same
                // temp folder.
                imageFileName = RaltaFen.Utils.GetAppTempPath("hw") + Path.DirectorySeparatorChar + "CalligraphyDesignTemplate.png";
                
                // Sized to the control, like every layer bitmap, so all layers line up at (0, 0).
                Bitmap tmp = new Bitmap(this.Width, this.Height);
                // The layers come from the last drawCanvas call. For example,
                // SaveImage(Color.Transparent, false, true, true, false) gives only grid lines and
                // content on a transparent base.
                mergeBmps(tmp, baseColor, hasBackground, hasGrid, hasContent, hasForeground);
                
                tmp.Save(imageFileName, ImageFormat.Png);
                tmp.Dispose();
            }
            
            return imageFileName;
        }
        
        /// <summary>
        /// 合并bitmap
        /// </summary>
        /// <param name="tmp"></param>
        /// <param name="baseColor"></param>
        /// <param name="hasBackground"></param>
        /// <param name="hasGrid"></param>
        /// <param name="hasContent"></param>
        /// <param name="hasForeground"></param>
        private void mergeBmps(Bitmap tmp, Color baseColor, bool hasBackground, bool hasGrid, bool hasContent, bool hasForeground)
        {
        	// Clearing with baseColor first matters when bmp is reused, because a layer left out
        	// then shows no stale pixels. A layer is also skipped when its bitmap is null, as it
        	// is after clearCanvas.
        	Graphics g = Graphics.FromImage(tmp);
        	g.Clear(baseColor);
        	if (hasBackground && bmpBackground != null)
            {
                g.DrawImage(bmpBackground, 0, 0);
            }
            if (hasGrid && bmpGrid != null)
            {
            	g.DrawImage(bmpGrid, 0, 0);
            }
            if (hasContent && bmpContent != null)
            {
                g.DrawImage(bmpContent, 0, 0);
            }
            if (hasForeground && bmpForeground != null)
            {
                g.DrawImage(bmpForeground, 0, 0);
            }
            
            g.Dispose();
        }

		/// <summary>
		/// Repaints only from the cached composite and recomputes nothing, so the control shows
		/// nothing of the design until drawCanvas has built bmp.
		/// </summary>
		private void UCModelDesignCanvas_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (bmp != null)
			{
				g.DrawImage(bmp, 0, 0);
			}
		}
		
		/// <summary>
		/// Rebuilds the composite with a white base and all four layers, then draws it straight
		/// onto the control so the change shows at once without waiting for a Paint message. bmp
		/// must exist, which holds only after drawCanvas.
		/// </summary>
		private void drawBitmap()
		{
			mergeBmps(bmp, Color.White, true, true, true, true);
			
			Graphics g = this.CreateGraphics();
			g.DrawImage(bmp, 0, 0);
			g.Dispose();
		}

        /// <summary>
        /// Draws one stored image stretched to rect. Nothing is drawn when the key is blank, absent
        /// from files or mapped to null, when its FileName is empty, or when the image cannot be
        /// loaded. Callers pass a non-null table.
        /// </summary>
        private void drawSelfImage(Graphics g, Hashtable files, String srcImage, Rectangle rect)
        {
            if (g != null && !String.IsNullOrWhiteSpace(srcImage) && files.ContainsKey(srcImage))
            {
                HttpDownItem item = (HttpDownItem)files[srcImage];

                if (item != null)
                {
                    String filename = item.FileName;

                    if (!String.IsNullOrWhiteSpace(filename))
                    {
                        // The image is requested at the target rectangle's size and disposed right
                        // after drawing, so no bitmap is kept between calls.
                        Bitmap img = RaltaFen.Utils.GetImage("hw", filename, rect.Width, rect.Height, true, false);

                        if (img != null)
                        {
                            g.DrawImage(img, rect);
                            img.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a rectangle from the x, y, width and height keys; a missing key gives a null
        /// token, which Convert.ToInt32 turns into 0.
        /// </summary>
        private Rectangle getImageFrame(JObject img)
        {
            int ix = Convert.ToInt32(img["x"]);
            int iy = Convert.ToInt32(img["y"]);
            int iwidth = Convert.ToInt32(img["width"]);
            int iheight = Convert.ToInt32(img["height"]);

            return new Rectangle(ix, iy, iwidth, iheight);
        }

        /// <summary>
        /// Rebuilds the whole canvas from a design. The arguments are stored even when design is
        /// null, but then nothing is cleared or drawn. Otherwise the old layers and cells are
        /// freed, the background, foreground, grid and content layers are drawn in that order, and
        /// the result is composed and shown.
        /// </summary>
        public void drawCanvas(JObject design, Hashtable groundFiles, Hashtable contentFiles, string imageField)
		{
		    this.design = design;
            this.groundFiles = groundFiles;
            this.contentFiles = contentFiles;
            this.imageField = imageField;

            if (design != null)
            {
                // Frees the previous layers and content cells first, so repeated calls do not pile
                // up cells from earlier designs.
                clearCanvas();

                bmp = new Bitmap(this.Width, this.Height);

                // Margins measure inward from the control edges. For example, a 600 by 800 control
                // with all margins 20 gives a main frame at (20, 20) sized 560 by 760, which the
                // background picture, the foreground and the frame line all use.
                int marginTop = Convert.ToInt32(design["marginTop"]);
                int marginRight = Convert.ToInt32(design["marginRight"]);
                int marginBottom = Convert.ToInt32(design["marginBottom"]);
                int marginLeft = Convert.ToInt32(design["marginLeft"]);
                int frameLineWidth = Convert.ToInt32(design["frameLineWidth"]);
                // The color string is parsed with HTML color syntax, such as "#FF0000".
                Color frameLineColor = ColorTranslator.FromHtml(design["frameLineColor"] + "");

                int x = marginLeft;
                int y = marginTop;
                int width = this.Width - marginLeft - marginRight;
                int height = this.Height - marginTop - marginBottom;

                Rectangle mainFrame = new Rectangle(x, y, width, height);
                
                //背景
                bmpBackground = new Bitmap(this.Width, this.Height);
                // The background layer is created even when no pictures are drawn into it, so
                // mergeBmps always has a layer to stack.
                Graphics background_g = Graphics.FromImage(bmpBackground);

                // Without a file table no background pictures are drawn, and the free images and
                // grid images are skipped as well.
                if (groundFiles != null)
                {
                    string background = design["background"] + "";

                    drawSelfImage(background_g, groundFiles, background, mainFrame);

                    string srcImage = "";
                    // The design must carry imgs and grids arrays, and each grid an imgs array,
                    // since their Count is read without a null check. Free images use absolute
                    // canvas coordinates.
                    JArray imgs = (JArray)design["imgs"];

                    if (imgs.Count > 0)
                    {
                        foreach (JObject img in imgs)
                        {
                            srcImage = img["srcImage"] + "";
                            Rectangle frame = getImageFrame(img);

                            drawSelfImage(background_g, groundFiles, srcImage, frame);
                        }
                    }

                    JArray grids = (JArray)design["grids"];

                    if (grids.Count > 0)
                    {
                        // Grid images go on the background layer, so the grid lines, which sit on
                        // a higher layer, are drawn over them.
                        foreach (JObject grid in grids)
                        {
                            //先显示整体图片               
                            imgs = (JArray)grid["imgs"];

                            if (imgs.Count > 0)
                            {
                                foreach (JObject img in imgs)
                                {
                                    srcImage = img["srcImage"] + "";

                                    //重计算图片位置
                                    int gridX = Convert.ToInt32(grid["x"]);
                                    int gridY = Convert.ToInt32(grid["y"]);

                                    int shape = Convert.ToInt32(grid["shape"]);
                                    Rectangle frame = getImageFrame(img);
                                    // Image coordinates inside a grid are relative to the grid's x
                                    // and y, so those are added to the frame.
                                    frame.X += gridX;
                                    frame.Y += gridY;

                                    // For shape 3 the grid position is the center of the grid, so
                                    // the image is moved back by half its size to center it there.
                                    // For example, a 100 by 80 image at offset (0, 0) in a grid at
                                    // (200, 150) lands at (150, 110).
                                    if (shape == 3) //圆形
                                    {
                                        frame.X -= frame.Width / 2;
                                        frame.Y -= frame.Height / 2;
                                    }

                                    drawSelfImage(background_g, groundFiles, srcImage, frame);
                                }
                            }
                        }
                    }
                }

                background_g.Dispose();

                //前景
                bmpForeground = new Bitmap(this.Width, this.Height);
                // The foreground is scaled to the main frame rather than the whole control, so it
                // follows the margins.
                Graphics foreground_g = Graphics.FromImage(bmpForeground);
                // The foreground is drawn only when its key is present in groundFiles; otherwise
                // the foreground layer stays transparent.
                string foreground = design["foreground"] + "";

                //如果有前景
                if (!String.IsNullOrWhiteSpace(foreground) && groundFiles != null && groundFiles.ContainsKey(foreground))
                {
                    // The cast assumes each table value is an HttpDownItem.
                    String filename = ((HttpDownItem)groundFiles[foreground]).FileName;

                    if (!String.IsNullOrWhiteSpace(filename))
                    {
                        Bitmap img = RaltaFen.Utils.GetImage("hw", filename, width, height, true, false);
                        if (img != null)
                        {
                            foreground_g.DrawImage(img, mainFrame);
                            img.Dispose();
                        }
                        foreground_g.Dispose();
                    }
                }               

                //网格
                bmpGrid = new Bitmap(this.Width, this.Height);
                // The grid layer holds the main frame line, each grid's outline, the cell borders
                // and the guide lines; high-quality smoothing antialiases the arcs and rotated
                // cells.
                Graphics grid_g = Graphics.FromImage(bmpGrid);
                grid_g.SmoothingMode = SmoothingMode.HighQuality;
                Pen mainFramePen = new Pen(frameLineColor, frameLineWidth);

                // A frame width of zero leaves out the frame line.
                if (frameLineWidth > 0)
                {
                    grid_g.DrawRectangle(mainFramePen, mainFrame);
                }

                //计算网格布局
                if (design["grids"] != null)
                {
                    // Each grid is laid out on its own. Its cell geometry lives only in the local
                    // cellRects array and passes on only through the content cells created at the
                    // end of this loop.
                    foreach (JObject grid in (JArray)design["grids"])
                    {
                        // Layout 0 fills cells row by row and layout 1 column by column. Shape 1
                        // is rectangular, shape 3 elliptical and shape 2 an arc. The pattern value
                        // picks the line decorations drawn for each cell.
                        int layout = Convert.ToInt32(grid["layout"]);

                        int shape = Convert.ToInt32(grid["shape"]);
                        int pattern = Convert.ToInt32(grid["pattern"]);

                        int gridX = Convert.ToInt32(grid["x"]);
                        int gridY = Convert.ToInt32(grid["y"]);
                        int gridWidth = Convert.ToInt32(grid["width"]);
                        int gridHeigth = Convert.ToInt32(grid["height"]);

                        int rowGap = Convert.ToInt32(grid["rowGap"]);
                        int colGap = Convert.ToInt32(grid["colGap"]);

                        int rowNum = Convert.ToInt32(grid["rowNum"]);
                        int colNum = Convert.ToInt32(grid["colNum"]);

                        int leftToRight = Convert.ToInt32(grid["leftToRight"]);

                        int textIndent = Convert.ToInt32(grid["textIndent"]);
                        int radius = Convert.ToInt32(grid["radius"]);
                        int angle = Convert.ToInt32(grid["angle"]);

                        int margin = Convert.ToInt32(grid["margin"]);

                        // A grid's own imageField, when that property exists, overrides the
                        // default passed to drawCanvas.
                        string imgField = imageField;
                        
                        if (grid.Property("imageField") != null)
                        {
                        	imgField = grid["imageField"] + "";
                        }
                        
                        
                        int gridLineWidth = Convert.ToInt32(grid["gridLineWidth"]);
                        Color gridLineColor = ColorTranslator.FromHtml(grid["gridLineColor"] + "");

                        int cellLineWidth = Convert.ToInt32(grid["cellLineWidth"]);
                        Color cellLineColor = ColorTranslator.FromHtml(grid["cellLineColor"] + "");
                        
                        Pen gridLinePen = new Pen(gridLineColor, gridLineWidth);
                        Pen cellLinePen = new Pen(cellLineColor, cellLineWidth);
                        // Guide lines inside cells use half the cell line width and a dashed
                        // 10-on, 5-off pattern, so they read lighter than the cell border.
                        Pen xPen = new Pen(cellLineColor, cellLineWidth / 2f);
                        xPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
						xPen.DashPattern = new float[] { 10, 5 };

                        // Grids with no rows, no columns or no cell size draw no cells and create
                        // no content cells.
                        if (rowNum > 0 && colNum > 0 && gridWidth > 0 && gridHeigth > 0)
                        {
                        	
                            // Indexed as [row, column] in every shape branch.
                            GridCell[,] cellRects = new GridCell[rowNum, colNum];

                            RectangleF boundingRect = new RectangleF();

                            if (shape == 1) //矩形网格
                            {
                                // The outer size is both margins plus all cells and the gaps
                                // between them. For example, margin 5, width 40, colGap 10 and
                                // three columns give 10 + 50 × 3 − 10 = 150.
                                boundingRect.Width = margin * 2 + (gridWidth + colGap) * colNum - colGap;
                                boundingRect.Height = margin * 2 + (gridHeigth + rowGap) * rowNum - rowGap;

                                // For shape 1 the grid's x and y are the top-left corner of the
                                // outline.
                                boundingRect.X = gridX;
                                boundingRect.Y = gridY;
                                
                                if (gridLineWidth > 0)
                                {
                                    grid_g.DrawRectangle(gridLinePen, boundingRect.X, boundingRect.Y, boundingRect.Width, boundingRect.Height);
                                }

                                for (int i = 0; i < rowNum; i++)
                                {
                                    for (int j = 0; j < colNum; j++)
                                    {
                                    	cellRects[i, j] = new GridCell();
                                    	// The value 270 matches the arc branch, where a cell's
                                    	// rotation is its angle minus 270, so cells of straight
                                    	// grids are stored as unrotated.
                                    	cellRects[i, j].Angle = 270;
                                    	cellRects[i, j].Valid = true;
                                    	
                                        // Centers step by cell size plus gap after the leading
                                        // margin. With the numbers above, column 2 is centered at
                                        // X + 5 + 100 + 20 = X + 125, so it spans X + 105 to X +
                                        // 145 and leaves the 5-pixel margin before the 150-wide
                                        // outline ends.
                                        cellRects[i, j].CenterX = boundingRect.X + margin + (colGap + gridWidth) * j + gridWidth / 2f;
                                        cellRects[i, j].CenterY = boundingRect.Y + margin + (rowGap + gridHeigth) * i + gridHeigth / 2f;

                                        RectangleF rect = new RectangleF();
                                        rect.Width = gridWidth;
                                        rect.Height = gridHeigth;
                                        rect.X = cellRects[i, j].CenterX - gridWidth / 2f;
                                        rect.Y = cellRects[i, j].CenterY - gridHeigth / 2f;

                                        cellRects[i, j].Rect = rect;

                                        // Patterns 1, 2 and 4 draw the cell border; patterns 2 and
                                        // 4 add the dashed center cross, and pattern 2 also adds
                                        // the diagonals.
                                        if (pattern == 1 || pattern == 2 || pattern == 4)
                                        {
                                            grid_g.DrawRectangle(cellLinePen, rect.X, rect.Y, rect.Width, rect.Height);
                                        }

                                        if (pattern == 2 || pattern == 4)
                                        {
                                            grid_g.DrawLine(xPen, rect.X + rect.Width / 2, rect.Y, rect.X + rect.Width / 2, rect.Y + rect.Height);
                                            grid_g.DrawLine(xPen, rect.X, rect.Y + rect.Height / 2, rect.X + rect.Width, rect.Y + rect.Height / 2);

                                            if (pattern == 2)
                                            {
                                                grid_g.DrawLine(xPen, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                                                grid_g.DrawLine(xPen, rect.X + rect.Width, rect.Y, rect.X, rect.Y + rect.Height);
                                            }
                                        }
                                    }
                                }

                                // Pattern 3 draws ruled lines instead of cells: for layout 0, one
                                // under each row; for layout 1, one down the left edge of each
                                // column. Each line spans from the first cell to the last.
                                if (pattern == 3)
                                {
                                    if (layout == 0)
                                    {
                                        for (int i = 0; i < rowNum; i++)
                                        {
                                            RectangleF firstRect = cellRects[i, 0].Rect;
                                            RectangleF lastRect = cellRects[i, colNum - 1].Rect;

                                            grid_g.DrawLine(cellLinePen, firstRect.X, firstRect.Y + firstRect.Height, lastRect.X + lastRect.Width, lastRect.Y + lastRect.Height);
                                        }
                                    }
                                    else if (layout == 1)
                                    {
                                        for (int i = 0; i < colNum; i++)
                                        {
                                            RectangleF firstRect = cellRects[0, i].Rect;
                                            RectangleF lastRect = cellRects[rowNum - 1, i].Rect;

                                            grid_g.DrawLine(cellLinePen, firstRect.X, firstRect.Y, lastRect.X, lastRect.Y + lastRect.Height);
                                        }
                                    }
                                }
                            }
                            else if (shape == 3) //椭圆网格
                            {
                                // The outer size matches the rectangular grid, but gridX and gridY
                                // are the center of the ellipse, so the box is shifted back by
                                // half its size.
                                boundingRect.Width = margin * 2 + (gridWidth + colGap) * colNum - colGap;
                                boundingRect.Height = margin * 2 + (gridHeigth + rowGap) * rowNum - rowGap;

                                boundingRect.X = gridX - boundingRect.Width / 2;
                                boundingRect.Y = gridY - boundingRect.Height / 2;

                                if (gridLineWidth > 0)
                                {
                                    grid_g.DrawEllipse(gridLinePen, boundingRect);
                                }

                                for (int i = 0; i < rowNum; i++)
                                {
                                    for (int j = 0; j < colNum; j++)
                                    {
                                    	cellRects[i, j] = new GridCell();
                                    	cellRects[i, j].Angle = 270;
                                    	cellRects[i, j].Valid = true;
                                    	
                                        cellRects[i, j].CenterX = boundingRect.X + margin + (colGap + gridWidth) * j + gridWidth / 2f;
                                        cellRects[i, j].CenterY = boundingRect.Y + margin + (rowGap + gridHeigth) * i + gridHeigth / 2f;

                                        RectangleF rect = new RectangleF();
                                        rect.Width = gridWidth;
                                        rect.Height = gridHeigth;
                                        rect.X = cellRects[i, j].CenterX - gridWidth / 2f;
                                        rect.Y = cellRects[i, j].CenterY - gridHeigth / 2f;

                                        cellRects[i, j].Rect = rect;

                                        // A cell counts only if its center, corners and edge
                                        // midpoints all fall inside the outline ellipse. Cells
                                        // outside keep their geometry but are marked invalid, so
                                        // they get no lines and no content.
                                        bool inOval = rectInOval(gridX, gridY, boundingRect.Width / 2, boundingRect.Height / 2, rect, true);
                                        
                                        cellRects[i, j].Valid = inOval;
                                        
                                        if (inOval)
                                        {
                                            if (pattern == 1 || pattern == 2)
                                            {
                                                grid_g.DrawRectangle(cellLinePen, rect.X, rect.Y, rect.Width, rect.Height);
                                            }

                                            if (pattern == 2)
                                            {
                                                grid_g.DrawLine(xPen, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                                                grid_g.DrawLine(xPen, rect.X + rect.Width, rect.Y, rect.X, rect.Y + rect.Height);
                                                grid_g.DrawLine(xPen, rect.X + rect.Width / 2, rect.Y, rect.X + rect.Width / 2, rect.Y + rect.Height);
                                                grid_g.DrawLine(xPen, rect.X, rect.Y + rect.Height / 2, rect.X + rect.Width, rect.Y + rect.Height / 2);
                                            }
                                        }
                                    }
                                }

                                if (pattern == 3)
                                {
                                    if (layout == 0)
                                    {
                                        for (int i = 0; i < rowNum; i++)
                                        {
                                            // The ruled lines of an elliptical grid run between
                                            // the first and last valid cell of each row or column.
                                            // Empty marks a row or column with no valid cell, and
                                            // that row or column is skipped.
                                            RectangleF firstRect = RectangleF.Empty;
                                            
                                            for (int j = 0; j < colNum; j++)
                                            {
                                            	if (cellRects[i, j].Valid)
                                            	{
                                            		firstRect = cellRects[i, j].Rect;
                                            		break;
                                            	}
                                            }
                                            
                                            RectangleF lastRect = RectangleF.Empty;
                                            
                                            for (int j = colNum - 1; j >= 0; j--)
                                            {
                                            	if (cellRects[i, j].Valid)
                                            	{
                                            		lastRect = cellRects[i, j].Rect;
                                            		break;
                                            	}
                                            }

											if (firstRect != RectangleF.Empty && lastRect != RectangleF.Empty)
                                            {
                                            	grid_g.DrawLine(cellLinePen, firstRect.X, firstRect.Y + firstRect.Height, lastRect.X + lastRect.Width, lastRect.Y + lastRect.Height);
                                            }
                                        }
                                    }
                                    else if (layout == 1)
                                    {
                                        for (int i = 0; i < colNum; i++)
                                        {
                                            RectangleF firstRect = RectangleF.Empty;
                                            
                                            for (int j = 0; j < rowNum; j++)
                                            {
                                            	if (cellRects[j, i].Valid)
                                            	{
                                            		firstRect = cellRects[j, i].Rect;
                                            		break;
                                            	}
                                            }
                                            
                                            RectangleF lastRect = RectangleF.Empty;
                                            
                                            for (int j = rowNum - 1; j >= 0; j--)
                                            {
                                            	if (cellRects[j, i].Valid)
                                            	{
                                            		lastRect = cellRects[j, i].Rect;
                                            		break;
                                            	}
                                            }

											if (firstRect != RectangleF.Empty && lastRect != RectangleF.Empty)
                                            {
                                            	grid_g.DrawLine(cellLinePen, firstRect.X, firstRect.Y, lastRect.X, lastRect.Y + lastRect.Height);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (shape == 2 && radius > 0) //弧形网格
                            {
                                //外框
                                double circleAngle = (double)(margin * 2 + (gridWidth + colGap) * colNum - colGap) / (2*Math.PI*(radius+margin)) * 360;
                                // The arc's angular span is the straight width of all columns plus
                                // margins, divided by the circumference at radius + margin and
                                // turned into degrees. For example, four 50-wide columns with no
                                // gaps or margin and radius 100 give 200 / 628.3 × 360 ≈ 114.6°.
                                // The span is centered on the grid angle: with angle 270, which
                                // points up because y grows downward, it runs from about 212.7° to
                                // 327.3°.
                                double leftAngle = angle - (double)circleAngle / 2;
                                // The constant is π/180; it converts degrees to radians for
                                // Math.Cos and Math.Sin.
                                double leftRad = 0.017453292519943295 * leftAngle;
                                double rightRad = 0.017453292519943295 * (leftAngle + circleAngle);

                                // The inner boundary is the circle of the given radius around
                                // (gridX, gridY). DrawArc measures clockwise degrees in the same
                                // way as the cos and sin math below.
                                boundingRect.Width = radius * 2;
                                boundingRect.Height = boundingRect.Width;

                                boundingRect.X = gridX - boundingRect.Width / 2;
                                boundingRect.Y = gridY - boundingRect.Height / 2;
                                
                                if (gridLineWidth > 0)
                                {
                                    grid_g.DrawArc(gridLinePen, boundingRect, (float)leftAngle, (float)circleAngle);
                                }

                                // The outer radius adds both margins and the full depth of all
                                // rows. For example, radius 100, no margin and two 40-high rows
                                // with rowGap 10 give 100 + 90 = 190.
                                int circleRadius = radius + margin*2 + (gridHeigth + rowGap) * rowNum - rowGap;

                                boundingRect.Width = circleRadius*2;
                                boundingRect.Height = boundingRect.Width;

                                boundingRect.X = gridX - boundingRect.Width / 2;
                                boundingRect.Y = gridY - boundingRect.Height / 2;
                                
                                if (gridLineWidth > 0)
                                {
                                    grid_g.DrawArc(gridLinePen, boundingRect, (float)leftAngle, (float)circleAngle);
                                }

                                // These are the end points of the two radial lines that close the
                                // band on its left and right sides.
                                double x1 = radius * Math.Cos(leftRad) + gridX;
                                double y1 = radius * Math.Sin(leftRad) + gridY;

                                double x2 = circleRadius * Math.Cos(leftRad) + gridX;
                                double y2 = circleRadius * Math.Sin(leftRad) + gridY;

                                double x3 = radius * Math.Cos(rightRad) + gridX;
                                double y3 = radius * Math.Sin(rightRad) + gridY;

                                double x4 = circleRadius * Math.Cos(rightRad) + gridX;
                                double y4 = circleRadius * Math.Sin(rightRad) + gridY;
                                
                                if (gridLineWidth > 0)
                                {
	                                grid_g.DrawLine(gridLinePen, (float)x1, (float)y1, (float)x2, (float)y2);
	                                grid_g.DrawLine(gridLinePen, (float)x3, (float)y3, (float)x4, (float)y4);
                                }

                                // Columns are walked along the arc. Each column's angle is the
                                // distance from the left edge to the column's center, turned into
                                // degrees on the same circle used for the span.
                                for (int i = 0; i < colNum; i++)
                                {
                                    double colAngle = (double)(margin + (colGap + gridWidth) * i + gridWidth / 2d) / (2 * Math.PI * (radius + margin)) * 360;
                                    double currentAngle = leftAngle + colAngle;
                                    double currRad = 0.017453292519943295 * currentAngle;

                                    for (int j = 0; j < rowNum; j++)
                                    {
                                        // Rows count inward from the outer edge. With the 190
                                        // example, row 0 is centered at radius 190 − 20 = 170 and
                                        // row 1 at 190 − 70 = 120.
                                        double rowRadis = (circleRadius - (margin + (gridHeigth + rowGap) * j + gridHeigth / 2d));
                                    	
                                    	cellRects[j, i] = new GridCell();
                                    	// The stored angle is the column's direction; a content
                                    	// cell whose own size is zero receives this angle later.
                                    	cellRects[j, i].Angle = currentAngle;
                                    	cellRects[j, i].Valid = true;
                                    	
                                        cellRects[j, i].CenterX = (float)(rowRadis * Math.Cos(currRad) + gridX);
                                        cellRects[j, i].CenterY = (float)(rowRadis * Math.Sin(currRad) + gridY);

                                        RectangleF rect = new RectangleF();
                                        rect.Width = gridWidth;
                                        rect.Height = gridHeigth;
                                        rect.X = cellRects[j, i].CenterX - gridWidth / 2f;
                                        rect.Y = cellRects[j, i].CenterY - gridHeigth / 2f;

                                        // The unrotated rectangle is stored, and the drawing below
                                        // turns it about its center by angle − 270. A cell at 270
                                        // therefore stays upright, and one at 300 turns 30°
                                        // clockwise.
                                        cellRects[j, i].Rect = rect;

                                        //缓存图形中心点
                                        grid_g.TranslateTransform(cellRects[j, i].CenterX, cellRects[j, i].CenterY);

                                        //旋转坐标系
                                        grid_g.RotateTransform(((float)currentAngle - 270));

                                        //修改旋转过的坐标系
                                        grid_g.TranslateTransform(-cellRects[j, i].CenterX, -cellRects[j, i].CenterY);

                                        if (pattern == 1 || pattern == 2)
                                        {
                                            grid_g.DrawRectangle(cellLinePen, rect.X, rect.Y, rect.Width, rect.Height);
                                        }

                                        if (pattern == 2)
                                        {
                                            grid_g.DrawLine(xPen, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
                                            grid_g.DrawLine(xPen, rect.X + rect.Width, rect.Y, rect.X, rect.Y + rect.Height);
                                            grid_g.DrawLine(xPen, rect.X + rect.Width / 2, rect.Y, rect.X + rect.Width / 2, rect.Y + rect.Height);
                                            grid_g.DrawLine(xPen, rect.X, rect.Y + rect.Height / 2, rect.X + rect.Width, rect.Y + rect.Height / 2);
                                        }

                                        // Clears the per-cell rotation, so the next cell and later
                                        // grids draw in plain canvas coordinates.
                                        grid_g.ResetTransform();
                                    }
                                }

                                if (pattern == 3)
                                {
                                    // The pattern 3 ruled lines measure their span on the inner
                                    // radius without margins and center it on the same grid angle.
                                    double circleWidth = (double)((gridWidth + colGap) * colNum - colGap) / (2 * Math.PI * radius) * 360;
                                    double cleftAngle = angle - (double)circleWidth / 2;

                                    if (layout == 0)
                                    {
                                        for (int i = 0; i < rowNum; i++)
                                        {
                                            RectangleF lineRect = new RectangleF();
                                            // For layout 0, concentric arcs are drawn one cell
                                            // height apart, moving inward from the outer band edge
                                            // less the margin.
                                            lineRect.Width = (float)((circleRadius - margin - gridHeigth * (i + 1)) * 2);
                                            lineRect.Height = lineRect.Width;
                                            lineRect.X = gridX - lineRect.Width / 2;
                                            lineRect.Y = gridY - lineRect.Height / 2;

                                            grid_g.DrawArc(cellLinePen, lineRect, (float)cleftAngle, (float)circleWidth);
                                        }
                                    }
                                    else if (layout == 1)
                                    {
                                        for (int i = 0; i < colNum; i++)
                                        {
                                            double colWidth = (double)(double)((gridWidth + colGap) * i) / (2 * Math.PI * (radius + margin)) * 360;
                                            double currentAngle = cleftAngle + colWidth;
                                            double currRad = 0.017453292519943295 * currentAngle;

                                            // For layout 1, radial lines run from radius + margin
                                            // out to the outer radius − margin, one at each
                                            // column's step along the arc.
                                            double lx1 = (radius + margin) * Math.Cos(currRad) + gridX;
                                            double ly1 = (radius + margin) * Math.Sin(currRad) + gridY;

                                            double lx2 = (circleRadius - margin) * Math.Cos(currRad) + gridX;
                                            double ly2 = (circleRadius - margin) * Math.Sin(currRad) + gridY;

                                            grid_g.DrawLine(cellLinePen, (float)lx1, (float)ly1, (float)lx2, (float)ly2);
                                        }
                                    }
                                }
                            }

                            // Contents fill the cells in reading order. The ContentCell list keeps
                            // growing across all grids of the same design.
                            if (grid["contents"] != null)
                            {
                                JArray contents = (JArray)grid["contents"];

                                if (contents.Count > 0)
                                {
                                    if (contentCells == null)
                                    {
                                        contentCells = new List<ContentCell>();
                                    }

                                    List<GridCell> cells = new List<GridCell>();

                                    // Layout 0 reads row by row, left to right when leftToRight is
                                    // 1 and right to left otherwise. Layout 1 reads column by
                                    // column from top to bottom, taking columns left to right when
                                    // leftToRight is 1 and right to left otherwise.
                                    if (layout == 0)
                                    {
                                        //横排
                                        if (leftToRight == 1)
                                        {
                                            for (int i = 0; i < rowNum; i++)
                                            {
                                                for (int j = 0; j < colNum; j++)
                                                {
                                                    cells.Add(cellRects[i, j]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int i = 0; i < rowNum; i++)
                                            {
                                                for (int j = colNum - 1; j >= 0; j--)
                                                {
                                                    cells.Add(cellRects[i, j]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //竖排
                                        if (leftToRight == 1)
                                        {
                                            for (int i = 0; i < colNum; i++)
                                            {
                                                for (int j = 0; j < rowNum; j++)
                                                {
                                                    cells.Add(cellRects[j, i]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int i = colNum - 1; i >= 0; i--)
                                            {
                                                for (int j = 0; j < rowNum; j++)
                                                {
                                                    cells.Add(cellRects[j, i]);
                                                }
                                            }
                                        }
                                    }
                                    
                                    // contentIndex picks the next content. cellIndex counts valid
                                    // cells only, so invalid ellipse cells never take content and
                                    // never count toward the indent.
                                    int contentIndex = 0;
                                    int cellIndex = 0;
                                    
                                    for (int i = 0; i < cells.Count; i++)
                                    {
                                    	if (!cells[i].Valid)
                                    	{
                                    		continue;
                                    	}
                                    	
                                    	cellIndex++;
                                    	
                                    	// With textIndent 1 the first two valid cells are left
                                    	// empty. For example, six valid cells and three contents
                                    	// put the contents into valid cells 3, 4 and 5.
                                    	if (cellIndex <= 2 && textIndent == 1)
                                    	{
                                    		continue;
                                    	}
                                    	
                                        // Contents beyond the available cells get no ContentCell,
                                        // because the loop ends when the cells run out.
                                        JObject content = (JObject)contents[contentIndex++];

                                        float contentWidth = Convert.ToSingle(content["width"]);
                                        float contentHeight = Convert.ToSingle(content["height"]);

										//如果字框大小为0，则取格子的大小
										if (contentWidth == 0 && contentHeight == 0)
										{
											// Geometry taken from the cell is written back into
											// the content JSON, so the design itself now holds the
											// cell's center, size and angle.
											content["angle"] = cells[i].Angle;
                                            content["centerX"] = cells[i].CenterX;
                                            content["centerY"] = cells[i].CenterY;
                                            content["width"] = cells[i].Rect.Width;
                                            content["height"] = cells[i].Rect.Height;
										}

                                        ContentCell cell = new ContentCell(content, contentFiles, imgField);
                                        contentCells.Add(cell);
                                        
                                        // Stops once every content has a cell, so contents is
                                        // never read past its end.
                                        if (contentIndex >= contents.Count)
                                        {
                                        	break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Grid geometry is no longer needed once the content cells carry their own
                // positions.
                grid_g.Dispose();
                
                // The content layer is created after all grids, so it can draw every collected
                // cell in one pass.
                bmpContent = new Bitmap(this.Width, this.Height);
                drawContents();

                drawBitmap();
            }
		}
		
		/// <summary>
        /// 显示内容
        /// </summary>
        private void drawContents()
        {
        	// The content layer is cleared to fully transparent so the grid and background show
        	// through beneath it. Cells are drawn in list order, so later cells cover earlier
        	// ones.
        	Graphics g = Graphics.FromImage(bmpContent);
        	g.Clear(Color.FromArgb(0,0,0,0));
        	
        	if (contentCells != null && contentCells.Count > 0)
            {
                foreach (ContentCell content in contentCells)
                {
                    content.Draw(g);
                }
            }
            
            g.Dispose();
        }
		
		/// <summary>
		/// 清空模板
		/// </summary>
		public void clearCanvas()
		{
			// Releases every content cell and layer bitmap and nulls the references, so mergeBmps
			// and drawContents see no stale data. It then blanks the visible control and calls
			// CollectGC.
			if (contentCells != null)
            {
                foreach (ContentCell node in contentCells)
                {
                    node.Dispose();
                }
                contentCells.Clear();
                contentCells = null;
            }

            if (bmpForeground != null)
            {
                bmpForeground.Dispose();
                bmpForeground = null;
            }

            if (bmpContent != null)
            {
                bmpContent.Dispose();
                bmpContent = null;
            }

            if (bmpGrid != null)
            {
                bmpGrid.Dispose();
                bmpGrid = null;
            }

            if (bmpBackground != null)
            {
                bmpBackground.Dispose();
                bmpBackground = null;
            }

            if (bmp != null)
            {
                bmp.Dispose();
                bmp = null;
            }
            
            // Paints the control white directly; with bmp now null, the Paint handler draws
            // nothing over it.
            Graphics g = this.CreateGraphics();
            g.Clear(Color.White);
            g.Dispose();
            RaltaFen.Utils.CollectGC();
		}
		
		/// <summary>
        /// 计算点是否在ellipse的内部
        /// </summary>
        /// <param name="rx">ellipse中心X</param>
        /// <param name="ry">ellipse中心Y</param>
        /// <param name="a">ellipse长轴，即横轴的一半</param>
        /// <param name="b">ellipse短轴，即竖轴的一半</param>
        /// <param name="px">待测点X</param>
        /// <param name="py">待测点Y</param>
        /// <returns></returns>
        private bool pointInOval(float rx, float ry, float a, float b, float px, float py)
        {
            // Tests dx²/a² + dy²/b² ≤ 1, where dx and dy are the offsets from the center. For
            // example, a = 100, b = 50 and a point offset by (60, 30) give 0.36 + 0.36 = 0.72,
            // which is inside. A zero semi-axis makes the ratio infinite or NaN, so the test
            // returns false.
            bool inOval = false;
            
            float absx = Math.Abs(rx - px);
            float absy = Math.Abs(ry - py);
            
            double a1 = absx * absx;
            double b1 = absy * absy;

            double a2 = a * a;
            double b2 = b * b;

            if ((a1 / a2 + b1 / b2) <= 1)
            {
                inOval = true;
            }
            else
            {
                inOval = false;
            }

            return inOval;
        }
        
        /// <summary>
        /// 计算矩形是否在ellipse的内部,如果mustAllIn==true,则要求矩形中心点、四个顶点和四个边的中点都在ellipse内部
        /// 如果mustAllIn==false,则矩形中心点和至少6个边和顶点在ellipse内部即可
        /// </summary>
        /// <param name="rx"></param>
        /// <param name="ry"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="rect"></param>
        /// <param name="mustAllIn"></param>
        /// <returns></returns>
        private bool rectInOval(float rx, float ry, float a, float b, RectangleF rect, bool mustAllIn)
        {
            // Tests eight boundary points plus the center. The center must be inside; beyond that,
            // all eight points are needed when mustAllIn is true, and at least six otherwise.
            // drawCanvas passes true.
            bool inOval = false;

            int flag = 0;
            
            //左上角
            if (pointInOval(rx, ry, a, b, rect.X, rect.Y))
            {
                flag++;
            }

            //上侧边
            if (pointInOval(rx, ry, a, b, rect.X + rect.Width / 2, rect.Y))
            {
                flag++;
            }

            //右上角
            if (pointInOval(rx, ry, a, b, rect.X + rect.Width, rect.Y))
            {
                flag++;
            }

            //左侧边
            if (pointInOval(rx, ry, a, b, rect.X, rect.Y + rect.Height / 2))
            {
                flag++;
            }


            //右侧边
            if (pointInOval(rx, ry, a, b, rect.X + rect.Width, rect.Y + rect.Height / 2))
            {
                flag++;
            }

            //左下角
            if (pointInOval(rx, ry, a, b, rect.X, rect.Y + rect.Height))
            {
                flag++;
            }

            //下侧边
            if (pointInOval(rx, ry, a, b, rect.X + rect.Width / 2, rect.Y + rect.Height))
            {
                flag++;
            }

            //右下角
            if (pointInOval(rx, ry, a, b, rect.X + rect.Width, rect.Y + rect.Height))
            {
                flag++;
            }
            //中心
            if (pointInOval(rx, ry, a, b, rect.X + rect.Width / 2, rect.Y + rect.Height / 2))
            {
                // With mustAllIn false, a cell crossing the ellipse at one corner still passes if
                // it loses no more than two of the eight points.
                if (mustAllIn)
                {
                    if (flag == 8)
                    {
                        inOval = true;
                    }
                }
                else
                {
                    if (flag >= 6)
                    {
                        inOval = true;
                    }
                }
            }

            return inOval;
        }

        private void UCModelDesignCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Records whether the click changed the selection, in which case the content layer
                // must be redrawn.
                bool console = false;
                ContentCell newSelectedContentCell = null;

                if (contentCells != null && contentCells.Count > 0)
                {
                    //由于取消选中操作去不掉红色边框，所以先把全部状态还原
                    for (int i = contentCells.Count - 1; i >= 0; i--)
                    {
                        // Every cell is deselected. The loop runs from the end of the list, which
                        // holds the topmost drawn cell, so the first hit is the one visible under
                        // the pointer and any hits below it stay unselected.
                        contentCells[i].Selected = false;

                        if (contentCells[i].PointInCell(e.Location))
                        {
                            if (newSelectedContentCell == null)
                            {
                                newSelectedContentCell = contentCells[i];
                                newSelectedContentCell.Selected = true;
                            }
                        }
                    }
                }

                // A redraw happens when the click hits a cell other than the current one, or lands
                // on empty space while a cell was selected, which also clears the selection.
                // Clicking the same cell again, or empty space with nothing selected, changes
                // nothing.
                if (newSelectedContentCell != null)
                {
                    if (selectedContentCell == null)
                    {
                        console = true;
                    }
                    else
                    {
                        if (selectedContentCell.Equals(newSelectedContentCell))
                        {
                            console = false;
                        }
                        else
                        {
                            console = true;
                        }
                    }
                }
                else if (selectedContentCell == null)
                {
                    console = false;
                }
                else
                {
                    console = true;

                    selectedContentCell = null;
                }

                if (console)
                {
                    //如果请求置顶
                    if (newSelectedContentCell != null)
                    {
                        // Moving the cell to the end draws it on top and makes it the first hit on
                        // the next click.
                        contentCells.Remove(newSelectedContentCell);
                        contentCells.Add(newSelectedContentCell);
                        selectedContentCell = newSelectedContentCell;
                    }

                    drawContents();
                    drawBitmap();

                    // Moves focus to the canvas after a selection change.
                    this.Focus();
                }

                // Dragging starts only if a cell is selected after the click. The right button
                // shows a horizontal resize cursor to match the resize step done in MouseMove.
                if (selectedContentCell != null)
                {
                    lastX = e.X;
                    lastY = e.Y;
                    downing = true;
                    
                    if (e.Button == MouseButtons.Right)
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }catch(Exception ex){
            	MessageBox.Show(ex.Message, "提醒");
            }
        }

        private void UCModelDesignCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (selectedContentCell != null && downing)
                {
                    // The step is measured from the previous event, not from the press, because
                    // lastX and lastY are updated each time. For example, moving from (100, 50) to
                    // (104, 47) and then to (110, 47) gives steps (4, −3) and (6, 0).
                    int cx = e.X - lastX;
                    int cy = e.Y - lastY;

                    lastX = e.X;
                    lastY = e.Y;

                    Console.WriteLine("1cx=" + cx);
                    
                    if (e.Button == MouseButtons.Right)
                    {
                        // Right-button drags resize using only the horizontal step; vertical
                        // motion is ignored.
                        selectedContentCell.Resize(cx);
                    }
                    else
                    {
                        selectedContentCell.Move(cx, cy);
                    }

                    Console.WriteLine("2cx=" + cx);
                    
                    // Only the content layer is redrawn; drawBitmap reuses the background and grid
                    // layers.
                    drawContents();

                    Console.WriteLine("3cx=" + cx);
                    
                    drawBitmap();

                    Console.WriteLine("4cx=" + cx);
                }
            }catch(Exception ex){
            	MessageBox.Show("aaa" + ex.StackTrace, "提醒");
            }
        }

        private void UCModelDesignCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Ends any drag, so MouseMove does nothing until a press that leaves a cell
                // selected starts a new one.
                lastX = 0;
                lastY = 0;
                downing = false;
                
                this.Cursor = Cursors.Default;
            }catch(Exception ex){
            	MessageBox.Show(ex.Message, "提醒");
            }
        }
        
        /// <summary>
        /// Passes the direction to the selected cell's Remote method and redraws; does nothing when
        /// no cell is selected.
        /// </summary>
        public void Remote(bool clockwise)
        {
            if (selectedContentCell != null)
            {
                selectedContentCell.Remote(clockwise);

                drawContents();
                drawBitmap();
            }
        }

        /// <summary>
        /// 获取当前选中的字
        /// </summary>
        /// <returns></returns>
        public Newtonsoft.Json.Linq.JObject GetSelectedContent()
        {
            // Null when nothing is selected; otherwise whatever the selected cell's Content
            // property returns.
            Newtonsoft.Json.Linq.JObject content = null;

            if (selectedContentCell != null)
            {
                content = selectedContentCell.Content;
            }

            return content;
        }

        public void SetSelectedModel(Newtonsoft.Json.Linq.JObject model)
        {
            // Applies the model to the selected cell and redraws the content layer; does nothing
            // without a selection.
            if (selectedContentCell != null)
            {
                selectedContentCell.SetModel(model);

                drawContents();
                drawBitmap();
            }
        }
        
        public ContentCell GetContentCell(JObject content)
        {
        	// Searches the cells in drawing order, comparing each cell's Content with Equals;
        	// returns null when none matches or no cells exist.
        	ContentCell cell = null;

            if (contentCells != null && contentCells.Count > 0)
            {
                foreach (ContentCell cc in contentCells)
                {
                    if (cc.Content.Equals(content))
                    {
                        cell = cc;
                        break;
                    }
                }
            }

            return cell;
        }

        public void SetCellModel(ContentCell cell, JObject model)
        {
            // Unlike SetSelectedModel this does not redraw, so the change shows only after the
            // next content redraw, such as a selection change, a drag or drawCanvas. cell must not
            // be null.
            cell.SetModel(model);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the component container is disposed here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Paint and mouse handlers; without them the control would never show bmp and
        /// would ignore mouse input.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "UCModelDesignCanvas";
            this.Paint += new PaintEventHandler(this.UCModelDesignCanvas_Paint);
            this.MouseDown += new MouseEventHandler(this.UCModelDesignCanvas_MouseDown);
            this.MouseMove += new MouseEventHandler(this.UCModelDesignCanvas_MouseMove);
            this.MouseUp += new MouseEventHandler(this.UCModelDesignCanvas_MouseUp);
            this.ResumeLayout(false);
        }
	}
}
