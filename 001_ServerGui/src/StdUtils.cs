using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ServerGui
{
    public static class StdUtils
    {
        /// <summary>
        /// Downloads the page and returns the text that it shows, a line for each block; null when it
        /// cannot be downloaded.
        /// </summary>
        public static string GetVisibleTextFromWeb(string url)
        {
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    string html = client.DownloadString(url);
                    html = Regex.Replace(html, @"<(head|script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    html = Regex.Replace(html, @"<br\b[^>]*>|</(p|div|li|tr|h\d)\s*>", "\n", RegexOptions.IgnoreCase);
                    return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
                }
            }
            catch (Exception exc)
            {
                Log.Error("Download " + url + ": " + exc.Message);
                return null;
            }
        }
    }
}
