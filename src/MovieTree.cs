/*
 * Builds and queries a tree of movie folders rooted at one directory, saved and loaded as XML. The
 * path constructor reads the root's icon and background from a settings-named folder file, if
 * present, then wraps each subdirectory that is not in the exclude list as a MovieFolder. Lookups
 * compare paths case-insensitively, check the root first and then pass the path down to
 * MovieFolders and MovieFolder to search deeper levels.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Dune_Explorer_2
{
    [XmlRoot(ElementName = "MovieTree")]
    public class MovieTree
    {
        [XmlElement(ElementName = "RootPath")]
	    public string rootPath;
		[XmlElement(ElementName = "IconFilename")]
	    public string iconFilename;
		[XmlElement(ElementName = "BackgroundFilename")]
	    public string backgroundFilename;
	    [XmlElement(ElementName = "LastUpdate")]
	    public DateTime lastUpdate;
		[XmlElement(ElementName = "RootFolder")]
		public MovieFolders rootFolders;

	    /// <summary>
	    /// XmlSerializer needs this parameterless constructor, and it leaves an empty tree for the
	    /// serializer to fill.
	    /// </summary>
	    public MovieTree()
	    {
		    rootPath = "";
		    lastUpdate = DateTime.Now;
		    rootFolders = new MovieFolders();
	    }

        public MovieTree(string strPath)
        {
            DirectoryInfo subFolders = new DirectoryInfo(strPath);                     
            MovieFolder folder;

			rootFolders = new MovieFolders();

            rootPath = strPath;
            lastUpdate = DateTime.Now;

			// Without this file, iconFilename and backgroundFilename stay null.
			if (File.Exists(Path.Combine(strPath, Properties.Settings.Default.DuneFolderFilename)))
			{
				DuneFolder duneFolder = new DuneFolder(Path.Combine(strPath, Properties.Settings.Default.DuneFolderFilename));

				iconFilename = duneFolder.icon_path;
				backgroundFilename = duneFolder.background_path;
			}            

            // GetDirectories throws if strPath does not exist.
            foreach(DirectoryInfo di in subFolders.GetDirectories())
            {
                // The folder name is upper-cased before the check, so exclude entries only match
                // when written in upper case.
                if (!Properties.Settings.Default.ScanExcludeFolders.Contains(di.Name.ToUpper()))
                {
                    folder = new MovieFolder(di.FullName);
                    rootFolders.Add(folder);
                }
            }
        }

        public string FindIconFilename(string strPath)
        {
            string strIcon = null;

            // The root answers from its own fields, so it gives null when no folder file was
            // found.
            if (rootPath.Equals(strPath, StringComparison.OrdinalIgnoreCase)) return iconFilename;
            if (rootFolders != null) strIcon = rootFolders.FindIconFilename(strPath);

            return strIcon;
        }

		public string FindBackgroundFilename(string strPath)
		{
			string strBkg = null;

			if (rootPath.Equals(strPath, StringComparison.OrdinalIgnoreCase)) return backgroundFilename;
			if (rootFolders != null) strBkg = rootFolders.FindBackgroundFilename(strPath);

			return strBkg;
		}

		public void UpdateMovieFolder(string strPath, string strIconName, string strBackgroundName)
        {
	        int i;

	        // With nothing to set, the walk is skipped.
	        if (string.IsNullOrEmpty(strIconName) && string.IsNullOrEmpty(strBackgroundName)) return;

	        for (i = 0; this != null && i < rootFolders.Count; i++)
	        {
		        // A match sets only the non-empty values and keeps the others. Otherwise the
		        // subtree is asked, and the walk stops once it reports an update.
		        if (rootFolders[i].path != null && rootFolders[i].path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
		        {
			        if (!string.IsNullOrEmpty(strIconName)) rootFolders[i].iconFilename = strIconName;
					if (string.IsNullOrEmpty(strBackgroundName)) break;
					rootFolders[i].backgroundFilename = strBackgroundName;
					
					break;
		        }
				else if(rootFolders[i].subFolders != null)
				{
					if (rootFolders[i].subFolders.UpdateMovieFolder(strPath, strIconName, strBackgroundName)) break;
				}
	        }
        }

        public int MovieCount(string strPath)
        {
            int iMovieCount = 0;

            // The root itself counts as zero movies. Among children, the first positive count
            // wins: counts 0, 3, 5 give 3, and all zero gives 0.
            if (rootPath.Equals(strPath, StringComparison.OrdinalIgnoreCase)) return 0;
	        foreach (MovieFolder mf in rootFolders)
	        {
		        iMovieCount = mf.MovieCount(strPath);
		        if (iMovieCount > 0) break;
	        }
            return iMovieCount;
        }

        public MovieFolder GetMovieFolder(string strPath)
	    {
		    MovieFolder strFolder = null;

		    // The search is depth-first in list order, so the first match found is returned.
		    foreach (MovieFolder mf in rootFolders)
		    {
				if (mf.path.Equals(strPath, StringComparison.OrdinalIgnoreCase))
			    {
				    strFolder = mf;
				    break;
			    }
				else
				{
					strFolder = mf.GetMovieFolder(strPath);
					if (strFolder != null) break;
				}
		    }

		    return strFolder;
	    }

        public int CountFolders()
        {
            int iFolderCount = 0;

            if (rootFolders != null)
            {
                // Top-level folders count here, each child adds its own CountFolders result, and
                // the root is not counted.
                iFolderCount = rootFolders.Count;
                foreach (MovieFolder mf in rootFolders) iFolderCount += mf.CountFolders();
            }

            return iFolderCount;
        }
    }
}
