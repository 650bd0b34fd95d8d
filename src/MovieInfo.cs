using System.Collections.Generic;

namespace Dune_Explorer_2
{
    /// <summary>
    /// What MyMP.Get reads from a provider's film pages.
    /// </summary>
    public class MovieInfo
    {
        public string Title;
        public string OriginalTitle;
        public string Year;
        public string Runtime;
        public string Plot;
        public string Description;
        public string Rating;
        public string Link;
        public List<string> Genres;
        public List<string> Directors;
        public List<string> Actors;
        public List<string> CoverLinkFront;
        public List<string> BackgroundLinkFront;
    }

    /// <summary>
    /// One film that MyMP.Search found on a provider's search pages.
    /// </summary>
    public class MovieInfoSearchResult
    {
        public string Title;
        public string Link;
        public string Language;
        public string Provider;
        public string ProviderPath;
    }
}
