/*
 * Describes, as classes XmlSerializer can read and write, the layout of a synopsis. DuneSyno holds
 * one SynopsisText for each film detail, SynopsisImage entries for the poster, fan art and
 * reflection, CustomImage entries that add a file name, and repeatable lines, rectangles and free
 * texts. Text and shape entries carry an ImageColor, and images carry an optional ImageDistortion
 * and ImageGradient. The CollectionBase subclasses give the serializer the typed Add method and
 * int indexer it uses for list items. Only the names given in the attributes appear in files, and
 * these may differ from the field names.
 */
using System.Collections;
using System.Xml.Serialization;

namespace Dune_Explorer_2
{
    //This class defines a collection (a group) of DuneSyno
    public class DuneSynos : CollectionBase
    {
        /// <summary>
        /// XmlSerializer calls this typed Add for each DuneSyno it reads and uses the int indexer
        /// below to write items out, so both must keep these signatures for the collection to
        /// serialize.
        /// </summary>
        public virtual void Add(DuneSyno dunSyno)
        {
            List.Add(dunSyno);
        }

        /// <summary>
        /// Reading an index outside 0..Count-1 throws ArgumentOutOfRangeException from the
        /// underlying list.
        /// </summary>
        public virtual DuneSyno this[int Index]
        {
            get { return ((DuneSyno)List[Index]); }
        }

        //Creates an empty collection
        public DuneSynos() { }

        //Creates the collection with a single DuneSyno
        public DuneSynos(DuneSyno dunSyno)
        {
            List.Add(dunSyno);
        }
    }

    /*The XmlElement attribute in the fields allows us to specify the tag names,
    the same applies for attributes. Using the XmlAttribute Attribute, we tell the xml serializer
    to name an attribute the following when serializing our class.*/
    public class DuneSyno
    {
        /// <summary>
        /// Written as a name attribute on the DuneSyno element rather than as a child element.
        /// </summary>
        [XmlAttribute(AttributeName = "name")]
        public string name;

        /// <summary>
        /// Each SynopsisText field is left out of the XML when null and stays null when its element
        /// is absent on load, so code using a synopsis must check each one before use.
        /// </summary>
        [XmlElement(ElementName = "Title")]
        public SynopsisText title;

        [XmlElement(ElementName = "OriginalTitle")]
        public SynopsisText originalTitle;

        [XmlElement(ElementName = "Year")]
        public SynopsisText year;

        [XmlElement(ElementName = "Cast")]
        public SynopsisText cast;

        [XmlElement(ElementName = "Director")]
        public SynopsisText director;

        [XmlElement(ElementName = "Plot")]
        public SynopsisText plot;

        [XmlElement(ElementName = "Genre")]
        public SynopsisText genre;

        [XmlElement(ElementName = "Duration")]
        public SynopsisText duration;

        [XmlElement(ElementName = "Specs")]
        public SynopsisText specs;

        [XmlElement(ElementName = "CustomField")]
        public SynopsisText customField;

        [XmlElement(ElementName = "Poster")]
        public SynopsisImage poster;

        [XmlElement(ElementName = "FanArt")]
        public SynopsisImage fanArt;

        [XmlElement(ElementName = "PosterReflection")]
        public SynopsisImage posterReflection;

        /// <summary>
        /// Because XmlElement is on a collection field, each ImageLine is written as its own
        /// repeated Line element directly under DuneSyno, with no wrapping element; the same holds
        /// for Rectangle and FreeText below.
        /// </summary>
        [XmlElement(ElementName = "Line")]
        public ImageLines lines;

        [XmlElement(ElementName = "Rectangle")]
        public ImageRectangles rectangles;

        [XmlElement(ElementName = "FreeText")]
        public FreeTexts texts;

        /// <summary>
        /// CustomImage extends SynopsisImage, so these two elements also carry the show attribute,
        /// the position, the distortion and the gradient.
        /// </summary>
        [XmlElement(ElementName = "ForegroundCustomImage")]
        public CustomImage foregroundCustomImage;

        [XmlElement(ElementName = "BackgroundCustomImage")]
        public CustomImage backgroundCustomImage;

        [XmlElement(ElementName = "VideoFormat")]
        public SynopsisText videoFormat;

        [XmlElement(ElementName = "VideoSize")]
        public SynopsisText videoSize;

