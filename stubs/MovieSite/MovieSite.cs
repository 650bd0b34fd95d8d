// Stand-in for the movie-information web sites that the provider files (Providers/*.dll.ini) name:
// a small web site on a loopback port, written for this project. Every page and picture is computed
// from catalogue.xml and the request: search pages (films whose title contains the query, a few to
// a page, with a next-page link), film pages, poster lists, and PNG posters and backgrounds drawn
// here (the title on a coloured ground).
// Usage: mono MovieSite.exe [port]   (default 8642, the port named in stubs/Providers/MovieSite.dll.ini)
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Serialization;

namespace MovieSite
{
    public class Film
    {
        public string Title;
        public string OriginalTitle;
        public string Year;
        public string Runtime;
        public string Plot;
        [XmlElement("Genre")] public List<string> Genres;
        [XmlElement("Director")] public List<string> Directors;
        [XmlElement("Actor")] public List<string> Actors;
        public string Rating;
        public int Posters;
        public int Backgrounds;
    }

    [XmlRoot("Catalogue")]
    public class Catalogue
    {
        [XmlElement("Film")] public List<Film> Films;
    }

    public static class Site
    {
        public const int DefaultPort = 8642;
        const int PageSize = 3;
        static List<Film> films;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.xml"));
            Console.WriteLine("Movie site listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Loads the catalogue and serves it on 127.0.0.1:port until the listener is stopped.</summary>
        public static HttpListener Start(int port, string catalogueFile)
        {
            using (StreamReader reader = new StreamReader(catalogueFile))
                films = ((Catalogue)new XmlSerializer(typeof(Catalogue)).Deserialize(reader)).Films;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(c => Serve((HttpListenerContext)c), context);
                    }
                    catch (Exception) { }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        static void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string site = context.Request.Url.GetLeftPart(UriPartial.Authority);
                string[] parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                Film film = parts.Length > 1 ? FilmById(parts[1].Replace(".html", "")) : null;
                byte[] body = null;
                if (parts[0] == "" || parts[0] == "search")
                    body = Html(SearchPage(context.Request.QueryString["q"] ?? "", context.Request.QueryString["page"]));
                else if (parts[0] == "film" && film != null && parts.Length == 2)
                    body = Html(FilmPage(film, site));
                else if (parts[0] == "film" && film != null && parts.Length == 3 && parts[2] == "posters.html")
                    body = Html(PosterPage(film, site));
                else if (parts[0] == "img" && film != null && parts.Length == 3)
                    body = Picture(film, parts[2]);
                response.ContentType = body != null && parts[0] == "img" ? "image/png" : "text/html; charset=utf-8";
                if (body == null)
                {
                    response.StatusCode = 404;
                    body = Html("<h1>Not found</h1>");
                }
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception)
            {
                response.StatusCode = 500;
            }
            response.Close();
        }

        static Film FilmById(string id)
        {
            int n;
            return int.TryParse(id, out n) && n >= 1 && n <= films.Count ? films[n - 1] : null;
        }

        static string E(string text)
        {
            return HttpUtility.HtmlEncode(text);
        }

        static byte[] Html(string content)
        {
            return Encoding.UTF8.GetBytes("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>MovieSite</title></head><body>\n"
                + content + "\n</body></html>\n");
        }

        static string SearchPage(string query, string pageText)
        {
            List<Film> found = films.FindAll(f => query.Trim() != "" && f.Title.IndexOf(query.Trim(), StringComparison.OrdinalIgnoreCase) >= 0);
            int page;
            if (!int.TryParse(pageText, out page) || page < 1) page = 1;
            int pages = Math.Max(1, (found.Count + PageSize - 1) / PageSize);
            StringBuilder html = new StringBuilder();
            html.AppendFormat("<h2>{0} film(s) for &quot;{1}&quot;, page {2} of {3}</h2>\n<ul>\n", found.Count, E(query), page, pages);
            for (int i = (page - 1) * PageSize; i < Math.Min(found.Count, page * PageSize); i++)
            {
                Film f = found[i];
                html.AppendFormat("<li class=\"result\"><a href=\"/film/{0}.html\">{1}</a>", films.IndexOf(f) + 1, E(f.Title));
                if (!string.IsNullOrEmpty(f.OriginalTitle)) html.AppendFormat(" <i>{0}</i>", E(f.OriginalTitle));
                html.AppendFormat(" ({0})</li>\n", f.Year);
            }
            html.Append("</ul>\n");
            if (page < pages)
                html.AppendFormat("<a class=\"next\" href=\"/search?q={0}&amp;page={1}\">Next page</a>\n", HttpUtility.UrlEncode(query), page + 1);
            return html.ToString();
        }

