/*
 * Renders icon and synopsis templates and a four-corner picture warp, then checks chosen pixels of
 * the results for a colour or full transparency. Each test starts with an icon size of 300 after
 * ShippedTemplates runs. Templates are loaded with Load from a folder and XML name, mostly the
 * ones named in settings. ApplyTemplate then gets plainly coloured pictures, so an area's colour
 * shows which picture landed there. The template tests end with null and unknown inputs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Dune_Explorer_2;
using Dune_Explorer_2.Properties;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    public class TemplateTests : MainWindowTestBase
    {
        public TemplateTests()
        {
            ShippedTemplates();
            Set("UserDefautIconSize", 300);
        }

        [Fact]
        public void IconTemplatePutsCoverInsideShippedTemplate()
        {
            // GetIcon finds the entry by the lowercase name, although ApplyTemplate below is given
            // "Classic".
            IconTemplate tpl = Load<IconTemplate>(Settings.Default.IconsTemplateFolder, Settings.Default.IconsTemplateXML);
            Assert.NotNull(tpl.GetIcon("classic"));
            Assert.Equal(2, tpl.icons.Count);

            // A 200x300 red cover inside Classic gives a 300x300 icon that is red at its centre,
            // with a transparent margin at x=20.
            Bitmap classic = (Bitmap)tpl.ApplyTemplate(Picture(200, 300, Color.Red), "Classic");
            Assert.Equal(new Size(300, 300), classic.Size);
            Assert.Equal(Color.Red.ToArgb(), classic.GetPixel(150, 150).ToArgb());
            Assert.Equal(0, classic.GetPixel(20, 150).A);

            // "None" is no template name: the cover is scaled into the icon square and centred.
            Bitmap none = (Bitmap)tpl.ApplyTemplate(Picture(400, 200, Color.Blue), "None");
            // The 400x200 cover is scaled by 300/400 to 300x150 and placed at y 75..225, so the
            // middle is blue and y=40 is empty.
            Assert.Equal(new Size(300, 300), none.Size);
            Assert.Equal(Color.Blue.ToArgb(), none.GetPixel(150, 150).ToArgb());
            Assert.Equal(0, none.GetPixel(150, 40).A);
            // At size 200 the scale is 0.5: the cover becomes 200x100 at y 50..150, so (190,100)
            // lies inside it and (100,40) lies above it.
            Set("UserDefautIconSize", 200);
            none = (Bitmap)tpl.ApplyTemplate(Picture(400, 200, Color.Blue), "None");
            Assert.Equal(Color.Blue.ToArgb(), none.GetPixel(190, 100).ToArgb());
            Assert.Equal(0, none.GetPixel(100, 40).A);

            // A missing cover gives null rather than an empty icon.
            Assert.Null(tpl.ApplyTemplate(null, "Classic"));
        }

        [Fact]
        public void SynopsisTemplateDrawsPosterReflectionFanArtAndTexts()
        {
            TemplateSynopsis tpl = Load<TemplateSynopsis>(Settings.Default.SynopsisTemplateFolder, Settings.Default.SynopsisTemplateXML);
            Synopsis syno = new Synopsis("Alien", "Alien", "1979", "Sigourney Weaver", "Ridley Scott", "In space no one can hear you scream.", "Horror", 117);

            // The Classic page is 1920x1080, with the red poster around (380,500) and the blue fan
            // art showing at the top.
            Bitmap classic = (Bitmap)tpl.ApplyTemplate("Classic", Picture(200, 300, Color.Red), Picture(192, 108, Color.Blue), syno);
            Assert.Equal(new Size(1920, 1080), classic.Size);
            Assert.Equal(Color.Red.ToArgb(), classic.GetPixel(380, 500).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), classic.GetPixel(700, 30).ToArgb());
            // The reflection starts under the slanted bottom edge of the poster, half see-through.
            Color reflection = classic.GetPixel(380, 890);
            // The blend is checked by ranges, with red only partly present over blue. At y=1070
            // the reflection has faded out and only the fan art shows.
            Assert.True(reflection.R > 40 && reflection.R < 200 && reflection.B > 100, reflection.ToString());
            Assert.Equal(Color.Blue.ToArgb(), classic.GetPixel(380, 1070).ToArgb());
            // White title text lies on the dark panel.
            Assert.Contains(true, Pixels(classic, new Rectangle(780, 80, 400, 90), c => c.R > 200 && c.G > 200));
            // The first text item of Classic is the Duration label.
            Assert.Equal("Duration", tpl.GetTemplate("Classic").texts[0].text);

            syno.specs = "Director's cut";
            syno.custom = "Collection";
            syno.videoInfo = new MovieFile("Alien.mkv", "H264", "1920x800", new Audios(new Audio("DTS", "English")), new Subtitles("French"));
            // Cinema is given no fan art, so the top stays transparent. With specs, custom text
            // and video info set, text with a strong red channel appears in the band at y
            // 990..1026.
            Bitmap cinema = (Bitmap)tpl.ApplyTemplate("Cinema", Picture(200, 300, Color.Red), null, syno);
            Assert.Equal(Color.Red.ToArgb(), cinema.GetPixel(240, 790).ToArgb());
            Assert.Equal(0, cinema.GetPixel(700, 30).A);
            Assert.Contains(true, Pixels(cinema, new Rectangle(440, 990, 300, 36), c => c.R > 200));

            // A hidden poster with its reflection shown, not distorted and larger than the cover,
            // fading over the whole cover; a free text with one percent sign is drawn as it is.
            File.WriteAllText(Path.Combine(root, "t.xml"), "<SynopsisTemplate><Synopsis name='Mirror'><Poster show='false'/><PosterReflection>"
                + "<PositionWidth>400</PositionWidth><PositionHeight>600</PositionHeight><ImageGradient><From>200</From></ImageGradient></PosterReflection>"
                + "<FreeText><Text>100%</Text><FontFamily>DejaVu Sans</FontFamily><FontSize>40</FontSize><FontColor><Alpha>255</Alpha><Red>255</Red></FontColor>"
                + "<FontAlignment>Left</FontAlignment><PositionX>800</PositionX><PositionWidth>400</PositionWidth><PositionHeight>60</PositionHeight></FreeText></Synopsis></SynopsisTemplate>");
            Bitmap mirror = (Bitmap)Load<TemplateSynopsis>(root, "t.xml").ApplyTemplate("Mirror", Picture(200, 300, Color.Red), null, syno);
            // The reflection's top is about as opaque as its From value of 200 (checked as
            // 150..210), and by y=500 it is fully transparent; the red free text appears from x
            // 800.
            Assert.InRange(mirror.GetPixel(200, 20).A, 150, 210);
            Assert.Equal(0, mirror.GetPixel(200, 500).A);
            Assert.Contains(true, Pixels(mirror, new Rectangle(800, 0, 200, 60), c => c.R > 200));

            // With no cover, fan art or synopsis a page is still returned, but both the poster
            // spot and the title panel stay transparent.
            Bitmap empty = (Bitmap)tpl.ApplyTemplate("Classic", null, null, null);
            Assert.Equal(0, empty.GetPixel(380, 500).A);
            Assert.Equal(0, empty.GetPixel(800, 100).A);
            // An unknown template name gives null.
            Assert.Null(tpl.ApplyTemplate("Unknown", Picture(2, 3, Color.Red), null, syno));
        }

        [Fact]
        public void QuadDistortPutsSourceCornersOnThePoints()
        {
            // A 24-bit source, as a JPEG cover gives.
            Bitmap src = new Bitmap(100, 100, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(src))
            {
                g.Clear(Color.Red);
                g.FillRectangle(Brushes.Lime, 50, 0, 50, 50);
                g.FillRectangle(Brushes.Blue, 0, 50, 50, 50);
                g.FillRectangle(Brushes.Yellow, 50, 50, 50, 50);
            }

            // The points are the targets of the source's top-left, top-right, bottom-left and
            // bottom-right corners. The result spans their bounding box, 200x120, and is 32-bit
            // ARGB even from a 24-bit source.
            Bitmap quad = QuadDistort.Distort(src, new Point(20, 0), new Point(180, 30), new Point(0, 120), new Point(200, 90));
            Assert.Equal(new Size(200, 120), quad.Size);
            Assert.Equal(PixelFormat.Format32bppArgb, quad.PixelFormat);
            // Each coloured quadrant is sampled a few pixels inside its target corner, while three
            // corners of the box that lie outside the quad stay fully transparent.
            Assert.Equal(Color.Red.ToArgb(), quad.GetPixel(24, 4).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), quad.GetPixel(176, 36).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), quad.GetPixel(4, 114).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), quad.GetPixel(194, 90).ToArgb());
            Assert.Equal(0, quad.GetPixel(2, 2).A);
            Assert.Equal(0, quad.GetPixel(198, 2).A);
            Assert.Equal(0, quad.GetPixel(198, 118).A);
        }

        /// <summary>
        /// Yields the test result for each pixel of r, row by row with Right and Bottom excluded,
        /// so Assert.Contains(true, ...) passes when any pixel matches.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<bool> Pixels(Bitmap b, Rectangle r, Func<Color, bool> test)
        {
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                    yield return test(b.GetPixel(x, y));
        }
    }
}
