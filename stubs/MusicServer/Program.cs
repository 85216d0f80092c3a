// Stands in for the five music services the program searches (xiami, baidu, pan, soundcloud, mrtzc) and for its
// update server, none of which it can reach. It answers their requests from catalog.json and the small media files
// beside it. Run: mono MusicServer.exe [prefix]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;

namespace MusicServer
{
#pragma warning disable CS0649 // filled by Json.NET
    internal class Song
    {
        public string Id, Name, Artist, Album, AlbumId, Time, Size, Bitrate, Hq, Lq, Lrc, Pic, Flac;
        public string[] Collections = new string[0], Channels = new string[0];
    }

    internal class Catalog
    {
        public string Version;
        public List<Song> Songs = new List<Song>();
    }
#pragma warning restore CS0649

    internal static class Program
    {
        private const int PageSize = 5;
        private const string VipCookie = "xiami_vip";
        private static readonly string[] _sources = { "xiami", "baidu", "pan", "soundcloud", "mrtzc" };
        private static readonly string _dir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string _vipToken = Guid.NewGuid().ToString("N");
        private static Catalog _catalog;

        private static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://localhost:18080/";
            if (!prefix.EndsWith("/"))
            {
                prefix += "/";
            }
            string json = File.ReadAllText(Path.Combine(_dir, "catalog.json"), Encoding.UTF8);
            _catalog = JsonConvert.DeserializeObject<Catalog>(json);
            // Throttled downloads keep their handlers busy; don't wait for the pool to grow.
            ThreadPool.SetMinThreads(32, 32);
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            try
            {
                Route(context.Request, context.Response);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(context.Request.RawUrl + ": " + e.Message);
                try
                {
                    context.Response.StatusCode = 500;
                }
                catch
                {
                    // headers already sent
                }
            }
            finally
            {
                try
                {
                    context.Response.Close();
                }
                catch
                {
                    // client gone
                }
            }
        }

        private static void Route(HttpListenerRequest request, HttpListenerResponse response)
        {
            string raw = request.RawUrl;
            int q = raw.IndexOf('?');
            string[] parts = (q < 0 ? raw : raw.Substring(0, q))
                .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            var query = ParseQuery(q < 0 ? "" : raw.Substring(q + 1));
            string section = parts.Length > 0 ? parts[0] : "", action = parts.Length == 2 ? parts[1] : "";
            string host = "http://" + (request.Headers["Host"] ?? request.Url.Authority);
            bool vip = (request.Headers["Cookie"] ?? "").Contains(VipCookie + "=" + _vipToken);
            string id = Get(query, "id");
            Song song = _catalog.Songs.FirstOrDefault(s => s.Id == id);

            if (section == "files" && action != "")
            {
                SendFile(request, response, parts[1]);
            }
            else if (_sources.Contains(section) && action == "search")
            {
                string key = Get(query, "key");
                var found = _catalog.Songs.Where(s => key.Length > 0 && new[] { s.Name, s.Artist, s.Album }
                    .Any(f => f.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0));
                if (section != "mrtzc")
                {
                    int.TryParse(Get(query, "page"), out int page);
                    found = found.Skip((Math.Max(page, 1) - 1) * PageSize).Take(PageSize);
                }
                SendSongs(response, found, host, section, vip);
            }
            else if (section == "xiami" && action == "vip")
            {
                response.SetCookie(new Cookie(VipCookie, _vipToken, "/"));
                Send(response, "text/plain", "ok");
            }
            else if (section == "xiami" && action == "song")
            {
                string type = Get(query, "type");
                SendSongs(response, _catalog.Songs.Where(s => type == "0" ? s.Id == id
                    : type == "1" ? s.AlbumId == id : type == "3" && s.Collections.Contains(id)), host, section, vip);
            }
            else if (section == "xiami" && action == "fm")
            {
                string channel = Get(query, "channel");
                SendSongs(response, _catalog.Songs.Where(s => s.Channels.Contains(channel)), host, section, vip);
            }
            else if (section == "baidu" && action == "ext")
            {
                Send(response, "text/plain", song?.Flac == null ? "" : FileUrl(host, song.Flac));
            }
            else if (section == "pan" && parts.Length == 3 && parts[1] == "share"
                && (song = _catalog.Songs.FirstOrDefault(s => s.Id == parts[2])) != null)
            {
                string title = WebUtility.HtmlEncode(song.Artist + " - " + song.Name);
                Send(response, "text/html", Page(title, $"<a href=\"{FileUrl(host, song.Hq)}\">{title}.mp3</a>"));
            }
            else if (section == "update" && action == "latest")
            {
                Send(response, "text/html", Page("MusicSpy",
                    $"MusicSpy v{_catalog.Version}", $"<meta content=\"文件名:v{_catalog.Version} 文件大小:1.5M\">"));
            }
            else if (section == "update" && action == "download")
            {
                Send(response, "text/html", Page("MusicSpy 下载", $"MusicSpy v{_catalog.Version} 下载页"));
            }
            else
            {
                Send(response, "text/plain", "not found", 404);
            }
        }

