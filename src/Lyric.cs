using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace MusicSpyV2
{
    /// <summary>
    /// An .lrc file: "[mm:ss.xx]text" lines, one entry per time tag, sorted by time. Tags such as
    /// "[ti:...]" are not lines. Both arrays stay null when the file has no timed line.
    /// </summary>
    public class Lyric
    {
        public string[] LyricTextLine { get; private set; }
        public string[] LyricTimeLine { get; private set; }

        public Lyric(string path)
        {
            var lines = new List<KeyValuePair<string, string>>();
            foreach (string line in File.ReadAllLines(path))
            {
                Match match = Regex.Match(line, @"^((?:\[\d+:\d+(?:\.\d+)?\])+)(.*)$");
                if (!match.Success)
                {
                    continue;
                }
                string text = match.Groups[2].Value.Trim();
                foreach (Match tag in Regex.Matches(match.Groups[1].Value, @"\[([^\]]+)\]"))
                {
                    lines.Add(new KeyValuePair<string, string>(tag.Groups[1].Value, text));
                }
            }
            if (lines.Count == 0)
            {
                return;
            }
            lines = lines.OrderBy(l => GetNumberTime(l.Key)).ToList();
            LyricTimeLine = lines.Select(l => l.Key).ToArray();
            LyricTextLine = lines.Select(l => l.Value).ToArray();
        }

        /// <summary>
        /// Turns a time tag into seconds: "01:02.50" gives 62.5.
        /// </summary>
        public double GetNumberTime(string time)
        {
            string[] parts = time.Split(':');
            return int.Parse(parts[0]) * 60 + double.Parse(parts[1], CultureInfo.InvariantCulture);
        }
    }
}
