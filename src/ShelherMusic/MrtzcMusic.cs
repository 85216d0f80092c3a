using System.Collections.Generic;

namespace ShelherMusic
{
    /// <summary>
    /// The service has one page of results, so page is passed on but not used by it.
    /// </summary>
    public static class MrtzcMusic
    {
        public static List<SongResult> GetSearchResult(string key, int page)
        {
            return CommonHelper.GetSongResults(CommonHelper.SearchPath("mrtzc", key, page));
        }
    }
}