        static string FilmPage(Film f, string site)
        {
            int id = films.IndexOf(f) + 1;
            StringBuilder html = new StringBuilder();
            html.AppendFormat("<h1 class=\"film-title\">{0}</h1>\n", E(f.Title));
            if (!string.IsNullOrEmpty(f.OriginalTitle))
                html.AppendFormat("<p>Original title: <span class=\"original\">{0}</span></p>\n", E(f.OriginalTitle));
            html.AppendFormat("<p>Year: <span class=\"year\">{0}</span> - Runtime: <span class=\"runtime\">{1}</span></p>\n", f.Year, f.Runtime);
            html.AppendFormat("<p>Genres: <span class=\"genres\">{0}</span></p>\n", E(string.Join(" / ", f.Genres)));
            html.Append("<p>Directed by:");
            foreach (string name in f.Directors) html.AppendFormat(" <span class=\"director\">{0}</span>", E(name));
            html.Append("</p>\n<p>Starring:");
            foreach (string name in f.Actors) html.AppendFormat(" <span class=\"actor\">{0}</span>", E(name));
            html.AppendFormat("</p>\n<p>Rating: <b class=\"rating\">{0}</b>/5</p>\n", f.Rating);
            // The plot is wrapped over several lines, as a page's source usually is.
            html.Append("<div class=\"plot\">\n");
            StringBuilder line = new StringBuilder();
            foreach (string word in E(f.Plot).Split(' '))
            {
                if (line.Length + word.Length > 90) { html.Append(line.ToString().TrimEnd()).Append('\n'); line.Length = 0; }
                line.Append(word).Append(' ');
            }
            html.Append(line.ToString().TrimEnd()).Append("\n</div>\n");
            if (f.Posters > 0)
                html.AppendFormat("<img class=\"cover\" src=\"{0}/img/{1}/poster1.png\">\n<a class=\"posters\" href=\"/film/{1}/posters.html\">All posters ({2})</a>\n", site, id, f.Posters);
            for (int n = 1; n <= f.Backgrounds; n++)
                html.AppendFormat("<img class=\"backdrop\" src=\"{0}/img/{1}/background{2}.png\">\n", site, id, n);
            return html.ToString();
        }

        static string PosterPage(Film f, string site)
        {
            int id = films.IndexOf(f) + 1;
            StringBuilder html = new StringBuilder();
            html.AppendFormat("<h2>Posters of <a href=\"/film/{0}.html\">{1}</a></h2>\n", id, E(f.Title));
            for (int n = 1; n <= f.Posters; n++)
                html.AppendFormat("<img class=\"poster\" src=\"{0}/img/{1}/poster{2}.png\">\n", site, id, n);
            return html.ToString();
        }

        /// <summary>posterN.png (400x600) or backgroundN.png (1280x720); null when the film has no such picture.</summary>
        static byte[] Picture(Film f, string name)
        {
            Match match = Regex.Match(name, @"^(poster|background)(\d+)\.png$");
            bool poster = match.Groups[1].Value == "poster";
            int n = match.Success ? int.Parse(match.Groups[2].Value) : 0;
            if (n < 1 || n > (poster ? f.Posters : f.Backgrounds))
                return null;
            int width = poster ? 400 : 1280, height = poster ? 600 : 720;
            int seed = films.IndexOf(f) * 7 + n * 3 + (poster ? 0 : 11);
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font big = new Font(FontFamily.GenericSansSerif, width / 16f, FontStyle.Bold))
            using (Font small = new Font(FontFamily.GenericSansSerif, width / 32f))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(Color.FromArgb(40 + seed * 67 % 160, 40 + seed * 131 % 160, 40 + seed * 199 % 160));
                StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(f.Title, big, Brushes.White, new RectangleF(width / 10f, 0, width * 0.8f, height * 0.8f), centre);
                g.DrawString(f.Year + " - " + (poster ? "poster " : "background ") + n, small, Brushes.White,
                    new RectangleF(0, height * 0.8f, width, height * 0.2f), centre);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
