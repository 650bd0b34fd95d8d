/*
 * Static helpers for page scraping: fetching a page as text with browser-like headers, probing
 * whether a URL answers, stripping tags, and cutting text out between markers or regex groups.
 * They also normalize ratings, runtimes and plot text. StripHTML is built on Extract, and TrimPlot
 * on StripHTML. Network failures are swallowed: URLGet returns "" and URLFileExists returns false.
 */
using System;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace Dune_Explorer_2
{
    internal static class mUtils
    {
        public static string URLGet(string sUrl, WebProxy oProxy, Encoding oEncoding)
        {
            string sReferer = "";
            return mUtils.URLGet(sUrl, oProxy, oEncoding, sReferer);
        }

        public static string URLGet(string sUrl, WebProxy oProxy, Encoding oEncoding, string sReferer)
        {
            // classe utilisée pour le téléchargement de pages
            WebClient WebBrowser = new WebClient();
            // Stays "" when any exception occurs, so callers cannot tell a failed download from an
            // empty page.
            string tmpstr = "";

            try
            {
                // on configure le proxy
                WebBrowser.Proxy = oProxy;

                // on configure l'encoding
                WebBrowser.Encoding = oEncoding;

                // on simule un navigateur
                WebBrowser.Headers.Add(HttpRequestHeader.UserAgent, "Mozilla/5.0 (Windows; U; Windows NT 5.1; fr; rv:1.9.1.8) Gecko/20100202 Firefox/3.5.8 (.NET CLR 3.5.30729)");
                WebBrowser.Headers.Add(HttpRequestHeader.Accept, "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8");

                // en-têtes d'information
                if (!string.IsNullOrEmpty(sReferer))
                {
                    WebBrowser.Headers.Add(HttpRequestHeader.Referer, sReferer);
                }

                tmpstr = WebBrowser.DownloadString(sUrl);
            }
            catch (Exception)
            {
            }
            WebBrowser.Dispose();

            return tmpstr;
        }

        /// <summary>
        /// Returns true only if a response is obtained. For HTTP, error statuses raise WebException
        /// and give false, as do null or empty URLs and any other exception. The response is closed
        /// straight away, since only its existence matters.
        /// </summary>
        public static bool URLFileExists(string sUrl)
        {
            bool m_Exists = false;

            if (!string.IsNullOrEmpty(sUrl))
            {
                try
                {
                    WebResponse oResponse = default(WebResponse);

                    // on envoie une requête au serveur
                    oResponse = WebRequest.Create(sUrl).GetResponse();
                    oResponse.Close();

                    m_Exists = true;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                m_Exists = false;
            }
            return m_Exists;
        }

        /// <summary>
        /// Each pass asks Extract for the first text between "&lt;" and "&gt;" and replaces every
        /// copy of that exact tag. The loop ends when no tag is left. For example,
        /// "a&lt;b&gt;x&lt;/b&gt;&lt;br&gt;y" gives "ax", then a line feed, then "y". Raw line
        /// feeds, returns and tabs are turned into spaces first, so only br tags produce line
        /// breaks. An empty "&lt;&gt;" makes Extract return "", which ends the loop early.
        /// </summary>
        public static string StripHTML(string sHTML)
        {
            string sTmpStr = sHTML;
            string sLookFor = "";

            // on vire les retours chariot
            sTmpStr = sHTML.Replace(Constants.vbLf, " ").Replace(Constants.vbCr, " ").Replace(Constants.vbTab, " ");

            if (sHTML != "")
            {
                do
                {
                    if (sLookFor != "")
                    {
                        // The tag name is compared case-insensitively, but the replacement uses
                        // the text exactly as found, so "<BR>" is matched too.
                        if (sLookFor.ToLower() == "br" | sLookFor.ToLower() == "br/" | sLookFor.ToLower() == "br /")
                        {
                            sTmpStr = sTmpStr.Replace("<" + sLookFor + ">", Constants.vbLf);
                        }
                        else
                        {
                            sTmpStr = sTmpStr.Replace("<" + sLookFor + ">", "");
                        }
                    }

                    sLookFor = mUtils.Extract(sTmpStr, "<", ">");
                }
                while (sLookFor != "");
            }

            return sTmpStr;
        }

        public static string Extract(string sSource, string sBegin, string sEnd)
        {
            int iEnd = 0;
            return mUtils.Extract(sSource, sBegin, sEnd, iEnd);
        }

        /// <summary>
        /// Returns the text between the first sBegin and the first sEnd after it, or "" if either
        /// is missing. For example, Extract("x&lt;b&gt;y", "&lt;", "&gt;"): iBegin is 2, the rest
        /// is "b&gt;y", and "&gt;" is at 1, giving "b".
        /// </summary>
        public static string Extract(string sSource, string sBegin, string sEnd, int iEnd)
        {
            string sTmpStr = "";

            if (sSource.Contains(sBegin))
            {
                int iBegin = (sSource.IndexOf(sBegin) + sBegin.Length);
                if (sSource.Substring(iBegin).Contains(sEnd))
                {
                    sTmpStr = sSource.Substring(iBegin, sSource.Substring(iBegin).IndexOf(sEnd));
                    iEnd = iBegin + sEnd.Length;
                }
            }

            return sTmpStr;
        }

        /// <summary>
        /// A dot or a comma is read as the culture's decimal mark, so "7.5" and "7,5" both give 15
        /// with a ratio of 2. Text that is not numeric yields "0".
        /// </summary>
        public static string TransformRating(string sRating, float iRatio)
        {
            string sReturn = "0";

            // Commas first become dots, then dots become the culture's separator, because
            // Convert.ToSingle parses with the current culture. The result is also formatted with
            // that culture, so a ratio of 10 applied to "7.25" gives "72,5" in a culture that uses
            // commas.
            sRating = sRating.Replace(",", ".").Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            if (Information.IsNumeric(sRating))
            {
                sReturn = Convert.ToString(Convert.ToSingle(sRating) * iRatio);
            }

            return sReturn;
        }

        public static string TransformRuntime(string sRuntime)
        {
            string sTmp = null;
            int iRuntime = 0;

            // Splitting on "min" as a set of characters cuts at the first 'm', 'i' or 'n'. For
            // example, "1h 45min" becomes "1h 45 ", then "1h45", which gives 60 + 45 = 105.
            // Non-digit text on either side of 'h' makes Convert.ToInt32 throw.
            sRuntime = sRuntime.Split("min".ToCharArray())[0];
            sRuntime = sRuntime.Replace(" ", "").Replace(".", "");

            if (sRuntime.Contains("h"))
            {
                sTmp = sRuntime.Split('h')[0];
                if (sTmp != "")
                {
                    iRuntime = Convert.ToInt32(sTmp) * 60;
                }
                sTmp = sRuntime.Split('h')[1];
                if (sTmp != "")
                {
                    iRuntime = iRuntime + Convert.ToInt32(sTmp);
                }
            }
            else if (sRuntime != "" && Information.IsNumeric(sRuntime))
            {
                iRuntime = iRuntime + Convert.ToInt32(sRuntime);
            }

            // The "#" format turns zero into "", so an unparsed runtime comes back empty rather
            // than "0".
            return iRuntime.ToString("#");
        }

        public static string TrimPlot(string sPlot)
        {
            int iMaxLength = 724;
            return mUtils.TrimPlot(sPlot, iMaxLength);
        }

        public static string TrimPlot(string sPlot, int iMaxLength)
        {
            int iTmp;
            // Each pass roughly halves a run of spaces, so eight passes reduce runs of up to 256
            // spaces to one.
            for (iTmp = 0; iTmp <= 7; iTmp++)
            {
                sPlot = sPlot.Replace("  ", " ");
            }

            sPlot = mUtils.StripHTML(sPlot);

            string sTmp = sPlot;
            int iTmp2 = 0;
            // The length is checked after tags are stripped. For example, with a limit of 20,
            // "Short one. Then a long tail" is cut to "Short one. Then a lo" and then back to its
            // last period, giving "Short one.". With no period past index 0, " ..." is appended
            // instead.
            if (sTmp.Length > iMaxLength)
            {
                sTmp = sTmp.Substring(0, iMaxLength);
                iTmp2 = sTmp.LastIndexOf(".");
                if (iTmp2 > 0)
                {
                    sTmp = sTmp.Substring(0, iTmp2) + ".";
                }
                else
                {
                    sTmp = sTmp + " ...";
                }
            }
            else
            {
                sTmp = sPlot;
            }

            return sTmp;
        }

        public static string GetRegexResult(string sSource, string sPattern)
        {
            string sDefault = "";
            int iIndex = 0;
            bool bMultipleResults = false;

            return mUtils.GetRegexResult(sSource, sPattern, sDefault, iIndex, bMultipleResults);
        }

        public static string GetRegexResult(string sSource, string sPattern, string sDefault)
        {
            int iIndex = 0;
            bool bMultipleResults = false;

            return mUtils.GetRegexResult(sSource, sPattern, sDefault, iIndex, bMultipleResults);
        }

        public static string GetRegexResult(string sSource, string sPattern, bool bMultipleResults)
        {
            string sDefault = "";
            int iIndex = 0;

            return mUtils.GetRegexResult(sSource, sPattern, sDefault, iIndex, bMultipleResults);
        }

        /// <summary>
        /// Returns capture group 1 of match iIndex, or group 1 of every match joined with ", ". An
        /// iIndex past the match count throws. A pattern with no group yields empty values, and
        /// sDefault is returned.
        /// </summary>
        public static string GetRegexResult(string sSource, string sPattern, string sDefault, int iIndex, bool bMultipleResults)
        {
            string sResult = sDefault;
            if (sPattern != "")
            {
                Regex oReg = new Regex(sPattern);
                string sTmpStr = "";

                if (oReg.IsMatch(sSource))
                {
                    if (bMultipleResults == false)
                    {
                        sTmpStr = oReg.Matches(sSource)[iIndex].Groups[1].Value;
                    }
                    else
                    {
                        // on les met bout-à-bout en les séparant par des virgules
                        for (int iTmp = 0; iTmp <= (oReg.Matches(sSource).Count - 1); iTmp++)
                        {
                            sTmpStr = sTmpStr + oReg.Matches(sSource)[iTmp].Groups[1].Value + ", ";
                        }
                        // on vire l'excédent de virgule
                        if (sTmpStr.Length > 2)
                        {
                            sTmpStr = sTmpStr.Remove(sTmpStr.Length - 2);
                        }
                    }

                    // Results made only of separators fall back to sDefault. For example, two
                    // empty matches give ", , ", trimmed to ", ", which is treated as empty.
                    if (sTmpStr.Replace(", ", "") != "")
                    {
                        sResult = sTmpStr;
                    }
                }
            }
            return sResult;
        }
    }
}