        /// <summary>Sends the songs as a JSON array of SongResult objects. Xiami gives its high-quality file only
        /// to a request with the vip cookie; pan's HqUrl is the song's share page.</summary>
        private static void SendSongs(HttpListenerResponse response, IEnumerable<Song> songs, string host,
            string source, bool vip)
        {
            var results = songs.Select(s => new
            {
                SongId = s.Id,
                s.Name,
                s.Artist,
                s.Album,
                s.Time,
                s.Size,
                BitRate = s.Bitrate,
                HqUrl = source == "pan" ? host + "/pan/share/" + s.Id
                    : FileUrl(host, source == "xiami" && !vip ? s.Lq : s.Hq),
                LqUrl = FileUrl(host, s.Lq),
                LrcUrl = FileUrl(host, s.Lrc),
                PicUrl = FileUrl(host, s.Pic),
                ExtHqUrl = ""
            });
            Send(response, "application/json", JsonConvert.SerializeObject(results));
        }

        /// <summary>Sends a media file; a "bytes=N-" or "bytes=N-M" Range header gets the part asked for.</summary>
        private static void SendFile(HttpListenerRequest request, HttpListenerResponse response, string name)
        {
            string file = Path.Combine(_dir, "media", Path.GetFileName(name));
            if (!File.Exists(file))
            {
                Send(response, "text/plain", "not found", 404);
                return;
            }
            using (var stream = File.OpenRead(file))
            {
                long total = stream.Length, start = 0, end = total - 1;
                Match range = Regex.Match(request.Headers["Range"] ?? "", @"^bytes=(\d+)-(\d*)$");
                if (range.Success)
                {
                    start = long.Parse(range.Groups[1].Value);
                    if (range.Groups[2].Length > 0)
                    {
                        end = Math.Min(end, long.Parse(range.Groups[2].Value));
                    }
                    if (start > end)
                    {
                        response.AddHeader("Content-Range", "bytes */" + total);
                        Send(response, "text/plain", "", 416);
                        return;
                    }
                    response.StatusCode = 206;
                    response.AddHeader("Content-Range", $"bytes {start}-{end}/{total}");
                }
                response.AddHeader("Accept-Ranges", "bytes");
                response.ContentType = ContentType(file);
                response.ContentLength64 = end - start + 1;
                if (request.HttpMethod == "HEAD")
                {
                    return;
                }
                stream.Position = start;
                var buffer = new byte[16384];
                for (long left = end - start + 1; left > 0;)
                {
                    int read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                    response.OutputStream.Write(buffer, 0, read);
                    left -= read;
                }
            }
        }

        private static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".mp3": return "audio/mpeg";
                case ".flac": return "audio/flac";
                case ".jpg": return "image/jpeg";
                case ".lrc": return "text/plain; charset=utf-8";
                default: return "application/octet-stream";
            }
        }

        private static void Send(HttpListenerResponse response, string contentType, string text, int status = 200)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        private static string Page(string title, string body, string head = "") =>
            $"<!DOCTYPE html><html><head><meta charset=\"utf-8\">{head}<title>{title}</title></head>"
            + $"<body>{body}</body></html>";

        private static string FileUrl(string host, string name) => host + "/files/" + Uri.EscapeDataString(name);

        private static string Get(Dictionary<string, string> query, string name) =>
            query.TryGetValue(name, out string value) ? value : "";

        /// <summary>Parses a raw query string, decoding %XX as UTF-8 and '+' as a space.</summary>
        private static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in query.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    result[Decode(pair.Substring(0, eq))] = Decode(pair.Substring(eq + 1));
                }
            }
            return result;
        }

        private static string Decode(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
    }
}
