using System;
using System.Collections.Generic;
using System.Net;
using MusicSpyV2.Properties;

namespace ShelherMusic
{
    public static class XiamiMusic
    {
        private static readonly CookieContainer _cookies = new CookieContainer();

        /// <summary>
        /// Signs in to the VIP session; its cookie goes with every later xiami call, which then
        /// answers with the high-quality urls. A failure leaves the normal-quality answers.
        /// </summary>
        public static void InitXiamiVip()
        {
            try
            {
                CommonHelper.GetHtmlContent(Settings.Default.MusicApiUrl + "xiami/vip", _cookies);
            }
            catch (Exception)
            {
            }
        }

        public static List<SongResult> GetSearchResult(string key, int page)
        {
            return CommonHelper.GetSongResults(CommonHelper.SearchPath("xiami", key, page), _cookies);
        }

        /// <summary>
        /// type 0: the song id, 1: the songs of album id, 3: the songs of collection id.
        /// </summary>
        public static List<SongResult> GetAlbumAndCollect(string id, int type)
        {
            return CommonHelper.GetSongResults("xiami/song?id=" + Uri.EscapeDataString(id) + "&type=" + type, _cookies);
        }

        public static List<SongResult> GetFmLists(string channel)
        {
            return CommonHelper.GetSongResults("xiami/fm?channel=" + Uri.EscapeDataString(channel), _cookies);
        }
    }
}
