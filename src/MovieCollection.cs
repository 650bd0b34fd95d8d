/*
 * Models a scanned tree of movie folders and their video entries, plus per-movie metadata and
 * search settings, annotated so XmlSerializer can write and read them. The MovieFolder(string)
 * constructor walks a directory recursively. Video files and recognised video subfolders become
 * MovieFile entries; every other subdirectory that is not excluded becomes a child MovieFolder in
 * subFolders. Lookups on MovieFolders and MovieFolder recurse depth-first through subFolders,
 * compare paths case-insensitively and stop at the first hit. MyMPConfig and Search hold search
 * URLs, regular expressions and text encodings, with string properties that map to Encoding
 * objects.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows;
using System.Collections.Specialized;
using Dune_Explorer_2.Properties;

namespace Dune_Explorer_2
{
    /// <summary>
    /// Typed wrapper over CollectionBase, so that the indexer hands back MovieFolder without casts
    /// at the call site. The Find and Update methods recurse through each item's subFolders.
    /// </summary>
    public class MovieFolders : System.Collections.CollectionBase
    {
        public virtual void Add(MovieFolder mviFld) {List.Add(mviFld);}
        public virtual MovieFolder this[int Index] {get {return ((MovieFolder)List[Index]);}}
        
        
        public MovieFolders() {}
        public MovieFolders(MovieFolder mviFld) {List.Add(mviFld);}
        
        /// <summary>
        /// Depth-first search that returns the iconFilename of the first folder whose path matches,
        /// or null if none matches. A matching folder breaks out at once, even if its icon is
        /// empty. An empty result from a subtree counts as not found, so the loop goes on to later
        /// siblings.
        /// </summary>
        public string FindIconFilename(string strPath)
        {
            string strIcon = null;
            foreach(MovieFolder mFolder in this.List)
            {
                if(mFolder.path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
                {
                    strIcon = mFolder.iconFilename;
                    break;
                }
                else
                {
                    if(mFolder.subFolders != null)
                    {
                        strIcon = mFolder.subFolders.FindIconFilename(strPath);
                    }
                }
                
                if(!String.IsNullOrEmpty(strIcon))
                    break;
            }
            
            return strIcon;
        }
        
        /// <summary>
        /// Same walk as FindIconFilename, but it returns backgroundFilename. An empty value found
        /// deep in the tree lets the search carry on past it.
        /// </summary>
        public string FindBackgroundFilename(string strPath)
        {
            string strBackground = null;
            foreach(MovieFolder mFolder in this.List)
            {
                if(mFolder.path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
                {
                    strBackground = mFolder.backgroundFilename;
                    break;
                }
                else
                {
                    if(mFolder.subFolders != null)
                    {
                        strBackground = mFolder.subFolders.FindBackgroundFilename(strPath);
                    }
                }
                
                if(!String.IsNullOrEmpty(strBackground))
                    break;
            }
            
            return strBackground;
        }
        
        /// <summary>
        /// Sets the icon and background on the first folder with a matching path, then reports
        /// true. Null or empty names leave the existing value in place, so passing only an icon
        /// keeps the current background. The method returns true on a path match even if neither
        /// value changed.
        /// </summary>
        public bool UpdateMovieFolder(string strPath, string strIconName, string strBackgroundName)
        {
            bool updated=false;
            
            for(int i=0;this != null && i < Count;i++)
            {
                // The null check on path is there because path may be unset on a deserialized
                // node, and Equals would otherwise throw.
                if(this[i].path != null && this[i].path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
                {
                    if(!string.IsNullOrEmpty(strIconName))
                    	this[i].iconFilename = strIconName;
                    if(!string.IsNullOrEmpty(strBackgroundName))
                    	this[i].backgroundFilename = strBackgroundName;
                    updated=true;
                    break;
                }
                else
                {
                    if(this[i].subFolders != null)
                    {
                        updated = this[i].subFolders.UpdateMovieFolder(strPath, strIconName, strBackgroundName);
                    }                    
                }
                
                if(updated)
                    break;
            }
            
            return updated;
        }
    }
    
    /// <summary>
    /// One node of the scanned tree. Path is stored as an XML attribute. Because of XmlElement,
    /// movies and subFolders are written as repeated Movie and SubFolder elements, with no wrapper
    /// element.
    /// </summary>
    public class MovieFolder
    {
        [XmlAttribute(AttributeName="Path")]
        public string               path;
        
        [XmlElement(ElementName = "IconFilename")]
        public string               iconFilename;    
        [XmlElement(ElementName = "BackgroundFilename")]
        public string               backgroundFilename;      
        [XmlElement(ElementName = "Movie")]
        public MovieFiles           movies;
        [XmlElement(ElementName = "SubFolder")]
        public MovieFolders         subFolders;        
        
        /// <summary>
        /// Parameterless constructor used by XmlSerializer. subFolders stays null, which every
        /// recursive lookup treats as having no children.
        /// </summary>
        public MovieFolder() 
        {
            path = "";
            iconFilename = "";
            backgroundFilename = "";
            movies = new MovieFiles();
            subFolders = null;
        }
        
        /// <summary>
        /// Scans strPath right away, and recurses into subdirectories through this same
        /// constructor. iconFilename and backgroundFilename stay null unless the folder settings
        /// file is present.
        /// </summary>
        public MovieFolder(string strPath)
        {
            path = strPath;
            movies = new MovieFiles();
                        
            DirectoryInfo di = new DirectoryInfo(strPath);
            // When the folder holds the settings file named in
            // Settings.Default.DuneFolderFilename, its icon and background paths seed this node.
            if(File.Exists(Path.Combine(strPath, Settings.Default.DuneFolderFilename)))
            {
                DuneFolder dfolder = new DuneFolder(Path.Combine(strPath, Settings.Default.DuneFolderFilename)); 
                this.iconFilename = dfolder.icon_path;
                this.backgroundFilename = dfolder.background_path;
            }
            
            foreach (System.IO.FileInfo fi in di.GetFiles())
            {
                // Checks both the last three and the last four characters of the name,
                // lower-cased, against the configured extensions. For example, "film.mkv" tests
                // "mkv" and ".mkv", so a list written either with or without dots can match.
                if((fi.Name.Length >= 3 && Properties.Settings.Default.VideoFileExtensions.Contains(fi.Name.Substring(fi.Name.Length-3).ToLower())) || 
               	  (fi.Name.Length >= 4 && Properties.Settings.Default.VideoFileExtensions.Contains(fi.Name.Substring(fi.Name.Length-4).ToLower())))
              	{
       	        	MovieFile mfile = new MovieFile(fi.FullName, VideoType.File);
               		movies.Add(mfile);
              	}
            }
            
            foreach (System.IO.DirectoryInfo subDir in di.GetDirectories())
            {
                // A subdirectory whose upper-cased name is listed in VideoFolders counts as a
                // single movie entry, and it is not scanned further.
                if(Properties.Settings.Default.VideoFolders.Contains(subDir.Name.ToUpper()))
                {
                    MovieFile mfile = new MovieFile(subDir.FullName, VideoType.Folder);
                    movies.Add(mfile);
                }
                else if(!Properties.Settings.Default.ScanExcludeFolders.Contains(subDir.Name.ToUpper()))
                {
                    // The recursive call scans the whole subtree before it is added. subFolders is
                    // only created when a first child exists, so leaf folders keep it null.
                    MovieFolder mfolder = new MovieFolder(subDir.FullName);
                    if(subFolders == null)
                    {
                        subFolders = new MovieFolders();
                    }
                    subFolders.Add(mfolder);
                }
            }
        }
        
        /// <summary>
        /// Reports only whether the movies collection exists. An empty collection still gives true,
        /// and both constructors create one.
        /// </summary>
        public bool haveMovie()
        {
            bool found = !(movies == null);
            
            return found;
        }
        
        /// <summary>
        /// Assumes movies is non-null. A null value throws here instead of returning false.
        /// </summary>
        public bool multipleMovies()
        {
            return (movies.Count>1);
        }

        /// <summary>
        /// Returns the movie count of the folder whose path matches strPath, searching this node
        /// first and then the children. The child loop stops at the first count above zero. A
        /// matching folder with no movies cannot be told apart from no match, so the search keeps
        /// going into later siblings and may end at 0.
        /// </summary>
        public int MovieCount(string strPath)
        {
            int nMovie = 0;
            if(this.path != null && this.path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
            {
                if(movies==null)
                {
                    return 0;
                }
                else
                {
                    return movies.Count;
                }                
            }
            else
            {
                if(subFolders!=null)
                {
                    foreach(MovieFolder mFolder in subFolders)
                    {
                        nMovie = mFolder.MovieCount(strPath);
                        if(nMovie > 0)
                            break;
                    }
                }
            }
            
            return nMovie;
        }
        
        /// <summary>
        /// Returns the first node in this subtree, itself included, whose path matches strPath
        /// case-insensitively, or null. Unlike MovieCount, it calls Equals on path without a null
        /// check, so path must be set.
        /// </summary>
        public MovieFolder GetMovieFolder(string strPath)
        {
            MovieFolder mfFound = null;
            
            if(this.path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
            {
                mfFound = this;
            }
            else if(subFolders != null)
            {
                foreach(MovieFolder mFolder in subFolders)
                {
                    mfFound = mFolder.GetMovieFolder(strPath);
                    if(mfFound != null)
                        break;
                }
            }
            
            return mfFound;
        }
        
        /// <summary>
        /// Counts all descendant folders, not including this one. Example: two children, one of
        /// which has three children of its own, gives 2 + (3 + 0) + 0 = 5.
        /// </summary>
        public int CountFolders()
        {
            int nCount = 0;
            
            if(this.subFolders != null)
            {
                nCount = this.subFolders.Count;
                foreach(MovieFolder mFolder in this.subFolders)
                {
                    nCount = nCount + mFolder.CountFolders();
                }
            }
            
            return nCount;
        }
    }

    /// <summary>
    /// Typed CollectionBase wrapper for the movie entries of one folder.
    /// </summary>
    public class MovieFiles : System.Collections.CollectionBase
    {
        public virtual void Add(MovieFile mviFl) {List.Add(mviFl);}
        public virtual MovieFile this[int Index] {get {return ((MovieFile)List[Index]);}}
        
        public MovieFiles() {}
        public MovieFiles(MovieFile mviFld) {List.Add(mviFld);}
    }

    /// <summary>
    /// One movie entry. When built by a scan, only fileName is filled in. The format, size, audio
    /// and subtitle fields are for data set through the full constructor or read from XML.
    /// </summary>
    public class MovieFile
    {
        [XmlElement(ElementName = "FileName")]
        public string               fileName;
        [XmlElement(ElementName = "VideoFormat")]
        public string               videoFormat;
        [XmlElement(ElementName = "VideoSize")]
        public string               videoSize;
        [XmlElement(ElementName = "Audio")]
        public Audios				audioLanguages;
        [XmlElement(ElementName = "Subtitles")]
        public Subtitles			subtitlesLanguage;

        public MovieFile() 
        { 
            fileName = null;
            videoFormat = null;
            videoSize = null;
            audioLanguages = null; 
            subtitlesLanguage = null;
        }
        
        public MovieFile(
                string _fileName,
				string _videoFormat,
				string _videoSize,
                Audios _languages,
                Subtitles _subtitles
            ) 
        { 
            fileName = _fileName;
            videoFormat = _videoFormat;
            videoSize = _videoSize;
            audioLanguages = _languages; 
            subtitlesLanguage = _subtitles;
        }
        
        /// <summary>
        /// Keeps only the last path component. For a file such as "...\A\film.mkv" that is
        /// "film.mkv"; for a folder entry it is the folder's own name. Any value other than
        /// VideoType.File is handled as a folder.
        /// </summary>
        public MovieFile(string moviePath, VideoType vidType)
        {
            if(vidType == VideoType.File)
            {
                FileInfo fi = new FileInfo(moviePath);
                fileName = fi.Name;
            }
            else //folder
            {
            	DirectoryInfo di = new DirectoryInfo(moviePath);
            	fileName = di.Name;
            }
        }
    }
    
    /// <summary>
    /// Typed CollectionBase wrapper for the audio tracks of one movie.
    /// </summary>
    public class Audios : System.Collections.CollectionBase
    {
        public virtual void Add(Audio mviFl) {List.Add(mviFl);}
        public virtual Audio this[int Index] {get {return ((Audio)List[Index]);}}
        
        public Audios() {}
        public Audios(Audio mviFld) {List.Add(mviFld);}
    }
    
    
    public class Audio
    {
        [XmlElement(ElementName = "AudioFormat")]
        public string               audioFormat;
        [XmlElement(ElementName = "Language")]
        public string               language;
        
        public Audio() 
        {            
            language = "";
            audioFormat = "";
        }
        
        public Audio(
                string _audioFormat,
				string _language
            ) 
        {             
            audioFormat = _audioFormat;
            language = _language;
        }        
    }
    
    /// <summary>
    /// Subtitle languages. With XmlElement, each string in the collection is written as its own
    /// Language element.
    /// </summary>
    public class Subtitles
    {
        [XmlElement(ElementName = "Language")]
        public StringCollection      language;

        public Subtitles() 
        { 
            language = new StringCollection();
        }
        
        public Subtitles(
				string _language
            ) 
        { 
            language = new StringCollection();
        	language.Add(_language);
        }
        /// <summary>
        /// Keeps a reference to the caller's collection, so later changes to it show up here.
        /// </summary>
        public Subtitles(StringCollection _language) 
        { 
            this.language = _language;
        }
    }

    /// <summary>
    /// Per-movie descriptive text. The full constructor sets every field except videoInfo, which
    /// keeps its default null.
    /// </summary>
    public class Synopsis
    {
        [XmlElement(ElementName = "Title")]
        public string                title;
        [XmlElement(ElementName = "OriginalTitle")]
        public string                originalTitle;
        [XmlElement(ElementName = "Year")]
        public string                year;
        [XmlElement(ElementName = "Cast")]
        public string                cast;
        [XmlElement(ElementName = "Director")]
        public string                director;
        [XmlElement(ElementName = "Plot")]
        public string                plot;
        [XmlElement(ElementName = "Genres")]
        public string                genres;
        [XmlElement(ElementName = "Duration")]
        public int                   duration;
        [XmlElement(ElementName = "Specs")]
        public string                specs;
        [XmlElement(ElementName = "Custom")]
        public string                custom;
        [XmlElement(ElementName = "VideoInfo")]
        public MovieFile             videoInfo;
        
        public Synopsis() 
        { 
            title = "";
            originalTitle = "";            
            year = "";
            cast = "";
            director = "";
            plot = "";
            genres = "";
            duration = 0;
            specs = "";
            custom = "";
            videoInfo=null;
        }
        
        public Synopsis(
            string _title,
            string _originalTitle,
            string _year,            
            string _cast,
            string _director,
            string _plot,
            string _genres,
            int _duration
            ) 
        { 
            title = _title;
            originalTitle = _originalTitle;            
            year = _year;
            cast = _cast;
            director = _director;
            plot = _plot;
            genres = _genres;
            duration = _duration;
            specs = "";
            custom = "";            
        }
    }
    
	/// <summary>
	/// Search configuration. The public fields and the string encoding properties are its
	/// serialized form, and the Encoding objects are rebuilt from those strings.
	/// </summary>
	[Serializable]
	public class MyMPConfig
	{   
		public string Name;
        public string HomePage;
        public string Language;
        public bool SupportsCastAndDirector;
        public bool SupportsCover;
        public bool SupportsPlot;
        public bool SupportsRating;
        public bool SupportsBackground;
        /// <summary>
        /// String form of the title encoding. The getter gives "Default" when the encoding equals
        /// Encoding.Default, and otherwise the BodyName. The setter is case-insensitive and knows
        /// only "utf-8"; any other text falls back to Encoding.Default.
        /// </summary>
        public string TitleEncoding
        {
        	get
			{
				if(o_TitleEncoding.Equals(Encoding.Default))
                {
                    return "Default";
                }
				return o_TitleEncoding.BodyName;
			}

			set { 
					switch(value.ToLower())
					{
						case "utf-8": 
						    o_TitleEncoding = Encoding.UTF8;
							break;
						default:
							o_TitleEncoding = Encoding.Default;
							break;
					}
					
				} 
		}
		private Encoding o_TitleEncoding = Encoding.Default;		
		/// <summary>
		/// Read-only Encoding object behind TitleEncoding, set only through that property's setter.
		/// </summary>
		public Encoding Title_Encoding
		{
			get { return  o_TitleEncoding; } 
		}
		
        /// <summary>
        /// String form of the content encoding, using WebName in the getter. Unlike TitleEncoding,
        /// the setter compares case-sensitively, so "UTF-8" or "Windows-1251" fall back to
        /// Encoding.Default. Only "utf-8" and "windows-1251" select a specific encoding.
        /// </summary>
        public string ContentEncoding
        {
        	get
			{
        		if(o_ContentEncoding.Equals(Encoding.Default))
                {
        			return "Default";
                }
        		return o_ContentEncoding.WebName;
			}
			
			set { 
					switch(value)
					{
						case "utf-8": 
						    o_ContentEncoding = Encoding.UTF8;
				        	break;
						case "windows-1251":
							o_ContentEncoding = Encoding.GetEncoding("windows-1251");
							break;
						default:
							o_ContentEncoding = Encoding.Default;
							break;
					}
					
				} 
		}
		private Encoding o_ContentEncoding = Encoding.Default;		
		/// <summary>
		/// Read-only Encoding object behind ContentEncoding, set only through that property's
		/// setter.
		/// </summary>
		public Encoding Content_Encoding
		{
			get { return  o_ContentEncoding; } 
		}
		
		public List<Search> SearchUrls;

        public string RegExp_Title;
        public string RegExp_OriginalTitle;
        public string RegExp_Year;
        public string RegExp_Runtime;
        public bool ReplaceLFbySpaceBeforeRegExpPlot;
        public bool ReplaceCRbySpaceBeforeRegExpPlot;
        public bool ReplaceTBbySpaceBeforeRegExpPlot;
        public string RegExp_Plot;

        public bool Genres_MultipleMatches;
        public string Genres_Separator = "";
        public string RegExp_Genres;

        public bool Directors_MultipleMatches;
        public string Directors_Separator = "";
        public string RegExp_Directors;

        public bool Actors_MultipleMatches;
        public string Actors_Separator = "";
        public string RegExp_Actors;

        /// <summary>
        /// Defaults to 15 when a serialized config does not supply a value.
        /// </summary>
        public int MaxResult = 15;
        
        public bool Cover_MultipleMatches;
        public string RegExp_CoverLinkFront;
        public string RegExp_CoverUrl;
        public string RegExp_HowGotoCoverUrl;
        public string RegExp_CoverLinkFront2;

        public bool Background_MultipleMatches;
        public string RegExp_BackgroundLink;

        /// <summary>
        /// Defaults to 2 when a serialized config does not supply a value.
        /// </summary>
        public float RatingRate = 2;
        public List<string> RegExp_Rating;
        
        public bool Debug;

        /// <summary>
        /// Creates both lists, so code reading a new or partly filled config gets empty lists
        /// instead of null.
        /// </summary>
        public MyMPConfig()
        {
        	SearchUrls = new List<Search>();
            RegExp_Rating = new List<string>();
        }
    }
    
    /// <summary>
    /// One search entry within MyMPConfig.SearchUrls. MaxResult defaults to 15 and NextPage to
    /// empty.
    /// </summary>
    [Serializable]
    public class Search
    {
        public bool Enabled;
        public string Url;
        public string RegExp;
        public List<string> MoviePlotLink;
        public int MaxResult = 15;
        public string NextPage = "";
        
        /// <summary>
        /// Creates MoviePlotLink up front so that a new entry starts with an empty list rather than
        /// null.
        /// </summary>
        public Search()
        {
        	MoviePlotLink = new List<string>();
        }
    }
}
