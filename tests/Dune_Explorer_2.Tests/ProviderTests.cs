/*
 * MovieSiteFixture starts the local movie site once per test class on a free loopback port, and
 * rewrites the shipped provider file's text to point at it. ProviderTests writes that text,
 * optionally edited, to a temporary provider file loaded by MyMP. It checks search paging, result
 * limits, logging and the fields read from film pages, then deletes the file after each test. The
 * last three tests call the mUtils helpers for runtime, rating, HTML stripping, plot trimming and
 * regex results directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Dune_Explorer_2;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    /// <summary>Starts the stand-in movie site on a free loopback port for the provider tests.</summary>
    public class MovieSiteFixture : IDisposable
    {
        /// <summary>
        /// The base address has no trailing slash; tests build links as Site plus a path that
        /// starts with a slash.
        /// </summary>
        public readonly string Site;
        private readonly HttpListener listener;

        public MovieSiteFixture()
        {
            // Port 0 lets the system pick a free port. The number is read and the probe stopped so
            // the site can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The catalogue is read from the test output folder. The listener returned here is
            // closed in Dispose.
            listener = MovieSite.Site.Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.xml"));
            Site = "http://127.0.0.1:" + port;
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>The shipped provider file's text, pointed at this site's port.</summary>
        public string ProviderText()
        {
            // The address written in the shipped file is swapped for this site's. If that address
            // is absent, the text is returned unchanged.
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Providers", "MovieSite.dll.ini")).Replace("http://127.0.0.1:8642", Site);
        }
    }

    public class ProviderTests : IClassFixture<MovieSiteFixture>, IDisposable
    {
        private readonly MovieSiteFixture site;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes and deletes its own
        /// provider file.
        /// </summary>
        private readonly string providerFile = Path.Combine(Path.GetTempPath(), "provider-" + Guid.NewGuid().ToString("N") + ".dll.ini");

        public ProviderTests(MovieSiteFixture fixture)
        {
            site = fixture;
        }

        public void Dispose()
        {
            File.Delete(providerFile);
        }

        /// <summary>A copy of the shipped provider file pointed at the test's port, with optional edits.</summary>
        private MyMP Provider(Func<string, string> edit = null)
        {
            string text = site.ProviderText();
            // Edits run on the text already pointed at the site, so they may match either the
            // site's address or the shipped tags.
            File.WriteAllText(providerFile, edit == null ? text : edit(text));
            return new MyMP(providerFile);
        }

        [Fact]
        public void SearchListsTheMatchingFilmsOfEveryPage()
        {
            MyMP provider = Provider();

            List<MovieInfoSearchResult> found = provider.Search("the");

            // Three films a page; on page 2 the titles over 18 characters fail the likeness rule.
            Assert.Equal(new[] { "The Clockmaker's Daughter", "The Silent Harbour", "The Last Orchard", "The Glass Garden", "Weathered" },
                found.Select(r => WebUtility.HtmlDecode(r.Title)));
            // A link ends with a newline. Get takes one or more links in this form, as the
            // two-page call further down shows.
            Assert.Equal(site.Site + "/film/1.html\n", found[0].Link);
            Assert.All(found, r => Assert.Equal("MovieSite", r.Provider));
            Assert.All(found, r => Assert.Equal(providerFile, r.ProviderPath));
            // A search that matches nothing gives an empty list, not null.
            Assert.Empty(provider.Search("zzyzx unknown"));
            // A provider file naming no encodings searches with the system default.
            Assert.Equal(5, Provider(text => text.Replace("<TitleEncoding>utf-8</TitleEncoding>", "").Replace("<ContentEncoding>utf-8</ContentEncoding>", "")).Search("the").Count);
        }

        [Fact]
        public void SearchStopsAtMaxResultAndSkipsLinksAlreadyFound()
        {
            // The log lies beside the assembly as its full path plus .log. It is deleted first so
            // only this test's lines are read.
            string logFile = typeof(MyMP).Module.FullyQualifiedName + ".log";
            File.Delete(logFile);
            // The first search stops at 4; a second one reaching the same films adds only the one left.
            MyMP provider = Provider(text =>
            {
                // The search block runs from the first indented Search tag up to the closing
                // SearchUrls tag. It is written twice: first capped at 4 results, then with its
                // query parameters swapped so its URL can be told apart in the log. Debug is
                // switched on so the log is written.
                int start = text.IndexOf("    <Search>"), end = text.IndexOf("</SearchUrls>");
                string search = text.Substring(start, end - start);
                return text.Substring(0, start) + search.Replace("<MaxResult>15", "<MaxResult>4")
                    + search.Replace("q={0}&amp;page={1}", "page={1}&amp;q={0}") + text.Substring(end).Replace("<Debug>false", "<Debug>true");
            });

            List<MovieInfoSearchResult> found = provider.Search("the");

            // The id is the last path segment without its extension. Ids 1, 2, 4 and 5 come from
            // the first search stopping at 4, and 9 is the one new film the second search adds.
            Assert.Equal(new[] { "1", "2", "4", "5", "9" }, found.Select(r => r.Link.Split('/').Last().Split('.')[0]));
            string[] log = File.ReadAllLines(logFile);
            File.Delete(logFile);
            // Lines before the first mention of the swapped URL belong to the first search, and
            // the rest to the second.
            int second = Array.FindIndex(log, line => line.Contains("page={1}&q={0}"));
            Assert.Contains(log.Take(second), line => line.EndsWith("Maximum result reached!"));
            Assert.Contains(log.Skip(second), line => line.EndsWith("already added, skipped"));
            Assert.Contains(log.Skip(second), line => line.EndsWith("Add title 'Weathered' to result list"));
            // Every log line must start with a date, a time and a dash.
            Assert.All(log, line => Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d - ", line));
        }

        [Fact]
        public void GetReadsEveryFieldOfTheFilmPage()
        {
            MyMP provider = Provider();

            MovieInfo film = provider.Get(site.Site + "/film/1.html\n");
            // Film 3 has a single poster and no background, unlike film 1.
            MovieInfo single = provider.Get(site.Site + "/film/3.html\n");

            Assert.Equal("The Clockmaker's Daughter", film.Title);
            Assert.Equal("La Fille de l'horloger", film.OriginalTitle);
            Assert.Equal("1998", film.Year);
            Assert.Equal("117", film.Runtime);
            // The plot is cut at 724 characters, back to its last full stop.
            Assert.StartsWith("In a small town in the Jura mountains, the old clockmaker", film.Plot);
            Assert.EndsWith("will name.", film.Plot);
            // The description is the plot's first 128 characters followed by a space and three
            // dots.
            Assert.Equal(film.Plot.Substring(0, 128) + " ...", film.Description);
            Assert.Equal(new[] { "Drama", "Mystery" }, film.Genres);
            Assert.Equal(new[] { "Hélène Marchand", "Luc Ferrand" }, film.Directors);
            Assert.Equal(new[] { "Sophie Arnaud", "Pierre Dassin", "Marthe Kessler" }, film.Actors);
            Assert.Equal("7.8", film.Rating);
            Assert.Equal(new[] { 1, 2, 3 }.Select(n => site.Site + "/img/1/poster" + n + ".png"), film.CoverLinkFront);
            Assert.Equal(new[] { 1, 2 }.Select(n => site.Site + "/img/1/background" + n + ".png"), film.BackgroundLinkFront);
            // The link stored on the film has no trailing newline.
            Assert.Equal(site.Site + "/film/1.html", film.Link);

            Assert.Equal("Paper Moons", single.OriginalTitle);
            Assert.Equal("95", single.Runtime);
            Assert.Equal(new[] { site.Site + "/img/3/poster1.png" }, single.CoverLinkFront);
            // A film with no backgrounds gives one empty string, not an empty list.
            Assert.Equal(new[] { "" }, single.BackgroundLinkFront);

            // Without plots every page is read; a later page without a rating keeps the first page's.
            MovieInfo twoPages = Provider(text => text.Replace("<SupportsPlot>true", "<SupportsPlot>false")).Get(site.Site + "/film/1.html\n" + site.Site + "/film/1/posters.html\n");
            Assert.Equal("7.8", twoPages.Rating);
        }

        [Theory]
        [InlineData("1h 57min", "117")]
        [InlineData("2h", "120")]
        [InlineData("95 min", "95")]
        [InlineData("", "")]
        public void TransformRuntimeGivesMinutes(string runtime, string minutes)
        {
            // Hours count as 60 minutes each, so 1h 57min gives 60 + 57 = 117 and 2h gives 120. An
            // empty runtime stays empty.
            Assert.Equal(minutes, mUtils.TransformRuntime(runtime));
        }

        [Theory]
        [InlineData("3.9", "7.8")]
        [InlineData("3,9", "7.8")]
        [InlineData("n/a", "0")]
        public void TransformRatingScalesWhateverTheDecimalMark(string rating, string scaled)
        {
            // The rating is multiplied by the factor 2, so 3.9 gives 7.8 whichever decimal mark it
            // uses, and text that is not a number gives 0. Replacing commas makes the check hold
            // whatever mark the result uses.
            Assert.Equal(scaled, mUtils.TransformRating(rating, 2).Replace(",", "."));
        }

        [Fact]
        public void StripTrimAndRegexRules()
        {
            // Both br forms become newlines, and the other tags are removed while their text is
            // kept.
            Assert.Equal("A \nbold\nword", mUtils.StripHTML("A <br><b>bold</b><br/>word<i x=\"1\"></i>"));
            // Runs of spaces collapse first, giving One. Two. Three. The cut at 10 characters,
            // One. Two. plus a space, then goes back to its last full stop.
            Assert.Equal("One. Two.", mUtils.TrimPlot("One.    Two.  Three.", 10));
            // With no full stop in the first 11 characters, those characters are kept and a space
            // and three dots are added.
            Assert.Equal("Nostopshere ...", mUtils.TrimPlot("Nostopshereatall", 11));
            // A plot within the default limit comes back unchanged.
            Assert.Equal("short", mUtils.TrimPlot("short"));
            // With true, the captures of every match are joined with a comma and a space.
            Assert.Equal("a, b, c", mUtils.GetRegexResult("<x>a</x><x>b</x><x>c</x>", "<x>(.)</x>", true));
            // Index 1 takes the second match's capture.
            Assert.Equal("b", mUtils.GetRegexResult("<x>a</x><x>b</x>", "<x>(.)</x>", "", 1, false));
            // An empty capture gives the default value.
            Assert.Equal("dflt", mUtils.GetRegexResult("<x></x>", "<x>(.*)</x>", "dflt"));
            // An empty pattern gives an empty string.
            Assert.Equal("", mUtils.GetRegexResult("anything", ""));
        }
    }
}