        [XmlElement(ElementName = "AudioFormatsLanguages")]
        public SynopsisText audioFormatLanguage;

        [XmlElement(ElementName = "SubtitleLanguages")]
        public SynopsisText subtitleLanguages;
    }


    //Here we define all the variables that a DuneSyno text has
    public class SynopsisText
    {
        /// <summary>
        /// The initializer runs before deserialization fills the fields, so a file without the show
        /// attribute loads with show true; fontStyle likewise stays Regular when FontStyle is
        /// absent.
        /// </summary>
        [XmlAttribute(AttributeName = "show")]
        public bool show = true;

        [XmlElement(ElementName = "ToUpper")]
        public bool toUpper;

        [XmlElement(ElementName = "FontFamily")]
        public string fontFamily;

        /// <summary>
        /// Written as an XML float; it stays 0 when the element is missing on load.
        /// </summary>
        [XmlElement(ElementName = "FontSize")]
        public float fontSize;

        [XmlElement(ElementName = "FontStyle")]
        public string fontStyle = "Regular";

        [XmlElement(ElementName = "FontColor")]
        public ImageColor fontColor;

        [XmlElement(ElementName = "FontAlignment")]
        public string alignment;

        [XmlElement(ElementName = "PositionX")]
        public int PositionX;

        [XmlElement(ElementName = "PositionY")]
        public int PositionY;

        [XmlElement(ElementName = "PositionWidth")]
        public int PositionWidth;

        /// <summary>
        /// The XML name is PositionHeight while the field is PositionHeigth; files depend only on
        /// ElementName, so renaming the field keeps saved layouts readable, but changing the
        /// ElementName would not.
        /// </summary>
        [XmlElement(ElementName = "PositionHeight")]
        public int PositionHeigth;
    }

    //Here we define all the variables that as DuneSYno image needs
    public class SynopsisImage
    {
        [XmlAttribute(AttributeName = "show")]
        public bool show = true;

        [XmlElement(ElementName = "PositionX")]
        public int PositionX;

        [XmlElement(ElementName = "PositionY")]
        public int PositionY;

        [XmlElement(ElementName = "PositionWidth")]
        public int PositionWidth;

        [XmlElement(ElementName = "PositionHeight")]
        public int PositionHeigth;

        /// <summary>
        /// When left null, no ImageDistortion element is written; when present, all eight corner
        /// values are written, zeros included, since int fields are always serialized.
        /// </summary>
        [XmlElement(ElementName = "ImageDistortion")]
        public ImageDistortion distortion;

        [XmlElement(ElementName = "ImageGradient")]
        public ImageGradient gradient;

    }

    /// <summary>
    /// Holds an X and a Y for each of four corners as plain ints, with no range or ordering check.
    /// </summary>
    public class ImageDistortion
    {
        [XmlElement(ElementName = "TopLeftX")]
        public int topLeftX;

        [XmlElement(ElementName = "TopLeftY")]
        public int topLeftY;

        [XmlElement(ElementName = "TopRightX")]
        public int topRightX;

        [XmlElement(ElementName = "TopRightY")]
        public int topRightY;

        [XmlElement(ElementName = "BottomLeftX")]
        public int bottomLeftX;

        [XmlElement(ElementName = "BottomLeftY")]
        public int bottomLeftY;

        [XmlElement(ElementName = "BottomRightX")]
        public int bottomRightX;

        [XmlElement(ElementName = "BottomRightY")]
        public int bottomRightY;
    }

    /// <summary>
    /// Two ints written as From and To; nothing here checks their order or range.
    /// </summary>
    public class ImageGradient
    {
        [XmlElement(ElementName = "From")]
        public int from;

        [XmlElement(ElementName = "To")]
        public int to;
    }

    //This class defines a collection (a group) of ImageLine
    public class ImageLines : CollectionBase
    {
        public virtual void Add(ImageLine dunLine)
        {
            List.Add(dunLine);
        }

        public virtual ImageLine this[int Index]
        {
            get { return ((ImageLine)List[Index]); }
        }

        //Creates an empty collection
        public ImageLines() { }

        //Creates the collection with a single ImageLine
        public ImageLines(ImageLine dunLine)
        {
            List.Add(dunLine);
        }
    }

