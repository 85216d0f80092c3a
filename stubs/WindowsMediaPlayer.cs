// Stand-in for the Windows Media Player ActiveX control (AxWMPLib/WMPLib). No sound: setting URL loads
// the media in the background to read its duration with TagLib#; playback is a real-time clock.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly Stopwatch _clock = new Stopwatch();
        private Task<WmpMedia> _load;
        private string _url = "";
        private double _offset;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new WmpControls(this);
            _timer.Tick += OnTick;
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        /// <summary>
        /// This property is only stored and nothing here reads it, whereas AxHost.OcxState holds
        /// the control's persisted state and applies a value assigned to it.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public WmpSettings settings { get; } = new WmpSettings();

        public WmpControls Ctlcontrols { get; }

        /// <summary>Null while the media loads, and stays null if it cannot be fetched or read.</summary>
        public WmpMedia currentMedia { get; private set; }

        public WMPPlayState playState { get; private set; }

        /// <summary>Stops the current media and starts loading the new one (http(s) or a local file).</summary>
        public string URL
        {
            get { return _url; }
            // Unlike the Windows Media Player control, whose settings.autoStart is true by default
            // so that setting URL starts playback, this stub only stops, clears currentMedia and
            // begins loading. Playback waits for play(), which reports Buffering until the load
            // ends, after which OnTick starts playback.
            set
            {
                Stop();
                _url = value ?? "";
                currentMedia = null;
                string url = _url;
                _load = url.Length > 0 ? Task.Run(() => Fetch(url)) : null;
                _timer.Start();
            }
        }

        internal double Position
        {
            get { return Math.Min(_offset + _clock.Elapsed.TotalSeconds, currentMedia?.duration ?? 0); }
            set
            {
                _offset = Math.Max(0, Math.Min(value, currentMedia?.duration ?? 0));
                if (_clock.IsRunning)
                {
                    _clock.Restart();
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Before the media has loaded this reports Buffering and plays once it has.</summary>
        internal void Play()
        {
            if (playState == WMPPlayState.wmppsPlaying)
            {
                return;
            }
            if (currentMedia == null)
            {
                if (_load != null)
                {
                    SetState(WMPPlayState.wmppsBuffering);
                }
                return;
            }
            if (_offset >= currentMedia.duration)
            {
                _offset = 0;
            }
            _clock.Restart();
            _timer.Start();
            SetState(WMPPlayState.wmppsPlaying);
        }

        internal void Pause()
        {
            if (playState == WMPPlayState.wmppsPlaying || playState == WMPPlayState.wmppsBuffering)
            {
                _offset = Position;
                _clock.Reset();
                SetState(WMPPlayState.wmppsPaused);
            }
        }

        internal void Stop()
        {
            _offset = 0;
            _clock.Reset();
            if (playState != WMPPlayState.wmppsStopped)
            {
                SetState(WMPPlayState.wmppsStopped);
            }
        }

        internal static string Clock(double seconds)
        {
            int s = (int)seconds;
            return $"{s / 60:00}:{s % 60:00}";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetState(WMPPlayState state)
        {
            playState = state;
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
        }

        private void OnTick(object sender, EventArgs e)
        {
            if (_load != null && _load.IsCompleted)
            {
                currentMedia = _load.Result;
                _load = null;
                if (currentMedia == null)
                {
                    SetState(WMPPlayState.wmppsReady);
                }
                else if (playState == WMPPlayState.wmppsBuffering)
                {
                    Play();
                }
            }
            if (playState == WMPPlayState.wmppsPlaying && Position >= currentMedia.duration)
            {
                _offset = currentMedia.duration;
                _clock.Reset();
                SetState(WMPPlayState.wmppsMediaEnded);
            }
            if (_load == null && playState != WMPPlayState.wmppsPlaying)
            {
                _timer.Stop();
            }
        }

        /// <summary>Runs on a worker thread; returns null when the media cannot be had or has no duration.</summary>
        private static WmpMedia Fetch(string url)
        {
            string temp = null;
            try
            {
                string path = url;
                if (Uri.TryCreate(url, UriKind.Absolute, out Uri uri))
                {
                    if (uri.IsFile)
                    {
                        path = uri.LocalPath;
                    }
                    else
                    {
                        string ext = Path.GetExtension(uri.AbsolutePath);
                        temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")
                            + (ext.Length > 1 && ext.Length <= 5 ? ext : ".mp3"));
                        path = temp;
                        using (var web = new WebClient())
                        {
                            web.DownloadFile(uri, temp);
                        }
                    }
                }
                double seconds = ReadDuration(path);
                return seconds > 0 ? new WmpMedia(seconds) : null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (temp != null)
                {
                    File.Delete(temp);
                }
            }
        }

        /// <summary>By extension first, then as MPEG audio (a mislabelled file).</summary>
        private static double ReadDuration(string path)
        {
            TagLib.File file;
            try
            {
                file = TagLib.File.Create(path);
            }
            catch (Exception)
            {
                file = TagLib.File.Create(path, "audio/mpeg", TagLib.ReadStyle.Average);
            }
            using (file)
            {
                return file.Properties.Duration.TotalSeconds;
            }
        }
    }
}

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined, wmppsStopped, wmppsPaused, wmppsPlaying, wmppsScanForward, wmppsScanReverse,
        wmppsBuffering, wmppsWaiting, wmppsMediaEnded, wmppsTransitioning, wmppsReady, wmppsReconnecting
    }

    public class WmpSettings
    {
        public int volume { get; set; } = 50;

        /// <summary>The stand-in does not act on modes such as "shuffle" or "loop".</summary>
        public void setMode(string name, bool value)
        {
        }
    }

    public class WmpControls
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer _player;

        internal WmpControls(AxWMPLib.AxWindowsMediaPlayer player)
        {
            _player = player;
        }

        public double currentPosition
        {
            get { return _player.Position; }
            set { _player.Position = value; }
        }

        public string currentPositionString => AxWMPLib.AxWindowsMediaPlayer.Clock(_player.Position);

        public void play()
        {
            _player.Play();
        }

        public void pause()
        {
            _player.Pause();
        }

        public void stop()
        {
            _player.Stop();
        }
    }

    public class WmpMedia
    {
        internal WmpMedia(double duration)
        {
            this.duration = duration;
        }

        public double duration { get; }

        public string durationString => AxWMPLib.AxWindowsMediaPlayer.Clock(duration);
    }
}
