/*
 * Renders a 1920×1080 synopsis image for a film by laying out artwork and text according to a
 * named layout read from XML. GetTemplate finds the layout by name. ApplyTemplate then paints onto
 * one transparent canvas in a fixed order, so later layers cover earlier ones: fan art, a custom
 * background image, filled rectangles, the poster reflection, the poster, the synopsis text
 * fields, lines, free texts and finally a custom foreground image. The poster, its reflection and
 * the fan art can each be warped to four corner points by QuadDistort before drawing, and the
 * reflection is also flipped and given a row-by-row alpha fade. Rectangles, text fields, lines and
 * free texts appear only when a Synopsis object is supplied. The caller receives a new bitmap and
 * owns it, while the working bitmaps and the Graphics object are disposed before returning.
 */
using System;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Resources;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Dune_Explorer_2
{
    /// <summary>
    /// Maps to the root element SynopsisTemplate, so an XML document with that root deserializes
    /// into one instance of this class holding every named layout it defines.
    /// </summary>
    [XmlRoot("SynopsisTemplate")]
    public class TemplateSynopsis 
    {
        /// <summary>
        /// Filled from the repeated Synopsis elements directly under the root, with no wrapping
        /// element around them; each entry is one named layout that GetTemplate can pick.
        /// </summary>
        [XmlElement("Synopsis")] public DuneSynos synopsis;

        /// <summary>
        /// Returns the first layout whose name matches strName ignoring case, or null when none
        /// does; ApplyTemplate treats null as nothing to draw. For example, "dark" finds an entry
        /// named "DARK". If two layouts share a name, the later one is never reached.
        /// </summary>
        public DuneSyno GetTemplate(string strName)
        {
            foreach (DuneSyno item in synopsis)
            {
                if (item.name.Equals(strName, StringComparison.OrdinalIgnoreCase))
                    return item;
            }
            // Also reached when the collection holds no layouts at all.
            return null;
        }

        /// <summary>
        /// Builds the composite for one film: strTemplate picks the layout, bitJacket supplies the
        /// poster and its reflection, bitBackground supplies the fan art and syno supplies the
        /// text. A null bitJacket, bitBackground or syno skips the layers that need it. Drawing
        /// works on copies made by Clone or by QuadDistort.Distort, and the input bitmaps are not
        /// disposed here, so the caller keeps ownership of them.
        /// </summary>
        public Image ApplyTemplate(string strTemplate, Bitmap bitJacket, Bitmap bitBackground, Synopsis syno)
        {
            // An unknown template name returns null before any bitmap is allocated, so callers
            // must check the result before using it.
            DuneSyno template = GetTemplate(strTemplate);
            if (template == null) return null;

            // The canvas size is fixed, so every position, size, line width and font size in the
            // layout is in pixels of this 1920×1080 canvas, and the custom images are stretched to
            // fill it exactly.
            Bitmap stillMaster = new Bitmap(1920, 1080);
            Graphics graphicsStill = Graphics.FromImage(stillMaster);
            // Starting from full transparency leaves any area that no layer covers see-through in
            // the result.
            graphicsStill.Clear(Color.Transparent);
            // Bicubic sampling applies to every scaled DrawImage below, including the poster, the
            // fan art and the custom images drawn at sizes other than their own. Anti-aliasing
            // smooths the text drawn later.
            graphicsStill.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphicsStill.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // These hold the working copies that are drawn and then disposed at the end. Each
            // stays null when its layer is not prepared, which is why the disposal checks for
            // null.
            Bitmap bitJacketDistortion = null;
            Bitmap bitReflexDistortion = null;
            Bitmap bitBackgroundDistortion = null;

            // One StringFormat is shared by every text field. Each field overwrites Alignment just
            // before drawing, while LineAlignment stays at the top for all of them, so text always
            // starts at the top edge of its rectangle.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near; // Left
            stringFormat.LineAlignment = StringAlignment.Near; // Top

            // Poster and reflection are prepared together because both start from the same jacket
            // image. Nothing is prepared when neither of them is shown.
            if (bitJacket != null && (template.poster.show || template.posterReflection.show))
            {
                // With corner points given, the poster is warped to that quadrilateral; otherwise
                // an unwarped copy is used, so the Dispose at the end never touches the caller's
                // bitmap. The reflection below is warped separately from the original jacket, not
                // from this result.
                if (template.poster.distortion != null)
                    bitJacketDistortion = QuadDistort.Distort(bitJacket,
                        new Point(template.poster.distortion.topLeftX, template.poster.distortion.topLeftY),
                        new Point(template.poster.distortion.topRightX, template.poster.distortion.topRightY),
                        new Point(template.poster.distortion.bottomLeftX, template.poster.distortion.bottomLeftY),
                        new Point(template.poster.distortion.bottomRightX, template.poster.distortion.bottomRightY));
                else
                    bitJacketDistortion = (Bitmap)bitJacket.Clone();
                

                // This branch runs only when bitJacket is set and the poster or its reflection is
                // shown. In every other case bitReflexDistortion stays null.
                if (template.posterReflection.distortion != null && template.posterReflection.show)
                    bitReflexDistortion = QuadDistort.Distort(bitJacket,
                        new Point(template.posterReflection.distortion.topLeftX, template.posterReflection.distortion.topLeftY),
                        new Point(template.posterReflection.distortion.topRightX, template.posterReflection.distortion.topRightY),
                        new Point(template.posterReflection.distortion.bottomLeftX, template.posterReflection.distortion.bottomLeftY),
                        new Point(template.posterReflection.distortion.bottomRightX, template.posterReflection.distortion.bottomRightY));
                else
                    bitReflexDistortion = (Bitmap)bitJacket.Clone();
                
                // Rotating by 180° and then mirroring horizontally leaves only a vertical flip, so
                // the poster's bottom edge becomes row 0 of the reflection. The gradient below
                // relies on this order, because it fades from row 0 downward.
                bitReflexDistortion.RotateFlip(RotateFlipType.Rotate180FlipX);

                // Alpha is set, not scaled: every non-transparent pixel in a row gets the same
                // alpha, starting at gradient.from on row 0 and dropping by one per row until it
                // falls below gradient.to. For from 120 and to 20, rows 0 to 101 get 120, 119 …
                // 19, and every later row keeps 19. With to 0 the fade ends at 0. Because the step
                // is one per row, a reflection 50 rows high ends at 71, well above to.
                if (template.posterReflection.gradient != null && template.posterReflection.show)
                {
                    // The locked area is the whole reflection bitmap, which is drawn stretched
                    // to the reflection's target rectangle later.
                    System.Drawing.Imaging.BitmapData bitData = bitReflexDistortion.LockBits(new Rectangle(0, 0,
                        bitReflexDistortion.Width, bitReflexDistortion.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite,
                    System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                    // Direct pointer access needs the project to allow unsafe code. The pointers
                    // are valid only between LockBits and UnlockBits.
                    unsafe
                    {
                        // In 32bpp ARGB each pixel takes four bytes, stored in memory as blue,
                        // green, red, alpha, so offset 3 within a pixel is its alpha.
                        const int calls = 4; // bpp
                        // The cast keeps only the low byte, so the layout's from value must lie
                        // within 0 to 255.
                        byte endAlpha = (byte)template.posterReflection.gradient.from;
                        for (int y = 0; y < bitData.Height; y++)
                        {
                            // Rows start Stride bytes apart, and Stride can exceed Width × 4, so
                            // each row's address comes from Stride rather than from the width.
                            byte* row = (byte*)bitData.Scan0 + (y * bitData.Stride);
                            for (int x = 0; x < bitData.Width; x++)
                            {
                                // Fully transparent pixels stay transparent, so areas that are
                                // clear in the source remain clear. The colour bytes are never
                                // changed.
                                row[x * calls + 3] = (byte)(row[x * calls + 3] == 0 ? 0 : endAlpha);
                            }

                            // The comparison uses the value before it is decremented, which is why
                            // the fade ends one below gradient.to rather than at it.
                            if (endAlpha > 0 && endAlpha >= (byte)template.posterReflection.gradient.to) endAlpha--;
                        }
                    }

                    // Unlocking writes the changed pixels back into the bitmap. It must happen
                    // before DrawImage uses the reflection.
                    bitReflexDistortion.UnlockBits(bitData);
                }
            }

            // Fan art is the lowest image layer. Unlike the poster entries, its layout entry is
            // checked for null, so a layout may leave it out.
            if (bitBackground != null && template.fanArt != null && template.fanArt.show)
            {
                if (template.fanArt.distortion != null)
                    bitBackgroundDistortion = QuadDistort.Distort(bitBackground,
                        new Point(template.fanArt.distortion.topLeftX, template.fanArt.distortion.topLeftY),
                        new Point(template.fanArt.distortion.topRightX, template.fanArt.distortion.topRightY),
                        new Point(template.fanArt.distortion.bottomLeftX, template.fanArt.distortion.bottomLeftY),
                        new Point(template.fanArt.distortion.bottomRightX, template.fanArt.distortion.bottomRightY));
                else
                    bitBackgroundDistortion = (Bitmap)bitBackground.Clone();

                // The image is stretched to the layout rectangle without keeping its aspect ratio.
                // For example, a 1280×720 image drawn into a 1920×1080 rectangle is scaled by 1.5
                // both ways.
                graphicsStill.DrawImage(bitBackgroundDistortion, template.fanArt.PositionX, template.fanArt.PositionY, template.fanArt.PositionWidth, template.fanArt.PositionHeigth);
            }

            // Drawn after the fan art, so an opaque background image hides the fan art, while a
            // partly transparent one can frame it.
            if (template.backgroundCustomImage != null && template.backgroundCustomImage.show)
            {
                // The path joins the application folder, the template folder setting and the file
                // name from the layout. Image.FromFile throws if the file is missing or is not an
                // image, and that exception leaves ApplyTemplate.
                Image imgCustomBackground = Image.FromFile(Path.Combine(
                    Path.Combine(Application.StartupPath, Properties.Settings.Default.SynopsisTemplateFolder),
                    template.backgroundCustomImage.imageFilename));
                graphicsStill.DrawImage(imgCustomBackground, 0, 0, 1920, 1080);
                // Disposing right after drawing releases the file, which Image.FromFile keeps
                // locked for as long as the image is alive.
                imgCustomBackground.Dispose();
            }

            // Rectangles are drawn only when a synopsis is given, and they come before the poster
            // and the text, so they can serve as panels behind both.
            if (syno != null && template.rectangles != null)
            {
                foreach (ImageRectangle rect in template.rectangles)
                {
                    // Each colour comes from the layout as alpha, red, green and blue;
                    // Color.FromArgb throws if any of them lies outside 0 to 255.
                    graphicsStill.FillRectangle(
                        new SolidBrush(Color.FromArgb(rect.color.alpha, rect.color.red, rect.color.green, rect.color.blue)),
                        new Rectangle(rect.positionX, rect.positionY, rect.positionWidth, rect.positionHeight));
                }
            }

            // Both bitmaps were prepared above whenever bitJacket is set and either layer is
            // shown, so whichever one is drawn here exists. The reflection goes first so that the
            // poster covers it where they overlap.
            if (bitJacket != null)
            {
                // The flipped and faded copy is stretched to its own rectangle, independent of the
                // poster's rectangle.
                if (template.posterReflection.show)
                    graphicsStill.DrawImage(bitReflexDistortion, new Rectangle(template.posterReflection.PositionX, template.posterReflection.PositionY, template.posterReflection.PositionWidth, template.posterReflection.PositionHeigth));
                if (template.poster.show)
                    graphicsStill.DrawImage(bitJacketDistortion, new Rectangle(template.poster.PositionX, template.poster.PositionY, template.poster.PositionWidth, template.poster.PositionHeigth));

            }

            // Every text field follows the same pattern: it is drawn only when the synopsis has a
            // value and the layout has an entry with show set. "right" aligns Far and "center"
            // aligns Center, while any other value aligns left. Regular, Bold, Italic or Underline
            // select one font style, and any other name falls back to Regular. Text wraps inside
            // the entry's rectangle and is cut off where it overflows.
            if (syno != null)
            {
                if (!string.IsNullOrEmpty(syno.title) && template.title != null && template.title.show)
                {
                    // The entry's alignment and fontStyle strings are compared without a null
                    // check, so a shown field needs both of them set in the layout.
                    stringFormat.Alignment = template.title.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Far : template.title.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Center : StringAlignment.Near;
                    // With toUpper set, the value is upper-cased using the current culture before
                    // it is drawn. GraphicsUnit.Pixel makes fontSize a height in canvas pixels.
                    graphicsStill.DrawString(template.title.toUpper ? syno.title.ToUpper() : syno.title,
                            new Font(template.title.fontFamily, template.title.fontSize,
                                template.title.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.title.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.title.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.title.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.title.fontColor.alpha, template.title.fontColor.red, template.title.fontColor.green, template.title.fontColor.blue)),
                                new Rectangle(template.title.PositionX, template.title.PositionY, template.title.PositionWidth, template.title.PositionHeigth),
                                stringFormat);
                }

                // Same steps as the title, using the original-language title and its own layout
                // entry.
                if (!string.IsNullOrEmpty(syno.originalTitle) && template.originalTitle != null && template.originalTitle.show)
                {
                    stringFormat.Alignment = template.originalTitle.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Far : template.originalTitle.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.originalTitle.toUpper ? syno.originalTitle.ToUpper() : syno.originalTitle,
                            new Font(template.originalTitle.fontFamily, template.originalTitle.fontSize,
                                template.originalTitle.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.originalTitle.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.originalTitle.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.originalTitle.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.originalTitle.fontColor.alpha, template.originalTitle.fontColor.red, template.originalTitle.fontColor.green, template.originalTitle.fontColor.blue)),
                                new Rectangle(template.originalTitle.PositionX, template.originalTitle.PositionY, template.originalTitle.PositionWidth, template.originalTitle.PositionHeigth),
                                stringFormat);
                }

                // The year is a string in the synopsis, so an empty string hides it just as null
                // does.
                if (!string.IsNullOrEmpty(syno.year) && template.year != null && template.year.show)
                {
                    stringFormat.Alignment = template.year.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Far : template.year.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Center : StringAlignment.Near;

                    graphicsStill.DrawString(template.year.toUpper ? syno.year.ToUpper() : syno.year,
                                new Font(template.year.fontFamily, template.year.fontSize,
                                    template.year.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                        template.year.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                        template.year.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                        template.year.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                         FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.year.fontColor.alpha, template.year.fontColor.red, template.year.fontColor.green, template.year.fontColor.blue)),
                                new Rectangle(template.year.PositionX, template.year.PositionY, template.year.PositionWidth, template.year.PositionHeigth),
                                stringFormat);
                }

                // The cast is drawn as one string; any separators or line breaks come from the
                // synopsis value itself.
                if (!string.IsNullOrEmpty(syno.cast) && template.cast != null && template.cast.show)
                {
                    stringFormat.Alignment = template.cast.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Far : template.cast.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.cast.toUpper ? syno.cast.ToUpper() : syno.cast,
                            new Font(template.cast.fontFamily, template.cast.fontSize,
                                template.cast.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.cast.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.cast.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.cast.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.cast.fontColor.alpha, template.cast.fontColor.red, template.cast.fontColor.green, template.cast.fontColor.blue)),
                                new Rectangle(template.cast.PositionX, template.cast.PositionY, template.cast.PositionWidth, template.cast.PositionHeigth),
                                stringFormat);
                }

                // The director follows the same rules, with its own layout entry for font, colour
                // and position.
                if (!string.IsNullOrEmpty(syno.director) && template.director != null && template.director.show)
                {
                    stringFormat.Alignment = template.director.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Far : template.director.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.director.toUpper ? syno.director.ToUpper() : syno.director,
                            new Font(template.director.fontFamily, template.director.fontSize,
                                template.director.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.director.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.director.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.director.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.director.fontColor.alpha, template.director.fontColor.red, template.director.fontColor.green, template.director.fontColor.blue)),
                                new Rectangle(template.director.PositionX, template.director.PositionY, template.director.PositionWidth, template.director.PositionHeigth),
                                stringFormat);
                }

                // The plot is wrapped within its rectangle, and lines that pass the rectangle's
                // bottom edge are clipped.
                if (!string.IsNullOrEmpty(syno.plot) && template.plot != null && template.plot.show)
                {
                    stringFormat.Alignment = template.plot.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                          StringAlignment.Far : template.plot.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                          StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.plot.toUpper ? syno.plot.ToUpper() : syno.plot,
                            new Font(template.plot.fontFamily, template.plot.fontSize,
                                template.plot.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.plot.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.plot.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.plot.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.plot.fontColor.alpha, template.plot.fontColor.red, template.plot.fontColor.green, template.plot.fontColor.blue)),
                                new Rectangle(template.plot.PositionX, template.plot.PositionY, template.plot.PositionWidth, template.plot.PositionHeigth),
                                stringFormat);
                }

                // Duration is numeric, and zero hides the field. The text is the number followed
                // by " min.", so 125 becomes "125 min.", or "125 MIN." with toUpper.
                if (syno.duration != 0 && template.duration != null && template.duration.show)
                {
                    stringFormat.Alignment = template.duration.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                         StringAlignment.Far : template.duration.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                         StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.duration.toUpper ? (syno.duration + " min.").ToUpper() : (syno.duration + " min."),
                            new Font(template.duration.fontFamily, template.duration.fontSize,
                                template.duration.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.duration.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.duration.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.duration.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.duration.fontColor.alpha, template.duration.fontColor.red, template.duration.fontColor.green, template.duration.fontColor.blue)),
                                new Rectangle(template.duration.PositionX, template.duration.PositionY, template.duration.PositionWidth, template.duration.PositionHeigth),
                                stringFormat);
                }

                // The synopsis keeps its genres as one ready string, drawn through the layout
                // entry named genre.
                if (!string.IsNullOrEmpty(syno.genres) && template.genre != null && template.genre.show)
                {
                    stringFormat.Alignment = template.genre.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                       StringAlignment.Far : template.genre.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                       StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.genre.toUpper ? syno.genres.ToUpper() : syno.genres,
                            new Font(template.genre.fontFamily, template.genre.fontSize,
                                template.genre.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.genre.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.genre.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.genre.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.genre.fontColor.alpha, template.genre.fontColor.red, template.genre.fontColor.green, template.genre.fontColor.blue)),
                                new Rectangle(template.genre.PositionX, template.genre.PositionY, template.genre.PositionWidth, template.genre.PositionHeigth),
                                stringFormat);
                }

                // Specs are drawn as a single prepared string, in the same way as the other text
                // fields.
                if (!string.IsNullOrEmpty(syno.specs) && template.specs != null && template.specs.show)
                {
                    stringFormat.Alignment = template.specs.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                     StringAlignment.Far : template.specs.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                     StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.specs.toUpper ? syno.specs.ToUpper() : syno.specs,
                            new Font(template.specs.fontFamily, template.specs.fontSize,
                                template.specs.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.specs.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.specs.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.specs.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.specs.fontColor.alpha, template.specs.fontColor.red, template.specs.fontColor.green, template.specs.fontColor.blue)),
                                new Rectangle(template.specs.PositionX, template.specs.PositionY, template.specs.PositionWidth, template.specs.PositionHeigth),
                                stringFormat);
                }

                // The video fields need videoInfo itself to be present as well as the value inside
                // it.
                if (syno.videoInfo != null && !string.IsNullOrEmpty(syno.videoInfo.videoFormat) && template.videoFormat != null && template.videoFormat.show)
                {
                    stringFormat.Alignment = template.videoFormat.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                 StringAlignment.Far : template.videoFormat.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                 StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.videoFormat.toUpper ? syno.videoInfo.videoFormat.ToUpper() : syno.videoInfo.videoFormat,
                            new Font(template.videoFormat.fontFamily, template.videoFormat.fontSize,
                                template.videoFormat.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.videoFormat.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.videoFormat.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.videoFormat.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.videoFormat.fontColor.alpha, template.videoFormat.fontColor.red, template.videoFormat.fontColor.green, template.videoFormat.fontColor.blue)),
                                new Rectangle(template.videoFormat.PositionX, template.videoFormat.PositionY, template.videoFormat.PositionWidth, template.videoFormat.PositionHeigth),
                                stringFormat);
                }

                // The video size is read from the same videoInfo object and is hidden when it is
                // empty.
                if (syno.videoInfo != null && !string.IsNullOrEmpty(syno.videoInfo.videoSize) && template.videoSize != null && template.videoSize.show)
                {
                    stringFormat.Alignment = template.videoSize.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                 StringAlignment.Far : template.videoSize.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                 StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.videoSize.toUpper ? syno.videoInfo.videoSize.ToUpper() : syno.videoInfo.videoSize,
                            new Font(template.videoSize.fontFamily, template.videoSize.fontSize,
                                template.videoSize.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.videoSize.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.videoSize.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.videoSize.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.videoSize.fontColor.alpha, template.videoSize.fontColor.red, template.videoSize.fontColor.green, template.videoSize.fontColor.blue)),
                                new Rectangle(template.videoSize.PositionX, template.videoSize.PositionY, template.videoSize.PositionWidth, template.videoSize.PositionHeigth),
                                stringFormat);
                }

                // Each audio track adds ", language (format)", and the leading comma and space are
                // cut off afterwards. For the tracks English/AAC and French/MP3 the result is
                // "English (AAC), French (MP3)". An empty track list leaves an empty string, which
                // is still drawn and shows nothing.
                if (syno.videoInfo != null && syno.videoInfo.audioLanguages != null && template.audioFormatLanguage != null && template.audioFormatLanguage.show)
                {
                    string strLanguages = "";
                    foreach (Audio lang in syno.videoInfo.audioLanguages)
                    {
                        strLanguages += ", " + lang.language + " (" + lang.audioFormat + ")";
                    }
                    // The length check keeps Substring from failing when no track was added.
                    if (strLanguages.Length >= 2)
                        strLanguages = strLanguages.Substring(2);

                    stringFormat.Alignment = template.audioFormatLanguage.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                 StringAlignment.Far : template.audioFormatLanguage.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                 StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.audioFormatLanguage.toUpper ? strLanguages.ToUpper() : strLanguages,
                            new Font(template.audioFormatLanguage.fontFamily, template.audioFormatLanguage.fontSize,
                                template.audioFormatLanguage.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.audioFormatLanguage.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.audioFormatLanguage.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.audioFormatLanguage.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.audioFormatLanguage.fontColor.alpha, template.audioFormatLanguage.fontColor.red, template.audioFormatLanguage.fontColor.green, template.audioFormatLanguage.fontColor.blue)),
                                new Rectangle(template.audioFormatLanguage.PositionX, template.audioFormatLanguage.PositionY, template.audioFormatLanguage.PositionWidth, template.audioFormatLanguage.PositionHeigth),
                                stringFormat);
                }

                // The entries of subtitlesLanguage.language are joined with ", " in the same way,
                // so English and Spanish give "English, Spanish".
                if (syno.videoInfo != null && syno.videoInfo.subtitlesLanguage != null && template.subtitleLanguages != null && template.subtitleLanguages.show)
                {
                    string strLanguages = "";
                    foreach (string lang in syno.videoInfo.subtitlesLanguage.language)
                    {
                        strLanguages += ", " + lang;
                    }
                    if (strLanguages.Length >= 2)
                        strLanguages = strLanguages.Substring(2);

                    stringFormat.Alignment = template.subtitleLanguages.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                 StringAlignment.Far : template.subtitleLanguages.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                 StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.subtitleLanguages.toUpper ? strLanguages.ToUpper() : strLanguages,
                            new Font(template.subtitleLanguages.fontFamily, template.subtitleLanguages.fontSize,
                                template.subtitleLanguages.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.subtitleLanguages.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.subtitleLanguages.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.subtitleLanguages.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.subtitleLanguages.fontColor.alpha, template.subtitleLanguages.fontColor.red, template.subtitleLanguages.fontColor.green, template.subtitleLanguages.fontColor.blue)),
                                new Rectangle(template.subtitleLanguages.PositionX, template.subtitleLanguages.PositionY, template.subtitleLanguages.PositionWidth, template.subtitleLanguages.PositionHeigth),
                                stringFormat);
                }

                // The custom field is a free value carried by the synopsis and drawn with the
                // customField entry's settings.
                if (!string.IsNullOrEmpty(syno.custom) && template.customField != null && template.customField.show)
                {
                    stringFormat.Alignment = template.customField.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Far : template.customField.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                        StringAlignment.Center : StringAlignment.Near;
                    graphicsStill.DrawString(template.customField.toUpper ? syno.custom.ToUpper() : syno.custom,
                            new Font(template.customField.fontFamily, template.customField.fontSize,
                                template.customField.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                    template.customField.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                    template.customField.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                    template.customField.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                     FontStyle.Regular, GraphicsUnit.Pixel),
                                new SolidBrush(Color.FromArgb(template.customField.fontColor.alpha, template.customField.fontColor.red, template.customField.fontColor.green, template.customField.fontColor.blue)),
                                new Rectangle(template.customField.PositionX, template.customField.PositionY, template.customField.PositionWidth, template.customField.PositionHeigth),
                                stringFormat);
                }

                // Lines and free texts sit inside the synopsis block, so they too appear only when
                // a synopsis is given, and they are drawn over all the text fields.
                if (template.lines != null)
                {
                    foreach (ImageLine line in template.lines)
                    {
                        // Pen width is in canvas pixels, and the line runs from (positionX1,
                        // positionY1) to (positionX2, positionY2).
                        graphicsStill.DrawLine(new Pen(Color.FromArgb(line.color.alpha, line.color.red, line.color.green, line.color.blue), line.width), line.positionX1, line.positionY1, line.positionX2, line.positionY2);
                    }
                }

                if (template.texts != null)
                {
                    // Free texts are labels taken from the layout itself, drawn in list order with
                    // the same alignment and style rules as the synopsis fields.
                    foreach (FreeText txt in template.texts)
                    {
                        // Resources are looked up under this base name in the running assembly,
                        // and GetString follows the current UI culture, so a placeholder appears
                        // in the user's language. A new manager is built for each text.
                        ResourceManager messages = new ResourceManager("Dune_Explorer_2.Forms.Messages", Assembly.GetExecutingAssembly());

                        // A placeholder is the text between the first and the last percent sign.
                        // For example, "%Duration%" is looked up as the key "Duration" in the
                        // Messages resources. A text with only one percent sign holds no
                        // placeholder and is drawn as it is. Only that single span is replaced,
                        // even if more placeholders follow.
                        if(txt.text.IndexOf("%") != txt.text.LastIndexOf("%"))
                        {
                            // For "Runtime %Duration%", the first percent sign is at index 8 and
                            // the last at 17, so the key starts at 9 and is 17 − 8 − 1 = 8
                            // characters long, giving "Duration".
                            string strKey = txt.text.Substring(txt.text.IndexOf("%") + 1, txt.text.LastIndexOf("%") - txt.text.IndexOf("%") -1);
                            // When the key is not in the resources, GetString returns null, and
                            // Replace with null removes the placeholder. The result is stored back
                            // into txt.text, so the layout object keeps the replaced text, and
                            // later renders with the same layout find no placeholder there.
                            txt.text = txt.text.Replace("%" + strKey + "%", messages.GetString(strKey));
                        }

                        stringFormat.Alignment = txt.alignment.Equals("right", StringComparison.OrdinalIgnoreCase) ?
                          StringAlignment.Far : txt.alignment.Equals("center", StringComparison.OrdinalIgnoreCase) ?
                          StringAlignment.Center : StringAlignment.Near;

                        // Unlike the synopsis fields, the layout entry itself supplies the text
                        // here.
                        graphicsStill.DrawString(txt.toUpper ? txt.text.ToUpper() : txt.text,
                                new Font(txt.fontFamily, txt.fontSize,
                                    txt.fontStyle.Equals("Regular", StringComparison.OrdinalIgnoreCase) ? FontStyle.Regular :
                                        txt.fontStyle.Equals("Bold", StringComparison.OrdinalIgnoreCase) ? FontStyle.Bold :
                                        txt.fontStyle.Equals("Italic", StringComparison.OrdinalIgnoreCase) ? FontStyle.Italic :
                                        txt.fontStyle.Equals("Underline", StringComparison.OrdinalIgnoreCase) ? FontStyle.Underline :
                                         FontStyle.Regular, GraphicsUnit.Pixel),
                                    new SolidBrush(Color.FromArgb(txt.fontColor.alpha, txt.fontColor.red, txt.fontColor.green, txt.fontColor.blue)),
                                    new Rectangle(txt.PositionX, txt.PositionY, txt.PositionWidth, txt.PositionHeigth),
                                    stringFormat);
                    }
                }
            }

            // The foreground image is the top layer, so it covers everything, including text;
            // anything beneath shows only through its transparent areas.
            if (template.foregroundCustomImage != null && template.foregroundCustomImage.show)
            {
                Image imgCustomForeground = Image.FromFile(Path.Combine(
                    Path.Combine(Application.StartupPath, Properties.Settings.Default.SynopsisTemplateFolder),
                    template.foregroundCustomImage.imageFilename));
                graphicsStill.DrawImage(imgCustomForeground, 0, 0, 1920, 1080);
                imgCustomForeground.Dispose();
            }

            // Only the working copies are freed here; the caller's bitJacket and bitBackground are
            // left alone.
            if (bitJacketDistortion != null) bitJacketDistortion.Dispose();
            if (bitReflexDistortion != null) bitReflexDistortion.Dispose();
            if (bitBackgroundDistortion != null) bitBackgroundDistortion.Dispose();
            // Disposing the Graphics ends drawing into stillMaster. The bitmap itself is returned
            // undisposed, for the caller to use and free.
            graphicsStill.Dispose();
            return stillMaster;
        }
    }
}
