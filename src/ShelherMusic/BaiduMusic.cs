using System;
using System.Collections.Generic;
using MusicSpyV2.Properties;

namespace ShelherMusic
{
    public static class BaiduMusic
    {
        public static List<SongResult> GetSearchResult(string key, int page)
        {
            return CommonHelper.GetSongResults(CommonHelper.SearchPath("baidu", key, page));
        }

        /// <summary>
        /// The url of the song's lossless (flac) file, "" when it has none or the service fails.
        /// </summary>
        public static string GetExtUrlById(string songId)
        {
            try
            {
                return CommonHelper.GetHtmlContent(Settings.Default.MusicApiUrl + "baidu/ext?id=" + Uri.EscapeDataString(songId)).Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
