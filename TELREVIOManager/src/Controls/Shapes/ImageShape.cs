/*
 * A shape that holds a black-and-white, partly transparent copy of a bitmap and draws it stretched
 * to Bounds, rotated about Center. The constructor flattens the source onto white, converts it to
 * grayscale with BT.709 weights, thresholds it at 128, then makes white pixels transparent. Only
 * the dark parts of the source stay visible.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Rectangle = System.Drawing.Rectangle;
using AForge.Imaging.Filters;

namespace TELREVIO.Manager.Controls.Shapes
{
    public class ImageShape : Shape
    {
        readonly Bitmap image;

        public ImageShape(ImageDisplay display, Bitmap img)
            : base(display)
        {
            // The source is drawn onto a white 32bpp ARGB canvas so its transparent areas turn
            // white, and the last step then removes them.
            image = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
            using (Graphics tmpgraphics = Graphics.FromImage(image))
            {
                tmpgraphics.Clear(Color.White);
                tmpgraphics.DrawImage(img,
                    new Rectangle(Point.Empty, image.Size),
                    new Rectangle(Point.Empty, img.Size),
                    GraphicsUnit.Pixel);
            }
            var grayFilter = Grayscale.CommonAlgorithms.BT709;
            Bitmap canvas = image;
            // Apply returns a new bitmap, so the intermediate canvas is disposed right after.
            image = grayFilter.Apply(canvas);
            canvas.Dispose();
            // Gray values at or above 128 become white and the rest black.
            var thresholdFilter = new Threshold(128);
            thresholdFilter.ApplyInPlace(image);
            image.MakeTransparent(Color.White);
        }

        protected override void DrawInternal(Graphics g)
        {
            // The container scopes the rotation, so EndContainer restores the caller's transform
            // for later drawing.
            var state = g.BeginContainer();
            if(rotation != 0)
            {
                var m = new Matrix();
                m.RotateAt(rotation, Center);
                g.Transform = m;
                m.Dispose();
            }
            g.DrawImage(image, Bounds);
            g.EndContainer(state); 
        }
        
        [Browsable(false)]
        public Bitmap Image
        {
            get { return image; }
        }

        public Bitmap ConvertToGrayscale(Bitmap source)
        {
            Bitmap bm = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < bm.Height; y++)
            {
                for (int x = 0; x < bm.Width; x++)
                {
                    Color c = source.GetPixel(x, y);
                    // Weights 0.3, 0.59 and 0.11 are applied to each pixel and the result
                    // truncated; (200,100,50) gives 60+59+5.5=124.5, stored as 124. Alpha is not
                    // carried over.
                    int rgb = (int)(c.R * 0.3 + c.G * 0.59 + c.B * 0.11);
                    bm.SetPixel(x, y, Color.FromArgb(rgb, rgb, rgb));
                }
            }
            return bm;
        }
    }
}
