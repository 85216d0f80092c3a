using System;
using ShelherMusic;

namespace MusicSpyV2
{
    /// <summary>
    /// One download: its row in the download grid, the engine's task and the song it came from.
    /// </summary>
    public class TaskInfo
    {
        public int GridId { get; set; }
        public Xl.DownTaskInfo DwDownTaskInfo { get; set; }
        public SongResult SrResult { get; set; }
        public Xl.DownTaskParam TaskParam { get; set; }
        public IntPtr TaskIntPtr { get; set; }
    }
}
