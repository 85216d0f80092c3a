namespace ShelherMusic
{
    /// <summary>
    /// One song as a music service returns it. The urls are absolute.
    /// </summary>
    public class SongResult
    {
        public string SongId { get; set; }
        public string Name { get; set; }
        public string Artist { get; set; }
        public string Album { get; set; }
        public string Time { get; set; }
        public string Size { get; set; }
        public string BitRate { get; set; }
        public string HqUrl { get; set; }
        public string LqUrl { get; set; }
        public string LrcUrl { get; set; }
        public string PicUrl { get; set; }
        public string ExtHqUrl { get; set; }
    }
}