    /// <summary>
    /// Stores two X/Y pairs, a width and a color, saved as given without any checks.
    /// </summary>
    public class ImageLine
    {
        [XmlElement(ElementName = "Color")]
        public ImageColor color;

        [XmlElement(ElementName = "Width")]
        public int width;

        [XmlElement(ElementName = "PositionX1")]
        public int positionX1;

        [XmlElement(ElementName = "PositionY1")]
        public int positionY1;

        [XmlElement(ElementName = "PositionX2")]
        public int positionX2;

        [XmlElement(ElementName = "PositionY2")]
        public int positionY2;
    }

    //The class that storesthe Image color (the alpha, red, green and blue channels)
    public class ImageColor
    {
        /// <summary>
        /// Each channel is a separate int element, and no range is enforced here, so whatever reads
        /// these values decides what out-of-range numbers do.
        /// </summary>
        [XmlElement(ElementName = "Alpha")]
        public int alpha;
        [XmlElement(ElementName = "Red")]
        public int red;
        [XmlElement(ElementName = "Green")]
        public int green;
        [XmlElement(ElementName = "Blue")]
        public int blue;
    }

    //This class defines a collection (a group) of ImageRectangles
    public class ImageRectangles : CollectionBase
    {
        /// <summary>
        /// Follows the DuneSynos pattern: the typed Add and the indexer let XmlSerializer fill and
        /// read the Rectangle items.
        /// </summary>
        public virtual void Add(ImageRectangle dunLine)
        {
            List.Add(dunLine);
        }

        public virtual ImageRectangle this[int Index]
        {
            get { return ((ImageRectangle)List[Index]); }
        }

        //Creates an empty collection
        public ImageRectangles() { }

        //Creates the collection with a single ImageRectangle
        public ImageRectangles(ImageRectangle dunLine)
        {
            List.Add(dunLine);
        }
    }

    public class ImageRectangle
    {
        [XmlElement(ElementName = "Color")]
        public ImageColor color;

        [XmlElement(ElementName = "PositionX")]
        public int positionX;

        [XmlElement(ElementName = "PositionY")]
        public int positionY;

        [XmlElement(ElementName = "PositionWidth")]
        public int positionWidth;

        [XmlElement(ElementName = "PositionHeight")]
        public int positionHeight;
    }

    //This class defines a collection (a group) of FreeText
    public class FreeTexts : CollectionBase
    {
        /// <summary>
        /// Follows the same pattern for the FreeText items written as FreeText elements.
        /// </summary>
        public virtual void Add(FreeText dunLine)
        {
            List.Add(dunLine);
        }

        public virtual FreeText this[int Index]
        {
            get { return ((FreeText)List[Index]); }
        }

        //Creates an empty collection
        public FreeTexts() { }

        //Creates the collection with a single FreeText
        public FreeTexts(FreeText dunLine)
        {
            List.Add(dunLine);
        }
    }

    //Here we define all the variables that a free text has
    public class FreeText
    {
        /// <summary>
        /// Unlike SynopsisText, FreeText holds its own Text string; its other members and defaults
        /// mirror SynopsisText.
        /// </summary>
        [XmlAttribute(AttributeName = "show")]
        public bool show = true;

        [XmlElement(ElementName = "Text")]
        public string text;

        [XmlElement(ElementName = "ToUpper")]
        public bool toUpper;

        [XmlElement(ElementName = "FontFamily")]
        public string fontFamily;

        [XmlElement(ElementName = "FontSize")]
        public float fontSize;

        [XmlElement(ElementName = "FontStyle")]
        public string fontStyle = "Regular";

        [XmlElement(ElementName = "FontColor")]
        public ImageColor fontColor;

        [XmlElement(ElementName = "FontAlignment")]
        public string alignment;

        [XmlElement(ElementName = "PositionX")]
        public int PositionX;

        [XmlElement(ElementName = "PositionY")]
        public int PositionY;

        [XmlElement(ElementName = "PositionWidth")]
        public int PositionWidth;

        [XmlElement(ElementName = "PositionHeight")]
        public int PositionHeigth;
    }

    //Here we define all the variables that a custom image has
    public class CustomImage : SynopsisImage
    {
        /// <summary>
        /// Written after the inherited SynopsisImage elements, since XmlSerializer writes base
        /// class members first.
        /// </summary>
        [XmlElement(ElementName = "ImageFilename")]
        public string imageFilename;

    }
}
