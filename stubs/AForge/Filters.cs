// Stand-in for AForge.Imaging, which NuGet does not serve here: a small working replacement of
// the two filters ImageShape calls, Grayscale.CommonAlgorithms.BT709.Apply and
// Threshold.ApplyInPlace. Unlike AForge it keeps the gray image in 32 bpp ARGB (red, green and
// blue equal, opaque), because under Mono Bitmap.MakeTransparent, which ImageShape calls on the
// result, keys a colour out only on 32 bpp ARGB images; on an 8 bpp indexed one white stays opaque.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Turns a colour image into a gray one, each pixel the weighted sum of its red, green and
    /// blue.
    /// </summary>
    public class Grayscale
    {
        public static class CommonAlgorithms
        {
            /// <summary>
            /// Weights of ITU-R BT.709.
            /// </summary>
            public static readonly Grayscale BT709 = new Grayscale(0.2125, 0.7154, 0.0721);
        }

        public readonly double RedCoefficient;
        public readonly double GreenCoefficient;
        public readonly double BlueCoefficient;

        public Grayscale(double cr, double cg, double cb)
        {
            RedCoefficient = cr;
            GreenCoefficient = cg;
            BlueCoefficient = cb;
        }

        public Bitmap Apply(Bitmap image)
        {
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            byte[] pixels = Pixels.Read(image);
            // Memory order of 32 bpp ARGB is blue, green, red, alpha.
            for (int p = 0; p < pixels.Length; p += 4)
            {
                double value = RedCoefficient * pixels[p + 2] + GreenCoefficient * pixels[p + 1] + BlueCoefficient * pixels[p];
                byte gray = (byte)Math.Min(255, (int)value);
                pixels[p] = pixels[p + 1] = pixels[p + 2] = gray;
                pixels[p + 3] = 255;
            }
            Pixels.Write(result, pixels);
            return result;
        }
    }

    /// <summary>
    /// Makes each pixel of a gray image white when it is at least the threshold, else black.
    /// </summary>
    public class Threshold
    {
        public int ThresholdValue { get; set; }

        public Threshold(int threshold)
        {
            ThresholdValue = threshold;
        }

        public void ApplyInPlace(Bitmap image)
        {
            byte[] pixels = Pixels.Read(image);
            for (int p = 0; p < pixels.Length; p += 4)
            {
                // Red stands for the gray level, since the three colours are equal.
                byte value = pixels[p + 2] >= ThresholdValue ? (byte)255 : (byte)0;
                pixels[p] = pixels[p + 1] = pixels[p + 2] = value;
            }
            Pixels.Write(image, pixels);
        }
    }

    /// <summary>
    /// Copies a bitmap's pixels in and out as 32 bpp ARGB rows without padding.
    /// </summary>
    static class Pixels
    {
        public static byte[] Read(Bitmap image)
        {
            Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] pixels = new byte[image.Width * image.Height * 4];
            for (int y = 0; y < image.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * image.Width * 4, image.Width * 4);
            image.UnlockBits(data);
            return pixels;
        }

        public static void Write(Bitmap image, byte[] pixels)
        {
            Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < image.Height; y++)
                Marshal.Copy(pixels, y * image.Width * 4, data.Scan0 + y * data.Stride, image.Width * 4);
            image.UnlockBits(data);
        }
    }
}
