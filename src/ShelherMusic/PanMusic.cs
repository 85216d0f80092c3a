using System.Collections.Generic;

namespace ShelherMusic
{
    /// <summary>
    /// Cloud-drive search: HqUrl is the share page of the file, opened in the browser.
    /// </summary>
    public static class PanMusic
    {
        public static List<SongResult> GetSearchResult(string key, int page)
        {
            return CommonHelper.GetSongResults(CommonHelper.SearchPath("pan", key, page));
        }
    }
}
