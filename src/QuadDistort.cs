using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Dune_Explorer_2
{
    /// <summary>
    /// Maps a whole bitmap onto a quadrilateral with a projective (perspective) transform.
    /// </summary>
    public static class QuadDistort
    {
        /// <summary>
        /// Returns a new 32bpp ARGB bitmap as wide as the largest X and as high as the largest Y of
        /// the four points. The source's corners land on the given points; every pixel outside the
        /// quadrilateral stays fully transparent.
        /// </summary>
        public static Bitmap Distort(Bitmap source, Point topLeft, Point topRight, Point bottomLeft, Point bottomRight)
        {
            int width = Math.Max(Math.Max(topLeft.X, topRight.X), Math.Max(bottomLeft.X, bottomRight.X));
            int height = Math.Max(Math.Max(topLeft.Y, topRight.Y), Math.Max(bottomLeft.Y, bottomRight.Y));

            // The unit square (u, v) goes to the quad through x = (a u + b v + c) / (g u + h v + 1)
            // and y = (d u + e v + f) / (g u + h v + 1); (0, 0) is the top left corner.
            double sx = topLeft.X - topRight.X + bottomRight.X - bottomLeft.X;
            double sy = topLeft.Y - topRight.Y + bottomRight.Y - bottomLeft.Y;
            double dx1 = topRight.X - bottomRight.X, dx2 = bottomLeft.X - bottomRight.X;
            double dy1 = topRight.Y - bottomRight.Y, dy2 = bottomLeft.Y - bottomRight.Y;
            double den = dx1 * dy2 - dx2 * dy1;
            double g = (sx * dy2 - dx2 * sy) / den, h = (dx1 * sy - sx * dy1) / den;
            double a = topRight.X - topLeft.X + g * topRight.X, b = bottomLeft.X - topLeft.X + h * bottomLeft.X, c = topLeft.X;
            double d = topRight.Y - topLeft.Y + g * topRight.Y, e = bottomLeft.Y - topLeft.Y + h * bottomLeft.Y, f = topLeft.Y;

            // The adjugate of that matrix takes each result pixel back into the unit square.
            double iu0 = e - f * h, iu1 = c * h - b, iu2 = b * f - c * e;
            double iv0 = f * g - d, iv1 = a - c * g, iv2 = c * d - a * f;
            double iw0 = d * h - e * g, iw1 = b * g - a * h, iw2 = a * e - b * d;

            // Each result pixel is sampled bilinearly from the source.
            int srcWidth = source.Width, srcHeight = source.Height;
            BitmapData srcData = source.LockBits(new Rectangle(0, 0, srcWidth, srcHeight), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            Bitmap dest = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData destData = dest.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);

            unsafe
            {
                for (int y = 0; y < height; y++)
                {
                    byte* row = (byte*)destData.Scan0 + (y * destData.Stride);
                    for (int x = 0; x < width; x++)
                    {
                        double px = x + 0.5, py = y + 0.5;
                        double w = iw0 * px + iw1 * py + iw2;
                        double u = (iu0 * px + iu1 * py + iu2) / w;
                        double v = (iv0 * px + iv1 * py + iv2) / w;

                        if (!(u >= 0 && u < 1 && v >= 0 && v < 1))
                        {
                            *(int*)(row + x * 4) = 0;
                            continue;
                        }

                        double fx = Math.Min(Math.Max(u * srcWidth - 0.5, 0), srcWidth - 1);
                        double fy = Math.Min(Math.Max(v * srcHeight - 0.5, 0), srcHeight - 1);
                        int x0 = (int)fx, y0 = (int)fy;
                        int x1 = Math.Min(x0 + 1, srcWidth - 1), y1 = Math.Min(y0 + 1, srcHeight - 1);
                        double tx = fx - x0, ty = fy - y0;
                        byte* r0 = (byte*)srcData.Scan0 + (y0 * srcData.Stride);
                        byte* r1 = (byte*)srcData.Scan0 + (y1 * srcData.Stride);

                        for (int k = 0; k < 4; k++)
                        {
                            double top = r0[x0 * 4 + k] + (r0[x1 * 4 + k] - r0[x0 * 4 + k]) * tx;
                            double bottom = r1[x0 * 4 + k] + (r1[x1 * 4 + k] - r1[x0 * 4 + k]) * tx;
                            row[x * 4 + k] = (byte)(top + (bottom - top) * ty + 0.5);
                        }
                    }
                }
            }

            source.UnlockBits(srcData);
            dest.UnlockBits(destData);

            return dest;
        }
    }
}
