/*
 * Searches the soundcloud path of the music service and returns one page of songs, or null on any
 * failure.
 */
using System.Collections.Generic;

namespace ShelherMusic
{
    public static class SoundCloudMusic
    {
        public static List<SongResult> GetSearchResult(string key, int page)
        {
            return CommonHelper.GetSongResults(CommonHelper.SearchPath("soundcloud", key, page));
        }
    }
}
