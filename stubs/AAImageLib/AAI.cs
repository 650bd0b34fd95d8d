// Stand-in for the outside AAImageLib library: reads and writes Dune's raw .aai pictures
// (4-byte little-endian width, 4-byte little-endian height, then each pixel as B, G, R, A bytes,
// rows top to bottom). Written for this project from its callers in ImageTools.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace AAImageLib
{
    public static class AAI
    {
        public static Bitmap OpenAAI(string path)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                int width = reader.ReadInt32();
                int height = reader.ReadInt32();
                byte[] pixels = reader.ReadBytes(width * height * 4);
                if (pixels.Length != width * height * 4)
                    throw new InvalidDataException("Truncated AAI picture: " + path);

                Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < height; y++)
                    Marshal.Copy(pixels, y * width * 4, data.Scan0 + y * data.Stride, width * 4);
                bmp.UnlockBits(data);
                return bmp;
            }
        }

        public static void SaveAAI(Bitmap bitmap, string path)
        {
            int width = bitmap.Width, height = bitmap.Height;
            byte[] pixels = new byte[width * height * 4];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width * 4, width * 4);
            bitmap.UnlockBits(data);

            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(width);
                writer.Write(height);
                writer.Write(pixels);
            }
        }
    }
}
