/*
 * Scrapes movie details from web sites described by an XML provider file. The constructor
 * deserializes that file into a MyMPConfig and copies its regular expressions and capability flags
 * into fields. Search formats the configured search URLs with a title, pages through the results
 * and returns candidates whose Link holds one or more newline-terminated detail-page URLs. Get
 * takes such a Link, fetches each URL in turn and fills a MovieInfo from regex matches until a
 * plot is found. Every request uses the shared proxy and the configured content encoding, and Dbg
 * appends progress lines to a log file when the configuration turns debugging on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Web;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using Microsoft.VisualBasic.FileIO;

namespace Dune_Explorer_2
{
    public class MyMP
    {
        /// <summary>
        /// Substituted for every %TMDB_API_KEY% token in search URLs, plot-link templates and cover
        /// patterns. Debug lines print "***" in its place.
        /// </summary>
        private const string cs_TMDB_API_KEY = "YOUR_TMDB_API_KEY";

        /// <summary>
        /// These four values stay empty strings when the constructor gets an empty provider path,
        /// because InitializeConfiguration only fills them for a non-empty path.
        /// </summary>
        private string s_Name = "";
        private string s_Path = "";
        private string s_HomePage = "";
        private string s_Language = "";

        /// <summary>
        /// Passed to every URLGet call in Get and Search. Replacing it through Proxy affects only
        /// requests made after the change.
        /// </summary>
        private WebProxy oWebProxy = new WebProxy();

        /// <summary>
        /// Starts as a default MyMPConfig and is replaced by the deserialized file in Load. Get and
        /// Search read some settings directly from it, while the patterns and capability flags are
        /// copied out once at construction.
        /// </summary>
        private MyMPConfig oConfig;

        /// <summary>
        /// When one of these flags is false, Get clears the matching MovieInfo fields (to "" or
        /// null) on every page instead of scraping them.
        /// </summary>
        private bool b_SupportsCastAndDirector;
        private bool b_SupportsCover;
        private bool b_SupportsPlot;
        private bool b_SupportsRating;
        private bool b_SupportsBackground;

        /// <summary>
        /// Regular expressions applied through mUtils.GetRegexResult in Get. CoverUrl and
        /// HowGotoCoverUrl also get the API key substituted, and HowGotoCoverUrl is used as a
        /// format string whose {0} receives the CoverUrl match.
        /// </summary>
        private string s_Pattern_Title;
        private string s_Pattern_OriginalTitle;
        private string s_Pattern_Year;
        private string s_Pattern_Runtime;
        private string s_Pattern_Plot;
        private string s_Pattern_Genre;
        private string s_Pattern_Directors;
        private string s_Pattern_Actors;
        private string s_Pattern_CoverLinkFront;
        private string s_Pattern_CoverUrl;
        private string s_Pattern_HowGotoCoverUrl;
        private string s_Pattern_CoverLinkFront2;
        private string s_Pattern_BackgroundLink;

        /// <summary>
        /// Full path of the module file with ".log" appended, so the log sits next to the assembly
        /// file. Dbg appends to it.
        /// </summary>
        private string s_DebugFile;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sMovieProvider">The movieprovider scraper file</param>
        public MyMP(string sMovieProvider)
        {
            // Computed before the configuration is loaded so the path is set whenever Dbg runs.
            s_DebugFile = this.GetType().Module.FullyQualifiedName + ".log";
            InitializeConfiguration(sMovieProvider);
        }

        /// <summary>
        ///    XML Movie Provider plugin Homepage
        /// </summary>
        /// <param name="none"></param>
        /// <returns>Homepage URL</returns>
        public string Homepage
        {
            // The provider file's HomePage with surrounding tabs, spaces, CR and LF trimmed.
            get { return s_HomePage; }
        }

        /// <summary>
        ///    XML Movie Provider plugin Language
        /// </summary>
        /// <param name="none"></param>
        /// <returns>Language code (ex: fr, en, ...)</returns>
        public string Language
        {
            // The provider file's Language, trimmed the same way. Search results copy the
            // untrimmed oConfig.Language instead.
            get { return s_Language; }
        }

        /// <summary>
        ///       MovieProvider_XML plugin Name
        /// </summary>
        /// <param name="none"></param>
        /// <returns>*.ini Name value content</returns>
        public string Name
        {
            // Trimmed copy of oConfig.Name. Search results copy the untrimmed oConfig.Name as
            // their Provider.
            get { return s_Name; }
        }


        /// <summary>
        ///       Status of supporting cast and director
        /// </summary>
        /// <param name="none"></param>
        /// <returns>True if the plugin support Cast and Director</returns>
        public bool SupportsCastAndDirector
        {
            // Copied from the configuration once at construction. Later changes to oConfig do not
            // reach it.
            get { return b_SupportsCastAndDirector; }
        }


        /// <summary>
        ///       Status of supporting cover
        /// </summary>
        /// <param name="none"></param>
        /// <returns>True if the plugin support cover</returns>
        public bool SupportsCover
        {
            get { return b_SupportsCover; }
        }


        /// <summary>
        ///       Status of supporting plot
        /// </summary>
        /// <param name="none"></param>
        /// <returns>True if the plugin support plot</returns>
        public bool SupportsPlot
        {
            get { return b_SupportsPlot; }
        }


        /// <summary>
        ///       Status of supporting rating
        /// </summary>
        /// <param name="none"></param>
        /// <returns>True if the plugin support rating</returns>
        public bool SupportsRating
        {
            get { return b_SupportsRating; }
        }

        /// <summary>
        /// Status of supporting background
        /// </summary>
        /// <param name="none"></param>
        /// <returns>True if the plugin support background</returns>
        public bool SupportsBackground
        {
            get { return b_SupportsBackground; }
        }

        /// <summary>
        /// The plugin path (PluginName.ini)
        /// </summary>
        public string ProviderPath
        {
            // The exact path passed to the constructor. Search stamps it on every result as
            // ProviderPath.
            get { return s_Path; }
        }

        /// <summary>
        ///    Get WebProxy for Web request
        /// </summary>
        /// <param name="none"></param>
        /// <returns>WebProxy Object</returns>
        public WebProxy Proxy
        {
            get { return oWebProxy; }
            set { oWebProxy = value; }
        }

        /// <summary>
        ///     Get movie information from the Url
        /// </summary>
        /// <param name="Url"></param>
        /// <returns>Movie object containing the information</returns>
        public MovieInfo Get(string Url)
        {
            // Get returns this object even when no URL yields data, so callers receive a MovieInfo
            // rather than null.
            MovieInfo oFound = null;

            oFound = new MovieInfo();

            string sSourceCode = "";
            string sValue = "";
            List<string> alGenres = null;
            List<string> alDirectors = null;
            List<string> alActors = null;
            List<string> alBackground = null;

            // Url is the newline-separated list that Search builds, one line per MoviePlotLink
            // template. Pages are tried in order, and most fields are filled only while still
            // empty, so an earlier page's value wins over a later one's.
            foreach (string sUrl in Url.Split("\n".ToCharArray(),StringSplitOptions.RemoveEmptyEntries))
            {
                // A page that comes back null is skipped entirely and the next URL is tried.
                sSourceCode = mUtils.URLGet(sUrl, oWebProxy, oConfig.Content_Encoding);
                if (sSourceCode != null)
                {
                    //Title
                    if (String.IsNullOrEmpty(oFound.Title))
                        oFound.Title = HttpUtility.HtmlDecode(mUtils.GetRegexResult(sSourceCode, s_Pattern_Title));
                    //OriginalTitle
                    if (String.IsNullOrEmpty(oFound.OriginalTitle))
                        oFound.OriginalTitle = HttpUtility.HtmlDecode(mUtils.GetRegexResult(sSourceCode, s_Pattern_OriginalTitle, oFound.Title));
                    //Year
                    if (String.IsNullOrEmpty(oFound.Year))
                        oFound.Year = mUtils.GetRegexResult(sSourceCode, s_Pattern_Year);
                    //Runtime
                    if (String.IsNullOrEmpty(oFound.Runtime))
                        oFound.Runtime = mUtils.TransformRuntime(mUtils.GetRegexResult(sSourceCode, s_Pattern_Runtime));
                    // Works on a copy because only the plot regex sees the flattened text. Genres,
                    // cast and the other fields are still matched against the raw source. In .NET
                    // a "." does not match "\n" by default, so flattening lets a plain plot
                    // pattern span lines.
                    sValue = sSourceCode;
                    if (oConfig.ReplaceLFbySpaceBeforeRegExpPlot) sValue = sValue.Replace("\n", " ");
                    if (oConfig.ReplaceCRbySpaceBeforeRegExpPlot) sValue = sValue.Replace("\r", " ");
                    if (oConfig.ReplaceTBbySpaceBeforeRegExpPlot) sValue = sValue.Replace("\t", " ");
                    //Plot and Description
                    if (b_SupportsPlot)
                    {
                        // With a plot from an earlier page, the new candidate replaces it only if
                        // it is strictly longer. For example, an 80-character plot is kept against
                        // a 60-character one, and a 200-character one replaces it.
                        if (String.IsNullOrEmpty(oFound.Plot))
                        {
                            oFound.Plot = mUtils.TrimPlot(mUtils.StripHTML(HttpUtility.HtmlDecode(mUtils.GetRegexResult(sValue, s_Pattern_Plot))));
                        }
                        else
                        {
                            string s_temp = mUtils.TrimPlot(mUtils.StripHTML(HttpUtility.HtmlDecode(mUtils.GetRegexResult(sValue, s_Pattern_Plot))));
                            if (s_temp.Length > oFound.Plot.Length)
                            {
                                oFound.Plot = s_temp;
                            }
                        }
                        // Recomputed after each page so the description always derives from
                        // whichever plot was kept.
                        oFound.Description = mUtils.TrimPlot(oFound.Plot, 128);
                    }
                    else
                    {
                        // With plot support off, the plot stays "", so the break at the end of the
                        // loop never fires and every URL in the list is fetched.
                        oFound.Plot = "";
                        oFound.Description = "";
                    }
                    //Genres
                    if (oFound.Genres == null || string.Concat(oFound.Genres) == "")
                    {
                        alGenres = new List<string>();
                        sValue = mUtils.GetRegexResult(sSourceCode, s_Pattern_Genre, oConfig.Genres_MultipleMatches);
                        // The custom separator is turned into a comma before splitting, so commas
                        // always split as well. Example: with separator " / ", "Drama / Comedy"
                        // becomes "Drama,Comedy" and yields ["Drama", "Comedy"].
                        if (!string.IsNullOrEmpty(oConfig.Genres_Separator)) sValue = sValue.Replace(oConfig.Genres_Separator, ",");
                        // Splitting an empty result gives a list holding one empty string, not an
                        // empty list; a later page still refills such a list.
                        alGenres.AddRange(mUtils.StripHTML(HttpUtility.HtmlDecode(sValue)).Split(','));
                        // Trims each entry in place. Blank entries are kept, not removed.
                        for (int iLoop = 0; iLoop <= alGenres.Count - 1; iLoop++)
                        {
                            alGenres[iLoop] = alGenres[iLoop].Trim();
                        }
                        oFound.Genres = alGenres;
                    }
                    if (b_SupportsCastAndDirector)
                    {
                        //Directors 
                        if (oFound.Directors == null || string.Concat(oFound.Directors) == "")
                        {
                            alDirectors = new List<string>();
                            sValue = mUtils.GetRegexResult(sSourceCode, s_Pattern_Directors, oConfig.Directors_MultipleMatches);
                            if (!string.IsNullOrEmpty(oConfig.Directors_Separator)) sValue = sValue.Replace(oConfig.Directors_Separator, ",");
                            // Same separator handling as genres. A name that itself contains a
                            // comma is split into two entries.
                            alDirectors.AddRange(mUtils.StripHTML(HttpUtility.HtmlDecode(sValue)).Split(','));
                            for (int iLoop = 0; iLoop <= alDirectors.Count - 1; iLoop++)
                            {
                                alDirectors[iLoop] = alDirectors[iLoop].Trim();
                            }
                            oFound.Directors = alDirectors;
                        }
                        //Actors
                        if (oFound.Actors == null || string.Concat(oFound.Actors) == "")
                        {
                            alActors = new List<string>();
                            sValue = mUtils.GetRegexResult(sSourceCode, s_Pattern_Actors, oConfig.Actors_MultipleMatches);
                            if (!string.IsNullOrEmpty(oConfig.Actors_Separator)) sValue = sValue.Replace(oConfig.Actors_Separator, ",");
                            alActors.AddRange(mUtils.StripHTML(HttpUtility.HtmlDecode(sValue)).Split(','));
                            for (int iLoop = 0; iLoop <= alActors.Count - 1; iLoop++)
                            {
                                alActors[iLoop] = alActors[iLoop].Trim();
                            }
                            oFound.Actors = alActors;
                        }
                    }
                    else
                    {
                        // Without cast support, both lists are set to null rather than emptied.
                        oFound.Directors = null;
                        oFound.Actors = null;
                    }
                    //Rating
                    if (oFound.Rating == null) oFound.Rating = "";
                    if (b_SupportsRating && String.IsNullOrEmpty(oFound.Rating))
                    {
                        // Rating patterns are tried in configuration order. The first one whose
                        // transformed result is numeric wins, and the rest are skipped.
                        foreach (string sRegExp_Rating in oConfig.RegExp_Rating)
                        {
                            sValue = mUtils.TransformRating(mUtils.GetRegexResult(sSourceCode, sRegExp_Rating),oConfig.RatingRate);
                            if (Microsoft.VisualBasic.Information.IsNumeric(sValue))
                            {
                                // Commas become dots, so "7,5" is stored as "7.5".
                                oFound.Rating = sValue.Replace(",", ".");
                                break;
                            }
                        }
                    }
                    // Unlike most fields, backgrounds are rescraped on each page, so a later page
                    // replaces an earlier page's list.
                    if (b_SupportsBackground)
                    {
                        alBackground = new List<string>();
                        sValue = mUtils.GetRegexResult(sSourceCode, s_Pattern_BackgroundLink, oConfig.Background_MultipleMatches);
                        alBackground.AddRange(mUtils.StripHTML(HttpUtility.HtmlDecode(sValue)).Split(','));
                        for (int iLoop = 0; iLoop <= alBackground.Count - 1; iLoop++)
                        {
                            alBackground[iLoop] = alBackground[iLoop].Trim();
                            // An unreachable link is blanked to "" rather than removed, so the
                            // list keeps one slot per match.
                            if (!(mUtils.URLFileExists(alBackground[iLoop]))) alBackground[iLoop] = "";
                        }
                        oFound.BackgroundLinkFront = alBackground;
                    }
                    else
                    {
                        oFound.BackgroundLinkFront = null;
                    }
                    // The cover is also recomputed on each page. A page with no valid direct link
                    // sets CoverLinkFront to null before the second lookup runs.
                    if (b_SupportsCover)
                    {
                        sValue = mUtils.GetRegexResult(sSourceCode, s_Pattern_CoverLinkFront);
                        // On failure sValue is reset to "", which is what the fallback branches
                        // below test and store.
                        if (!(mUtils.URLFileExists(sValue)))
                        {
                            sValue = "";
                            oFound.CoverLinkFront = null;
                        }
                        // A non-empty match here triggers a second request. The match is inserted
                        // as {0} into the HowGotoCoverUrl template, and that page is scanned for a
                        // comma-separated list of pictures.
                        string sURL = mUtils.GetRegexResult(sSourceCode, s_Pattern_CoverUrl.Replace("%TMDB_API_KEY%", cs_TMDB_API_KEY));
                        if (!String.IsNullOrEmpty(sURL))
                        {
                            bool b_BestFound = false;
                            // Overwrites sSourceCode with the cover page. Only the plot check
                            // below runs after this, and it does not read the source.
                            sSourceCode = mUtils.URLGet(string.Format(s_Pattern_HowGotoCoverUrl.Replace("%TMDB_API_KEY%", cs_TMDB_API_KEY), sURL), oWebProxy, oConfig.Content_Encoding);
                            string sPics = mUtils.GetRegexResult(sSourceCode, s_Pattern_CoverLinkFront2, oConfig.Cover_MultipleMatches);
                            List<string> alPics = new List<string>();
                            alPics.AddRange(mUtils.StripHTML(HttpUtility.HtmlDecode(sPics)).Split(','));
                            for (int iLoop = 0; iLoop <= alPics.Count - 1; iLoop++)
                            {
                                alPics[iLoop] = alPics[iLoop].Trim();
                                // b_BestFound becomes true if at least one picture URL answers.
                                // The whole list, including dead entries, is then stored.
                                if ((mUtils.URLFileExists(alPics[iLoop]))) b_BestFound = true;
                                // Use the 760 pixel wide picture when it exists
                                if ((oConfig.Name.Contains("Allocine.fr")))
                                {
                                    // For the provider named "Allocine.fr", each thumbnail path is
                                    // swapped for the larger variant when that URL exists.
                                    // Otherwise the original entry is kept.
                                    if ((mUtils.URLFileExists(alPics[iLoop].Replace("c_80_80/b_1_x", "r_760_x"))))
                                        alPics[iLoop] = alPics[iLoop].Replace("c_80_80/b_1_x", "r_760_x");
                                }
                            }
                            if (b_BestFound)
                            {
                                oFound.CoverLinkFront = alPics;
                            }
                            else
                            {
                                // No picture from the second page answered, so the list falls back
                                // to the direct link, which may be "" if that link was invalid
                                // too.
                                oFound.CoverLinkFront = new List<string>();
                                oFound.CoverLinkFront.Add(sValue);
                            }
                        }
                        else
                        {
                            // Without a second lookup, a cover is stored only for a valid direct
                            // link. Otherwise CoverLinkFront keeps the value already set.
                            if (!String.IsNullOrEmpty(sValue))
                            {
                                oFound.CoverLinkFront = new List<string>();
                                oFound.CoverLinkFront.Add(sValue);
                            }
                        }
                    }
                    else
                    {
                        oFound.CoverLinkFront = null;
                    }
                    // A non-empty plot ends the page loop and records the page that produced it as
                    // Link. If no page yields a plot, Link is never set here.
                    if (oFound.Plot != "")
                    {
                        oFound.Link = sUrl;
                        break;
                    }
                }
            }

            return oFound;
        }

        /// <summary>
        /// Get all movies information in the search page
        /// </summary>
        /// <param name="Title"></param>
        /// <returns>MovieInfo object collection containt information</returns>
        public List<MovieInfoSearchResult> Search(string Title)
        {
            // Results from all enabled search URLs accumulate in this one list, capped globally by
            // oConfig.MaxResult.
            List<MovieInfoSearchResult> objFindMovies = null;
            objFindMovies = new List<MovieInfoSearchResult>();

            int iPageNumber = 0;
            string sTitleEncoded = null;
            string sURLSearch = null;
            string sTitle = null;
            string sTitleOriginal = null;
            string sSourceCode = null;

            System.Text.RegularExpressions.Regex myRegex = new System.Text.RegularExpressions.Regex("");
            int iCountFilm = 0;
            // ilocal counts results added from the current search URL across all its pages,
            // checked against that URL's own MaxResult.
            int ilocal = 0;
            bool b_AlreadyInProviders = false;

            MovieInfoSearchResult objRechercheFilm = null;

            foreach (Search objSearch in oConfig.SearchUrls)
            {
                // Writes the key-substituted URL back into the configuration object, so later
                // calls see it already substituted.
                objSearch.Url = objSearch.Url.Replace("%TMDB_API_KEY%", cs_TMDB_API_KEY);
                if (objSearch.Enabled == true)
                {
                    Dbg("Using '" + objSearch.Url.Replace(cs_TMDB_API_KEY, "***") + "'");
                    iPageNumber = 1;
                    ilocal = 0;
                    // Loops over result pages. The page number starts at 1 and fills {1} in the
                    // URL, while {0} receives the encoded title.
                    do
                    {
                        // The query is URL-encoded with the configured title encoding, so
                        // multi-byte titles are encoded as the site expects.
                        sTitleEncoded = HttpUtility.UrlEncode(Title, oConfig.Title_Encoding);
                        sURLSearch = string.Format(objSearch.Url, sTitleEncoded, iPageNumber);
                        sSourceCode = mUtils.URLGet(sURLSearch, oWebProxy, oConfig.Content_Encoding);
                        // The search pattern is expected to provide named groups "Link", "Title"
                        // and optionally "Original". A missing group yields an empty value, not an
                        // error.
                        myRegex = new System.Text.RegularExpressions.Regex(objSearch.RegExp);                     
                        if (myRegex.IsMatch(sSourceCode))
                        {
                            iCountFilm = myRegex.Matches(sSourceCode).Count;
                            Dbg(iCountFilm.ToString() + " matches found");

                            foreach (System.Text.RegularExpressions.Match catchedMatch in myRegex.Matches(sSourceCode))
                            {
                                sURLSearch = catchedMatch.Groups["Link"].Value;
                                // Matches whose Link group is empty are ignored without logging.
                                if (sURLSearch != "")
                                {
                                    //Bypass doublon with differents URL
                                    b_AlreadyInProviders = false;
                                    // A candidate counts as a duplicate when an existing result's
                                    // Link contains any of this search's plot-link templates
                                    // formatted with the new link. The same film reached by
                                    // another pattern is then skipped.
                                    foreach (MovieInfoSearchResult found in objFindMovies)
                                    {
                                        foreach (string sURL in objSearch.MoviePlotLink)
                                        {
                                            if (found.Link.Contains(string.Format(sURL.Replace("%TMDB_API_KEY%", cs_TMDB_API_KEY), sURLSearch)))
                                            {
                                                b_AlreadyInProviders = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (!(b_AlreadyInProviders))
                                    {
                                        sTitle = catchedMatch.Groups["Title"].Value;
                                        // Only the bold tags are stripped. Other markup in the
                                        // title group stays.
                                        sTitle = sTitle.Replace("<b>", "");
                                        sTitle = sTitle.Replace("</b>", "");
                                        sTitle = sTitle.Trim();

                                        sTitleOriginal = catchedMatch.Groups["Original"].Value;
                                        sTitleOriginal = sTitleOriginal.Replace("<b>", "");
                                        sTitleOriginal = sTitleOriginal.Replace("</b>", "");
                                        sTitleOriginal = sTitleOriginal.Trim();

                                        // With no original title captured, the plain title stands
                                        // in, so both comparisons below have text to test.
                                        if (string.IsNullOrEmpty(sTitleOriginal)) sTitleOriginal = sTitle;

                                        // A candidate is kept if any test passes. These are: the
                                        // title is at most 15 characters longer than the query;
                                        // the title or original equals the query ignoring case;
                                        // either differs in length by fewer than 4; or the first
                                        // page had fewer than 4 matches. Example: the query
                                        // "Night" (5 characters) rejects "Night Train to the
                                        // Northern Coast" (33) on a page with 4 or more matches.
                                        if (sTitle.Length <= Title.Length + 15 || 
                                            sTitleOriginal.ToLower() == Title.ToLower().Trim() || 
                                            sTitle.ToLower().Trim() == Title.ToLower().Trim() || 
                                            (Math.Abs(sTitleOriginal.ToLower().Length - Title.ToLower().Trim().Length) <4) ||
                                            (Math.Abs(sTitle.ToLower().Trim().Length - Title.ToLower().Trim().Length) < 4) ||
                                            (iCountFilm < 4 && iPageNumber == 1))
                                        {
                                            objRechercheFilm = new MovieInfoSearchResult();
                                            objRechercheFilm.Title = sTitle;
                                            objRechercheFilm.Link = "";
                                            objRechercheFilm.Language = oConfig.Language;
                                            objRechercheFilm.Provider = oConfig.Name;
                                            objRechercheFilm.ProviderPath = s_Path;
                                            foreach (string sURL in objSearch.MoviePlotLink)
                                            {
                                                // Each plot-link template is formatted with the
                                                // captured link and followed by "\n". Get later
                                                // splits this into the URLs it fetches in order.
                                                objRechercheFilm.Link = objRechercheFilm.Link + string.Format(sURL.Replace("%TMDB_API_KEY%", cs_TMDB_API_KEY), sURLSearch) + "\n";
                                            }
                                            Dbg("Add title '" + sTitle + "' to result list");
                                            objFindMovies.Add(objRechercheFilm);
                                            ilocal += 1;
                                            // Continues with the next match only while both the
                                            // global and per-URL caps leave room. Otherwise it
                                            // stops scanning this page.
                                            if ((objFindMovies.Count < oConfig.MaxResult) && (objSearch.MaxResult > ilocal))
                                            {
                                                continue;
                                            }
                                            Dbg("Maximum result reached!");
                                            break;
                                        }
                                        else
                                        {
                                            Dbg("Title '" + sTitle + "' doesn't sound good enough, skipped");
                                        }
                                    }
                                    else
                                    {
                                        Dbg("Url '" + sURLSearch + "' already added, skipped");
                                    }
                                }
                            }
                        }
                        else// if search page redirect directly to film page, not in all sites
                        {
                            // With no list match, the page is treated as a movie page if the title
                            // pattern matches. Its group 1 becomes the result title.
                            myRegex = new System.Text.RegularExpressions.Regex(oConfig.RegExp_Title);
                            if (myRegex.IsMatch(sSourceCode))//We decide that if Title Regexp is ok, we are in the film page
                            {
                                Dbg("Search send us directly to the movie page!");

                                System.Text.RegularExpressions.Match catchedMatch = myRegex.Matches(sSourceCode)[0];
                                objRechercheFilm = new MovieInfoSearchResult();
                                objRechercheFilm.Title = HttpUtility.HtmlDecode(catchedMatch.Groups[1].Value);
                                // Here the search URL itself becomes the Link, as a single line
                                // with no trailing newline.
                                objRechercheFilm.Link = sURLSearch;
                                objRechercheFilm.Language = oConfig.Language;
                                objRechercheFilm.Provider = oConfig.Name;
                                objRechercheFilm.ProviderPath = s_Path;
                                // This log line shows the encoded query rather than the scraped
                                // title.
                                Dbg("Add title '" + sTitleEncoded + "' to result list");
                                objFindMovies.Add(objRechercheFilm);
                                ilocal += 1;
                                if (!((objFindMovies.Count < oConfig.MaxResult) && (objSearch.MaxResult > ilocal))) //Some Search pages have only around 16 results by page, take the provider setting to allow
                                {
                                    Dbg("Maximum result reached!");
                                    break;
                                }
                            }
                            else
                            {
                                Dbg("Regexp did not find any match!");
                            }
                        }
                        iPageNumber += 1;

                        // The same caps are checked after each page so the do-while stops even
                        // when a page added nothing further.
                        if (objFindMovies.Count >= oConfig.MaxResult || objSearch.MaxResult <= ilocal)
                        {
                            Dbg("Maximum result reached!");
                            break;
                        }
                    } while (!(String.IsNullOrEmpty(objSearch.NextPage) || !(objSearch.Url.Contains("{1}") && sSourceCode.ToLower().Contains(objSearch.NextPage))));
                    // The global cap also skips the remaining search URLs. The per-URL cap only
                    // ends the current one.
                    if (objFindMovies.Count >= oConfig.MaxResult)
                    {
                        break;
                    }
                }
                else
                {
                    Dbg("Skip '" + objSearch.Url.Replace(cs_TMDB_API_KEY, "***") + "' (disabled)");
                }
            }

            return objFindMovies;
        }

        private void InitializeConfiguration(string sMovieProvider)
        {
            // A default configuration is created first, so oConfig is set even when the file is
            // missing or fails to deserialize.
            oConfig = new MyMPConfig();
            Load(sMovieProvider);
            // Fields are copied only for a non-empty path. An empty path leaves the flags false
            // and the patterns null.
            if (!string.IsNullOrEmpty(sMovieProvider))
            {
                //General
                s_Name = oConfig.Name.Trim("\t \r\n".ToCharArray());
                s_Path = sMovieProvider;
                s_HomePage = oConfig.HomePage.Trim("\t \r\n".ToCharArray());
                s_Language = oConfig.Language.Trim("\t \r\n".ToCharArray());
                //Support
                b_SupportsCastAndDirector = oConfig.SupportsCastAndDirector;
                b_SupportsCover = oConfig.SupportsCover;
                b_SupportsPlot = oConfig.SupportsPlot;
                b_SupportsRating = oConfig.SupportsRating;
                b_SupportsBackground = oConfig.SupportsBackground;
                //Pattern
                s_Pattern_Title = oConfig.RegExp_Title;
                s_Pattern_OriginalTitle = oConfig.RegExp_OriginalTitle;
                s_Pattern_Year = oConfig.RegExp_Year;
                s_Pattern_Runtime = oConfig.RegExp_Runtime;
                s_Pattern_Plot = oConfig.RegExp_Plot;
                s_Pattern_Genre = oConfig.RegExp_Genres;
                s_Pattern_Directors = oConfig.RegExp_Directors;
                s_Pattern_Actors = oConfig.RegExp_Actors;
                s_Pattern_CoverLinkFront = oConfig.RegExp_CoverLinkFront;
                s_Pattern_CoverUrl = oConfig.RegExp_CoverUrl;
                s_Pattern_HowGotoCoverUrl = oConfig.RegExp_HowGotoCoverUrl;
                s_Pattern_CoverLinkFront2 = oConfig.RegExp_CoverLinkFront2;
                s_Pattern_BackgroundLink = oConfig.RegExp_BackgroundLink;
            }
        }

        /// <summary>
        ///     Get the first provider configuration file found
        /// </summary>
        /// <returns>Path of the provider file</returns>
        private string GetFirstIniFile()
        {
            // Picks provider files in turn across calls. It remembers the last pick in xini.tmp
            // under the startup folder and returns the next qualifying file whose path sorts after
            // it, wrapping back to the first qualifying file.
            string s_GoodLastWriteFile = "";
            string s_GoodLastWriteTimeFile = "";
            string s_LastFind = "";
            string s_Content = null;
            string s_IniFile = "";
            // Without the state file, s_LastFind stays "", so the first qualifying file found is
            // returned.
            if (System.IO.File.Exists(Application.StartupPath + @"\xini.tmp"))
            {
                s_LastFind = Microsoft.VisualBasic.FileIO.FileSystem.ReadAllText(Application.StartupPath + @"\xini.tmp");
                s_GoodLastWriteFile = s_LastFind;
            }
            // Scans only the top level of the folder named by s_IniFile, in the order GetFiles
            // returns the "*.ini" files.
            foreach (string s_IniFiles in Microsoft.VisualBasic.FileIO.FileSystem.GetFiles(s_IniFile, Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*.ini"))
            {
                s_Content = Microsoft.VisualBasic.FileIO.FileSystem.ReadAllText(s_IniFiles);
                //Bypass doc file generated
                if (s_Content.ToLower().Contains(@"</mympconfig>"))
                {
                    // Remembers the first qualifying file as the wrap-around choice.
                    if (string.IsNullOrEmpty(s_GoodLastWriteTimeFile)) s_GoodLastWriteTimeFile = s_IniFiles;
                    // String CompareTo decides "after". The first file sorting after the previous
                    // pick is taken and the scan stops.
                    if (s_IniFiles.CompareTo(s_LastFind)>0)
                    {
                        s_LastFind = s_IniFiles;
                        break;
                    }
                }
            }
            // When nothing sorts after the last pick, the loop leaves s_LastFind unchanged. It
            // then equals the saved value and is replaced by the first qualifying file, so the
            // rotation restarts. With no qualifying file at all, the result is "".
            if (string.IsNullOrEmpty(s_LastFind) || s_LastFind == s_GoodLastWriteFile)
            {
                s_LastFind = s_GoodLastWriteTimeFile;
            }
            // The choice is written back (overwrite, not append) so the next call continues from
            // it.
            Microsoft.VisualBasic.FileIO.FileSystem.WriteAllText(Application.StartupPath + @"\xini.tmp", s_LastFind, false);
            return s_LastFind;
        }

        /// <summary>
        ///    To Load the XML configuration file
        /// </summary>
        /// <param name="sMovieProvider"></param>
        private void Load(string sMovieProvider)
        {
            string sIniFile = sMovieProvider;
            // A missing file is silently ignored, leaving the default configuration from
            // InitializeConfiguration.
            if (System.IO.File.Exists(sIniFile))
            {
                // The serializer is given Search as an extra known type so the configured search
                // entries deserialize.
                System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(typeof(MyMPConfig), new Type[] { typeof(MyMPConfig), typeof(Search) });
                System.IO.StringReader stringReader = new System.IO.StringReader(System.IO.File.ReadAllText(sIniFile));
                try
                {
                    this.oConfig = (MyMPConfig)mySerializer.Deserialize(stringReader);
                }
                catch (Exception)
                {
                    // Any deserialization error shows a message box naming the file, and the
                    // previous configuration object stays in place.
                    System.Windows.Forms.MessageBox.Show("error on loading ini file (" + sIniFile + ")");
                }
                // Reached whether or not deserialization failed, because the exception is caught
                // above.
                stringReader.Close();
                stringReader.Dispose();
            }
        }

        /// <summary>
        /// Debug function 
        /// </summary>
        /// <param name="sText"></param>
        private void Dbg(string sText)
        {
            // Writes nothing unless the loaded configuration enables Debug.
            if (oConfig.Debug)
            {
                // Produces one line: a timestamp in year-month-day hour:minute:second form, " - ",
                // the text, then the platform newline.
                sText = string.Format("{1:yyyy-MM-dd HH:mm:ss} - {0}{2}", sText, DateTime.Now, Environment.NewLine);
                // The final true appends to the log instead of overwriting it.
                FileSystem.WriteAllText(s_DebugFile, sText, true);
            }
        }
    }
}
