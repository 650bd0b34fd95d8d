/*
 * Static GDI+ helpers that load, download, copy, compose, save and compare images. Paths ending in
 * aai are read and written through AAI instead of GDI+. Loading and saving redraw the picture into
 * a fresh bitmap, so the result is detached from its file or PictureBox. OverlayImage lays a
 * template over a cover on a square canvas. CompareImages checks size, then the SHA-256 of each
 * image's serialized bytes.
 */
using System.Drawing;
using AAImageLib;
using System.Windows.Forms;
using System.Security.Cryptography;
using Dune_Explorer_2.Properties;

namespace Dune_Explorer_2
{
    class ImageTools
    {
        public static Bitmap LoadBitmap(string strpath)
        {
            Bitmap btmToLoad;
            // The test has no dot, so any path ending in those three letters in any case, such as
            // "poster.AAI", goes to AAI.OpenAAI, and its result is cast to Bitmap.
            if (strpath.EndsWith("aai", System.StringComparison.OrdinalIgnoreCase))
            {
                btmToLoad = (Bitmap)AAI.OpenAAI(strpath);
            }
            else
            {
                // A Bitmap made from a path keeps the file locked until disposed, so its pixels
                // are drawn into a new bitmap of the same size and the source is disposed, leaving
                // the returned bitmap free of the file.
                Bitmap bitmapFromSource = new Bitmap(strpath);

                btmToLoad = new Bitmap(bitmapFromSource.Width, bitmapFromSource.Height);

                Graphics g = Graphics.FromImage(btmToLoad);

                g.DrawImage(bitmapFromSource, new Rectangle(0, 0, btmToLoad.Width, btmToLoad.Height), 0, 0, bitmapFromSource.Width, bitmapFromSource.Height, GraphicsUnit.Pixel);

                g.Dispose();
                bitmapFromSource.Dispose();
            }

            return btmToLoad;
        }

        /// <summary>
        /// Downloads the whole picture at that address and closes the answer; the image reads from
        /// its own copy of the bytes.
        /// </summary>
        public static Image DownloadImage(string strUrl)
        {
            using (System.Net.WebClient client = new System.Net.WebClient())
                return Image.FromStream(new System.IO.MemoryStream(client.DownloadData(strUrl)));
        }

        /// <summary>
        /// Returns a new bitmap of the same size with the image drawn into it; the caller owns it
        /// and the source is left as it was.
        /// </summary>
        public static Image DuplicateImage(Image imgToDuplicate)
        {
            Bitmap img = new Bitmap(imgToDuplicate.Width, imgToDuplicate.Height);

            Graphics g = Graphics.FromImage(img);

            g.DrawImage(imgToDuplicate, new Rectangle(0, 0, imgToDuplicate.Width, imgToDuplicate.Height), 0, 0,
                imgToDuplicate.Width, imgToDuplicate.Height, GraphicsUnit.Pixel);

            g.Dispose();

            return img;
        }

        private static Bitmap OpenAlphaBMP(string strImgPath)
        {
            Bitmap bmp = null;

            bmp = new Bitmap(strImgPath);

            return bmp;
        }

        /// <summary>
        /// The cover is drawn at (intX, intY) sized intL by intH, then the template is stretched
        /// over the whole canvas on top, so only its transparent parts let the cover show.
        /// </summary>
        public static Image OverlayImage(Image imgPochette,
            Bitmap imgTemplate, int intX, int intY, int intL, int intH)
        {
            int width = 300;
            int height = 300;

            // With the 200 setting every value shrinks by 1.5 with truncation: the 300 canvas
            // becomes 200 and an intX of 25 becomes 16.
            if (Settings.Default.UserDefautIconSize == 200)
            {
                intX = (int)(intX / 1.5);
                intY = (int)(intY / 1.5);
                intL = (int)(intL / 1.5);
                intH = (int)(intH / 1.5);
                width = (int)(width / 1.5);
                height = (int)(height / 1.5);
            }

            Bitmap b = new Bitmap(width, height);

            Graphics g = Graphics.FromImage(b);

            g.DrawImage(imgPochette, intX, intY, intL, intH);
            g.DrawImage(imgTemplate, 0, 0, width, height);
            g.Dispose();

            return b;
        }

