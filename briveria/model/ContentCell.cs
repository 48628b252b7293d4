/*
 * Wraps one JSON content record as a rectangle that can be moved, resized, rotated, hit-tested and
 * drawn on a GDI+ surface. The constructor reads angle, center and size from the JObject. Each
 * edit updates the fields, writes the new values back into that same JObject, and then rebuilds
 * the hit-test Region, the Bitmap, or both. Draw and PointInCell rotate by the same amount about
 * the center, so a click lands on what is drawn.
 */
using System;
using System.Collections;
using System.Drawing;
using RaltaFen;
using RaltaFen.Net.Http;
using Newtonsoft.Json.Linq;
using static RaltaFen.Utils;

namespace briveria.model
{
    public class ContentCell
    {
        /// <summary>
        /// Name of the model property whose value SetModel copies into srcImage.
        /// </summary>
        private string imageField;
        /// <summary>
        /// The caller's own JObject: every edit writes into it, so the caller sees the changes.
        /// </summary>
        private JObject content;
        /// <summary>
        /// Maps a srcImage value to an HttpDownItem; refreshImage loads the FileName of that item.
        /// </summary>
        private Hashtable contentFiles;
        private double angle;
        private float centerX;
        private float centerY;
        private float width;
        private float height;
        /// <summary>
        /// Height over width, fixed at construction; e.g. 100 by 50 gives 0.5.
        /// </summary>
        private float aspectRatio;
        private Region region;
        private Bitmap image;
        private bool selected;

        /// <summary>
        /// Identity used by Equals, so two cells built from the same JObject still compare unequal.
        /// </summary>
        private string uuid = Guid.NewGuid().ToString();

        public JObject Content
        {
            get { return content; }
        }
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }


        public ContentCell(JObject content, Hashtable contentFiles, string imageField)
        {
            this.content = content;
            this.contentFiles = contentFiles;
            this.imageField = imageField;

            angle = Convert.ToDouble(content["angle"]);

            centerX = Convert.ToSingle(content["centerX"]);

            centerY = Convert.ToSingle(content["centerY"]);

            width = Convert.ToSingle(content["width"]);
            height = Convert.ToSingle(content["height"]);
            aspectRatio = height / width;

            // The region is built from the geometry just read, and the image load uses that width
            // and height.
            refreshRegion();
            refreshImage();
        }

        /// <summary>
        /// Fields are nulled after disposal, so a second call does nothing, and Draw and
        /// PointInCell see an empty cell until an edit rebuilds them.
        /// </summary>
        public void Dispose()
        {
            if (image != null)
            {
                image.Dispose();

                image = null;
            }

            if (region != null)
            {
                region.Dispose();

                region = null;
            }
        }

        public bool Equals(ContentCell other)
        {
            return uuid == other.uuid;
        }

        /// <summary>
        /// Turns by REMOTE_ANGLE (1 degree) per call: clockwise adds, otherwise it subtracts. Only
        /// the region is rebuilt, because rotation is applied at draw time.
        /// </summary>
        public void Remote(bool clockwise)
        {
            if (content != null)
            {
                if (clockwise)
                {
                    angle += REMOTE_ANGLE;
                }
                else
                {
                    angle -= REMOTE_ANGLE;
                }
                content["angle"] = angle;

                refreshRegion();
            }
        }

        /// <summary>
        /// cx and cy are offsets, not a position; e.g. center (50, 40) moved by (3, -2) becomes
        /// (53, 38).
        /// </summary>
        public void Move(float cx, float cy)
        {
            if (content != null)
            {
                centerX += cx;
                centerY += cy;
                content["centerX"] = centerX;
                content["centerY"] = centerY;

                refreshRegion();
            }
        }

        public void Resize(float offset)
        {
            if (content != null)
            {
                Console.WriteLine("0width=" + width.ToString() + ",height=" + height.ToString() + ",offset=" + offset.ToString());

                // Height grows by offset times aspectRatio to keep proportions; e.g. 100 by 50
                // with offset -10 gives 90 by 45.
                width += offset;
                height += offset * aspectRatio;

                Console.WriteLine("1width=" + width.ToString() + ",height=" + height.ToString());

                // The shorter side is held at MIN_SIZE (5) and the other side is recomputed from
                // it. Example: 20 by 40 with offset -18 gives 2 by 4; the width is shorter and
                // under 5, so the size becomes 5 by 10.
                if (width < height)
                {
                    if (width < MIN_SIZE)
                    {
                        width = MIN_SIZE;
                        height = width * aspectRatio;
                    }

                }
                else
                {
                    if (height < MIN_SIZE)
                    {
                        height = MIN_SIZE;
                        width = height / aspectRatio;
                    }
                }

                Console.WriteLine("2width=" + width.ToString() + ",height=" + height.ToString());

                content["width"] = width;
                content["height"] = height;

                refreshRegion();
                refreshImage();
            }
        }

