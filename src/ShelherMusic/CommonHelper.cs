using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using MusicSpyV2.Properties;
using Newtonsoft.Json;

namespace ShelherMusic
{
    public static class CommonHelper
    {
        /// <summary>
        /// GETs the url and returns the body as UTF-8 text. Throws when the request fails.
        /// </summary>
        public static string GetHtmlContent(string url)
        {
            return GetHtmlContent(url, null);
        }

        internal static string GetHtmlContent(string url, CookieContainer cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            using (WebResponse response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Asks the music service at path (relative to the MusicApiUrl setting) for a song list.
        /// Returns null on any failure, since the sources run on pool threads.
        /// </summary>
        internal static List<SongResult> GetSongResults(string path, CookieContainer cookies = null)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<SongResult>>(GetHtmlContent(Settings.Default.MusicApiUrl + path, cookies));
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static string SearchPath(string service, string key, int page)
        {
            return service + "/search?key=" + Uri.EscapeDataString(key) + "&page=" + page;
        }

        /// <summary>
        /// The program of the default browser, from the command registered for http urls, e.g.
        /// "C:\Program Files\Browser\browser.exe" -- "%1" gives C:\Program Files\Browser\browser.exe.
        /// </summary>
        public static string GetDefaultWebBrowserFilePath()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command"))
            {
                string command = key == null ? "" : (string)key.GetValue("") ?? "";
                Match match = Regex.Match(command.Trim(), "^\"([^\"]+)\"|^\\S+");
                return match.Groups[1].Success ? match.Groups[1].Value : match.Value;
            }
        }
    }
}