        /// <summary>
        /// Enregistrer l'image
        /// </summary>
        /// <param name="pb">PictureBox contenant l'image</param>
        /// <param name="sFile">Chemin du fichier</param>
        public static void SaveImage(PictureBox pb, string sFile)
        {
            // The image is copied, then redrawn into a 32-bit ARGB bitmap, so the file is written
            // from a bitmap that neither the PictureBox nor the caller holds.
            Bitmap srcBitmap = new Bitmap(pb.Image);

            Bitmap dstBitmap = new Bitmap(srcBitmap.Width, srcBitmap.Height,
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            // Copy the source bitmap into the destination bitmap.
            Graphics g = Graphics.FromImage(dstBitmap);

            g.DrawImage(srcBitmap, new Rectangle(0, 0, srcBitmap.Width, srcBitmap.Height), 0, 0,
                dstBitmap.Width, dstBitmap.Height, GraphicsUnit.Pixel);

            srcBitmap.Dispose();
            g.Dispose();

            System.Drawing.Imaging.ImageFormat format;
            // Matching uses a lower-cased copy, so "Cover.PNG" saves as PNG under the name given;
            // any extension other than jpg, jpeg or png falls back to BMP.
            string path = sFile.ToLower();
            if (path.EndsWith(".jpg") || path.EndsWith(".jpeg"))
            {
                format = System.Drawing.Imaging.ImageFormat.Jpeg;
            }
            else if (path.EndsWith(".png"))
            {
                format = System.Drawing.Imaging.ImageFormat.Png;
            }
            else if (path.EndsWith(".aai"))
            {
                format = System.Drawing.Imaging.ImageFormat.Bmp;
            }
            else
            {
                format = System.Drawing.Imaging.ImageFormat.Bmp;
            }

            if (path.EndsWith(".aai") == false)
            {
                dstBitmap.Save(sFile, format);
            }
            else
            {
                AAI.SaveAAI(dstBitmap, sFile);
            }
            dstBitmap.Dispose();
        }

        /// <summary>
        /// Wraps the image in a PictureBox to reuse the overload above, which copies it, so img is
        /// neither changed nor disposed.
        /// </summary>
        public static void SaveImage(Image img, string sFile)
        {
            PictureBox pb = new PictureBox();
            pb.Image = img;
            SaveImage(pb, sFile);
        }

        /// <summary>
        /// Compare two bitmaps, returns true if same
        /// </summary>
        public static bool CompareImages(Bitmap bmp1, Bitmap bmp2)
        {
            // Step 1: Check if we have same size
            if (bmp1.Size != bmp2.Size) // They are different -> End of comparaison
                return false;

            // Step 2: Compute via SHA256 the checksum of each image
            /*************************************************************************/
            ImageConverter converter = new ImageConverter();
            // The one-byte arrays only supply the byte[] type for ConvertTo; each is replaced by
            // the converter's byte form of the bitmap.
            byte[] imgBIN1 = new byte[1];
            imgBIN1 = (byte[])converter.ConvertTo(bmp1, imgBIN1.GetType());
            byte[] imgBIN2 = new byte[1];
            imgBIN2 = (byte[])converter.ConvertTo(bmp2, imgBIN2.GetType());
            SHA256Managed md5M = new SHA256Managed();
            byte[] imgCS1 = md5M.ComputeHash(imgBIN1);
            byte[] imgCS2 = md5M.ComputeHash(imgBIN2);
            /*************************************************************************/

            // Step 3: Compare checksum
            for (int i = 0; i < imgCS1.Length && i < imgCS2.Length; i++)
            {
                // Both hashes are 32-byte SHA-256 values, so every byte is checked.
                if (imgCS1[i] != imgCS2[i])
                    return false;
            }

            // If this stage passed without going to any return false, 
            // then return true ... same image
            return true;
        }
    }
}
