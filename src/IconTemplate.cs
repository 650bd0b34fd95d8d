using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dune_Explorer_2
{
    [XmlRoot(ElementName = "IconTemplate")]
    public class IconTemplate
    {
        [XmlElement(ElementName = "Icon")]
        public DuneIcons icons;

        /// <summary>
        /// Name lookup ignores case; null is returned when no icon has that name.
        /// </summary>
        public DuneIcon GetIcon(string strName)
        {
            foreach (DuneIcon i in icons)
            {
                if (i.name.Equals(strName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }

            return null;
        }

        public Image ApplyTemplate(Image imgSource, string strTemplate)
        {
            Image dest = null;
            Bitmap overlay = null;
            

            // A null source image gives null, and no overlay file is read.
            if (imgSource == null)
            {
                return null;
            }

            foreach (DuneIcon i in icons)
            {
                if (i.name.Equals(strTemplate, StringComparison.OrdinalIgnoreCase))
                {
                    // The template picture is read from the icons template folder under the
                    // startup folder, and the source image is drawn into the rectangle the
                    // template gives.
                    overlay = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, Properties.Settings.Default.IconsTemplateFolder), i.imageFilename));
                    dest = ImageTools.OverlayImage(imgSource, overlay, i.positionX, i.positionY, i.positionWidth, i.positionHeight);
                    break;
                }
            }

            // When no template has that name, a blank overlay the size of the source is used
            // instead, and the image is scaled to fit the 300-pixel square that OverlayImage's
            // coordinates are given in (it scales them down for 200-pixel icons) and centred.
            if (dest == null)
            {
                //Not found, overlay on a default size
                overlay = new Bitmap(imgSource.Width, imgSource.Height);
                int w = imgSource.Width;
                int h = imgSource.Height;
                int s = 300;
                double r = 0;
                // r is the ratio of the longer side to the target size, so the longer side becomes
                // exactly s. Example: 400x200 gives r = 4/3, a 300x150 image placed at (0, 75),
                // drawn as 200x100 at (0, 50) on a 200-pixel icon.
                if (w >= h)
                {
                    r = ((double)w / s);
                }
                else
                {
                    r = ((double)h / s);
                }


                dest = ImageTools.OverlayImage(imgSource, overlay, (s - (int)(w / r)) / 2, (s - (int)(h / r)) / 2, (int)(w / r), (int)(h / r));
            }

            overlay.Dispose();
            return dest;
        }
    }

    /// <summary>
    /// A typed list of icons for XML serialization; the Icon elements of the template file fill it.
    /// </summary>
    public class DuneIcons : System.Collections.CollectionBase
    {
        public DuneIcons()
        {
        }

        public DuneIcons(DuneIcon dunIcon)
        {
            this.List.Add(dunIcon);
        }

        public virtual void Add(DuneIcon dunIcon)
        {
            this.List.Add(dunIcon);
        }

        public virtual DuneIcon this[int Index]
        {
            get
            {
                return ((DuneIcon)(this.List[Index]));
            }
        }
    }
    
    public class DuneIcon
    {
        [XmlAttribute(AttributeName = "name")]
        public String name;
        [XmlElement(ElementName = "ImageFilename")]
        public String imageFilename;
        [XmlElement(ElementName = "PositionX")]
        public int positionX;
        [XmlElement(ElementName = "PositionY")]
        public int positionY;
        [XmlElement(ElementName = "PositionWidth")]
        public int positionWidth;
        [XmlElement(ElementName = "PositionHeight")]
        public int positionHeight;
    }
}