        /// <summary>
        /// The model's id is stored as modelId and its imageField property as srcImage. Geometry is
        /// untouched, so only the image is reloaded.
        /// </summary>
        public void SetModel(JObject model)
        {
            if (content != null && model != null)
            {
                int categoryId = Convert.ToInt32(model["categoryId"]);
                content["categoryId"] = categoryId;
                int modelId = Convert.ToInt32(model["id"]);
                content["modelId"] = modelId;
                content["srcImage"] = model[imageField];
                content["lastModified"] = model["lastModified"];

                refreshImage();
            }
        }

        /// <summary>
        /// Returns false while no region exists, e.g. when width or height was never positive.
        /// </summary>
        public bool PointInCell(Point p)
        {
            bool result = false;

            if (region != null)
            {
                result = region.IsVisible(p);
            }

            return result;
        }

        public void Draw(Graphics g)
        {
            if (image == null)
            {
                return;
            }

            Bitmap selectedImage = null;

            // The tinted copy is the cell size rounded up. It is cleared to blue at alpha 128 and
            // the image is drawn over it, so the tint shows wherever the image is transparent or
            // does not cover the copy.
            if (selected)
            {
                int w = (int)Math.Ceiling(width);
                int h = (int)Math.Ceiling(height);
                Console.WriteLine("w=" + w.ToString() + ",h=" + h.ToString());
                selectedImage = new Bitmap(w, h);

                Graphics conent_g = Graphics.FromImage(selectedImage);

                conent_g.Clear(Color.FromArgb(128, 0, 0, 255));
                conent_g.DrawImage(image, 0, 0);
                conent_g.Dispose();
            }
            else
            {
                selectedImage = image;
            }

            if (selectedImage != null)
            {
                // An angle of exactly 0 skips rotation. Any other angle turns by angle - 270 about
                // the center, e.g. 271 turns by 1 degree, the same turn refreshRegion applies.
                if (angle != 0)
                {
                    g.TranslateTransform(centerX, centerY);
                    g.RotateTransform((float)angle - 270);
                    g.TranslateTransform(-centerX, -centerY);
                }

                g.DrawImage(selectedImage, centerX - width / 2, centerY - height / 2);

                if (angle != 0)
                {
                    // ResetTransform restores the identity matrix, so any transform the caller had
                    // set on g is cleared too.
                    g.ResetTransform();
                }
            }

            // Only the temporary tinted copy is disposed; when the cell is not selected,
            // selectedImage is the cell's own bitmap.
            if (selected && selectedImage != null)
            {
                selectedImage.Dispose();
            }
        }

        /// <summary>
        /// Builds the rectangle around the center, rotates it like Draw and swaps it in for the
        /// disposed old Region. If width or height is zero or less, the previous region stays.
        /// </summary>
        private void refreshRegion()
        {
            if (width > 0 && height > 0)
            {
                RectangleF rectangle = new RectangleF(
                    centerX - width / 2,
                    centerY - height / 2,
                    width, height);

                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddRectangle(rectangle);
                if (angle != 0)
                {
                    System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();
                    matrix.RotateAt((float)angle - 270,
                        new PointF(
                            rectangle.X + rectangle.Width / 2,
                            rectangle.Y + rectangle.Height / 2)
                    );
                    path.Transform(matrix);
                }

                if (region != null)
                {
                    region.Dispose();
                    region = null;
                }

                region = new Region(path);
            }
        }

        private void refreshImage()
        {
            if (content != null)
            {
                string src = content["srcImage"].ToString();

                bool success = false;

                // The old bitmap is dropped first, so a blank or unknown srcImage or a blank file
                // name leaves image null and Draw draws nothing.
                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }

                if (!string.IsNullOrWhiteSpace(src)
                    && contentFiles != null && contentFiles.Count > 0
                    && contentFiles.ContainsKey(src))
                {
                    string file = ((HttpDownItem)contentFiles[src]).FileName;
                    if (!string.IsNullOrWhiteSpace(file))
                    {
                        // Width and height are truncated for the requested size, e.g. 90.7 becomes
                        // 90.
                        image = GetImage("hw", file, (int)width, (int)height, false, false);

                        success = true;
                    }
                }
            }
        }

        private static double REMOTE_ANGLE = 1;
        private static int MIN_SIZE = 5;
    }
}
