/*
 * Runs a borderless music player and downloader window. It reads setting.ini, searches several
 * sources or loads FM channel lists into a grid, and plays songs through a hidden Windows Media
 * Player control while a scrolling lyric panel follows the playback position. Downloads go through
 * the Xl engine, and a one-second timer polls each task's status into the download grid. Shared
 * state ties the parts together: the grid's Id column indexes _songResultsList, and
 * _currentPlayIndex holds the next index PlaySong will use. Pool threads do network work and
 * update controls through ControlThreadSafe, and Load runs Xl setup before the settings reader
 * because SPEED lines call into Xl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MusicSpyV2.Properties;
using ShelherMusic;
using Tags.ID3;
using Tags.ID3.ID3v2Frames.BinaryFrames;

namespace MusicSpyV2
{
    /// <summary>
    /// The main window has no border, so MyMouseMove provides dragging. Its background is one of
    /// four prepared images, chosen by whether the search grid, the download grid, both or neither
    /// are visible.
    /// </summary>
    public class MainUi : Form
    {
        /// <summary>
        /// ReleaseCapture and SendMessage are used together by MyMouseMove. Releasing the mouse
        /// capture first lets the system move command take over the drag that started on a control.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);
        /// <summary>
        /// MyMouseMove sends WmSyscommand with ScMove + Htcaption (0xF012) as wParam, so the drag
        /// behaves like one started on a title bar.
        /// </summary>
        private const uint WmSyscommand = 0x112;
        private const uint ScMove = 0xF010;
        private const uint Htcaption = 2;
        /// <summary>
        /// _mainImage is used when both grids are visible. It and the next three images are rebuilt
        /// by InitBackImage whenever the skin changes.
        /// </summary>
        private Image _mainImage;
        private Image _mainImageLeft;
        private Image _mainImageRight;
        /// <summary>
        /// _userImage is the plain composed background, shown when neither grid is visible.
        /// </summary>
        private Image _userImage;
        /// <summary>
        /// DownAddress is the folder Xl saves into. It is set from the DOWN: setting (with the
        /// desktop as fallback when the folder is missing), or replaced by the folder picked in
        /// DownAllMenuItem_Click.
        /// </summary>
        public static string DownAddress;//下载地址
        private int _defaultSearch;
        /// <summary>
        /// SetFormColor is handed to the Setting form as a callback. Menu labels restore this
        /// ForeColor on mouse leave, so the new color also applies to hover resets.
        /// </summary>
        public void SetFormColor(Color color)
        {
            ForeColor = color;
        }
        /// <summary>
        /// SetLrcColor is also a Setting-form callback. panelFm.ForeColor is the color
        /// panelTotalTime_MouseDown resets every lyric label to after a backward seek.
        /// </summary>
        public void SetLrcColor(Color color)
        {
            panelFm.ForeColor = color;
        }
        public MainUi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts from the base form's creation parameters and ORs one extra style bit into them,
        /// keeping every style the base already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.Style = cp.Style | 0x00020000;
                return cp;
            }
        }

        /// <summary>
        /// The order matters. Xl must be initialised before InitSetting, because a SPEED line calls
        /// XL_SetSpeedLimit. InitSetting runs before InitForm and InitPlayer, and CheckUpdate runs
        /// last on a pool thread so the window can finish loading.
        /// </summary>
        private void MainUi_Load(object sender, EventArgs e)
        {
            InitXunlei();
            XiamiMusic.InitXiamiVip();
            //读取配置文件
            InitSetting();
            InitPlayer();
            InitForm();
            CheckUpdate();
        }

        /// <summary>
        /// Downloads the page at UpdateUrl + "latest". The regex captures the text between the
        /// file-name marker and the file-size marker, and characters 1 to 3 of the trimmed capture
        /// are read as the version. For example, a capture starting "V2.1" gives "2.1", which is
        /// compared with the first three characters of ProductVersion, such as "2.0". Since 2.1
        /// &gt; 2.0, the prompt is shown. A failed match, a short capture or a network error lands
        /// in the catch and shows the failure text.
        /// </summary>
        private void CheckUpdate()
        {
            ThreadPool.QueueUserWorkItem(a =>
            {
                try
                {
                    string message = CommonHelper.GetHtmlContent(Settings.Default.UpdateUrl + "latest");
                    Match match = Regex.Match(message, @"<meta content=.文件名:([\S\s]+?)文件大小");
                    string version = match.Groups[1].ToString().Trim().Substring(1, 3);
                    if (Convert.ToDouble(version) > Convert.ToDouble(Application.ProductVersion.Substring(0, 3)))
                    {
                        DialogResult result = MessageBox.Show(@"发现新的版本，是否更新？", @"提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (result == DialogResult.Yes)
                        {
                            Process.Start(CommonHelper.GetDefaultWebBrowserFilePath(),
                                Settings.Default.UpdateUrl + "download");
                        }
                        // Exit is called whether or not the user chose to open the download page,
                        // so a newer version found here ends this run.
                        Application.Exit();
                    }
                }
                catch (Exception)
                {
                    ControlThreadSafe(labFmState, () => labFmState.Text = @"检查更新失败！");
                }
            });
        }

        /// <summary>
        /// When setting.ini is missing, the Setting form is opened with both color callbacks and
        /// the method returns. The designer's bk_0 background and the default search option stay in
        /// place, and DownAddress is not assigned here.
        /// </summary>
        private void InitSetting()
        {
            string settingPath = Path.Combine(Application.StartupPath, "setting.ini");
            if (!File.Exists(settingPath))
            {
                Setting setting = new Setting();
                setting.Show();
                setting.SetFormColor = SetFormColor;
                setting.SetLrcColor = SetLrcColor;
                return;
            }
            bool isPic = false;
            // Each line is tested with Contains in the order of the branches, and the first match
            // wins. Replace strips every occurrence of the key, so "SPEED:12" gives "12". A
            // non-numeric value in SPEED, SEARCH, FORMCOLOR or LRCCOLOR makes Convert throw out of
            // Load.
            string[] txts = File.ReadAllLines(settingPath, Encoding.Default);
            foreach (string txt in txts)
            {
                if (txt.Contains("DOWN:"))
                {
                    string s = txt.Replace("DOWN:", "");
                    // If the saved folder no longer exists, downloads fall back to the user's
                    // desktop instead of failing at task creation.
                    DownAddress = Directory.Exists(s) ? s : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                else if (txt.Contains("SPEED:"))
                {
                    // The stored number is multiplied by 100 before it reaches Xl. For example,
                    // "SPEED:5" sets a limit of 500.
                    Xl.XL_SetSpeedLimit(Convert.ToInt32(txt.Replace("SPEED:", "")) * 100);
                }
                else if (txt.Contains("NUM:"))
                {

                }
                else if (txt.Contains("SEARCH:"))
                {
                    // Values 0 to 4 map to the five option names used by Search, PlaySong and
                    // AddDownTask. Any other value leaves _searchOption at its current value,
                    // which is "虾米音乐" by default, though labSearch is still refreshed.
                    int i = Convert.ToInt32(txt.Replace("SEARCH:", ""));
                    _defaultSearch = i;
                    switch (i)
                    {
                        case 0:
                            _searchOption = "虾米音乐";
                            break;
                        case 1:
                            _searchOption = "百度音乐";
                            break;
                        case 2:
                            _searchOption = "网盘搜索";
                            break;
                        case 3:
                            _searchOption = "SoundCloud";
                            break;
                        case 4:
                            _searchOption = "Mrtzcmp3";
                            break;
                    }
                    labSearch.Text = _searchOption;
                }
                else if (txt.Contains("FORMCOLOR:"))
                {
                    // The value is read as a packed ARGB integer through Color.FromArgb(int), so
                    // it must be the integer form of the color, not a name.
                    ForeColor = Color.FromArgb(Convert.ToInt32(txt.Replace("FORMCOLOR:", "")));
                }
                else if (txt.Contains("LRCCOLOR:"))
                {
                    panelFm.ForeColor = Color.FromArgb(Convert.ToInt32(txt.Replace("LRCCOLOR:", "")));
                }
                else if (txt.Contains("PIC:"))
                {
                    // isPic records that a PIC line existed, so the default bk_0 background is
                    // built further down only when there was none. A saved path that no longer
                    // exists falls back to bk_0 here.
                    isPic = true;
                    string s = txt.Replace("PIC:", "");
                    if (File.Exists(s))
                    {
                        InitBackImage(Image.FromFile(s), true);
                    }
                    else
                    {
                        InitBackImage(Resources.bk_0, true);
                    }
                }
            }
            // InitBackImage is called with isInit true, which also hides both grids and shows the
            // plain composed image at startup.
            if (!isPic)
            {
                InitBackImage(Resources.bk_0, true);
            }
        }


        /// <summary>
        /// XL_Init must succeed before any task call. On failure the application is asked to exit.
        /// </summary>
        private void InitXunlei()
        {
            bool succeed = Xl.XL_Init();
            if (!succeed)
                Application.Exit();
        }

        /// <summary>
        /// child_Click runs this on a pool thread with isFirst true, and PlaySong posts it to the
        /// UI thread with isFirst false when an FM list is used up. It resets the play index to 0
        /// and turns on FM mode, which changes how PlaySong advances. It then fetches a fresh list
        /// for the channel shown in labFmOption and loads it into the grid.
        /// </summary>
        private void InitFm(bool isFirst)
        {
            _currentPlayIndex = 0;
            _isFmMode = true;
            if (_songResultsList != null)
            {
                _songResultsList.Clear();
            }
            _songResultsList = XiamiMusic.GetFmLists(labFmOption.Text.Trim());
            LoadResultsToDgv();
            if (isFirst)
            {
                if (_songResultsList == null)
                {
                    return;
                }
                if (_songResultsList.Count > 0)
                {
                    // Only the first load starts playback, and it does so on the UI thread through
                    // BeginInvoke because this method may be running on a pool thread. A refill
                    // leaves _currentPlayIndex at 0, so the next media-end or Next click plays the
                    // first song of the new list.
                    BeginInvoke(new MethodInvoker(() => PlaySong(0)));
                }
            }
        }

        /// <summary>
        /// Every top-level fmMenu item is cast to ToolStripMenuItem, and its drop-down items, the
        /// channel names, get child_Click. progressTimer starts here with no Interval set in the
        /// designer, so it ticks at the Timer default of 100 ms.
        /// </summary>
        private void InitForm()
        {
            ToolStripItemCollection toolStripItems = fmMenu.Items;
            foreach (ToolStripMenuItem downMenuItem in toolStripItems)
            {
                ToolStripItemCollection toolsStripItem = downMenuItem.DropDownItems;
                foreach (ToolStripMenuItem item in toolsStripItem)
                {
                    item.Click += child_Click;
                }
            }
            labSongName.Text = "";
            progressTimer.Start();
            //允许窗体拖动
            MouseDown += MyMouseMove;
            // The form, the lyric panel and the song-info panel all start a window drag on left
            // mouse down. Other controls keep their own mouse handling.
            panelFm.MouseDown += MyMouseMove;
            panelCurrentSongInfo.MouseDown += MyMouseMove;
        }

        /// <summary>
        /// The clicked item's text becomes the channel name that InitFm passes to GetFmLists, so
        /// menu texts must be valid channel names.
        /// </summary>
        private void child_Click(object sender, EventArgs e)
        {
            labFmOption.Text = ((ToolStripMenuItem)sender).Text;
            labFmState.Text = "正在切换频道...";
            ThreadPool.QueueUserWorkItem(a => InitFm(true));
        }

        /// <summary>
        /// Builds the plain background (_userImage) and three 985x680 variants. _mainImage is used
        /// with both grids shown, _mainImageLeft with only the search grid, and _mainImageRight
        /// with only the download grid. isInit also hides both grids and shows the plain image.
        /// </summary>
        private void InitBackImage(Image userImage, bool isInit)
        {

            // The user image is composed with the top strip first, and that result is what the
            // three grid-specific variants are built from.
            DealImage dealImage = new DealImage();
            Image backC = dealImage.AddImage(userImage, Resources.main_bg_top);
            _userImage = backC;
            string text = "";
            // The clipboard is used to get three Bitmap objects from the composed image. Any text
            // already there is saved here and put back at the end. Other clipboard formats are
            // replaced by the image and not restored.
            if (Clipboard.ContainsText())
            {
                text = Clipboard.GetText();
            }
            Clipboard.SetDataObject(backC);
            IDataObject iData = Clipboard.GetDataObject();
            if (iData != null && iData.GetDataPresent(DataFormats.Bitmap))
            {
                Bitmap bmpA = (Bitmap)iData.GetData(DataFormats.Bitmap);
                Bitmap bmpAL = (Bitmap)iData.GetData(DataFormats.Bitmap);
                Bitmap bmpAR = (Bitmap)iData.GetData(DataFormats.Bitmap);
                // Each variant is scaled to the 985x680 client size set in the designer and
                // combined with its own frame resource (main_bg, main_bg_left or main_bg_right).
                _mainImage = dealImage.ZoomAuto(bmpA, 985, 680, Resources.main_bg);
                _mainImageLeft = dealImage.ZoomAuto(bmpAL, 985, 680, Resources.main_bg_left);
                _mainImageRight = dealImage.ZoomAuto(bmpAR, 985, 680, Resources.main_bg_right);
            }
            // When isInit is false (a skin change), grid visibility is left as it is, and
            // picSkin_Click chooses which of the four images to show.
            if (isInit)
            {
                BackgroundImage = backC;
                myDownGrid.Visible = mySearchGrid.Visible = false;
            }
            GC.Collect();
            if (string.IsNullOrEmpty(text))
                return;
            Clipboard.SetText(text);
        }

        /// <summary>
        /// panelTotalVolume is 100 px wide, so a width of 80 on panelVolume shows the same 80
        /// percent given to the player. _currentVolume keeps that value for unmute and icon choice.
        /// Shuffle off with _loopType 1 puts the player in sequential mode to match the label text.
        /// </summary>
        private void InitPlayer()
        {
            panelVolume.Width = 80;
            axWindowsMediaPlayer1.settings.volume = 80;
            _currentVolume = 80;
            picPlay.Image = Resources.play;
            axWindowsMediaPlayer1.settings.setMode("shuffle", false);
            picPlayMode.Image = Resources.shunxu;
            labCurrentMode.Text = "顺序播放";
            _loopType = 1;
        }

        /// <summary>
        /// Only the left button starts a move, so right-click menus on panelFm and the info panel
        /// still work.
        /// </summary>
        private void MyMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WmSyscommand, ScMove + Htcaption, 0);
            }
        }

        #region Mini播放器

        /// <summary>
        /// Xl is uninitialised before exit so the engine is shut down while the process is still
        /// running.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            picClose.Image = Resources.btn_close_down;
            Xl.XL_UnInit();
            Application.Exit();
        }

        private void picClose_MouseEnter(object sender, EventArgs e)
        {
            picClose.Image = Resources.btn_close_highlight;
        }

        private void picClose_MouseLeave(object sender, EventArgs e)
        {
            picClose.Image = Resources.btn_close_normal;
        }

        private void picMin_Click(object sender, EventArgs e)
        {
            picMin.Image = Resources.btn_mini_down;
            WindowState = FormWindowState.Minimized;
        }

        private void picMin_MouseEnter(object sender, EventArgs e)
        {
            picMin.Image = Resources.btn_mini_highlight;
        }

        private void picMin_MouseLeave(object sender, EventArgs e)
        {
            picMin.Image = Resources.btn_mini_normal;
        }

        /// <summary>
        /// PlaySong has already moved _currentPlayIndex past the song it started, so in sequential
        /// and FM play the current song sits at index - 1. For example, playing index 4 leaves 5,
        /// and 4 is downloaded. An index of 0 wraps to the last entry, so after the list wraps, the
        /// last song is taken.
        /// </summary>
        private void picLike_Click(object sender, EventArgs e)
        {
            // These two sources return early and add no task from the like button.
            if (_searchOption == "Mrtzcmp3" || _searchOption == "SoundCloud")
            {
                return;
            }
            if (_songResultsList == null)
            {
                return;
            }
            int index = _currentPlayIndex - 1;
            if (index <= -1)
            {
                index = _songResultsList.Count - 1;
            }
            if (index < 0 || _songResultsList.Count - 1 < index)
            {
                return;
            }
            bool result = AddDownTask(_songResultsList[index], false);
            if (!result)
            {
                labFmState.Text = @"添加失败！";
            }
            myDownGrid.Show();
            // The icon flips between fav and shou on each click, and the hover handlers leave the
            // fav image alone so the liked state stays visible.
            picLike.Image = IsImageSame(picLike.Image, Resources.fav) ? Resources.shou : Resources.fav;
            // Showing the download grid means the background must switch to a variant with the
            // right-side frame: _mainImage if search results are also shown, otherwise
            // _mainImageRight.
            BackgroundImage = mySearchGrid.Visible ? _mainImage : _mainImageRight;
        }

        private void picLike_MouseEnter(object sender, EventArgs e)
        {
            if (IsImageSame(picLike.Image, Resources.fav))
            {
                return;
            }
            picLike.Image = Resources.shouhover;
        }

        private void picLike_MouseLeave(object sender, EventArgs e)
        {
            if (IsImageSame(picLike.Image, Resources.fav))
            {
                return;
            }
            picLike.Image = Resources.shou;
        }

        private void picPre_MouseEnter(object sender, EventArgs e)
        {
            picPre.Image = Resources.prevhover;
        }

        private void picPre_MouseLeave(object sender, EventArgs e)
        {
            picPre.Image = Resources.prev;
        }
        private void picNext_MouseEnter(object sender, EventArgs e)
        {
            picNext.Image = Resources.nexthover;
        }

        private void picNext_MouseLeave(object sender, EventArgs e)
        {
            picNext.Image = Resources.next;
        }
        /// <summary>
        /// The current icon decides the action: a play or playhover image starts playback, and
        /// anything else pauses. The zanhover image set on play is later replaced by
        /// progressTimer_Tick, which sets the icon from _isPlay on every tick.
        /// </summary>
        private void picPlay_Click(object sender, EventArgs e)
        {
            if (IsImageSame(picPlay.Image, Resources.play) | IsImageSame(picPlay.Image, Resources.playhover))
            {
                picPlay.Image = Resources.zanhover;
                axWindowsMediaPlayer1.Ctlcontrols.play();
            }
            else
            {
                picPlay.Image = Resources.playhover;
                axWindowsMediaPlayer1.Ctlcontrols.pause();
            }
        }

        /// <summary>
        /// Both images are encoded to JPEG in memory and their buffers compared byte by byte, with
        /// a length mismatch returning false at once. Two null images count as different. The icon
        /// handlers rely on this to tell which resource is showing, and every hover or click pays
        /// for two encodes.
        /// </summary>
        private bool IsImageSame(Image img1, Image img2)
        {
            if (img1 == null && img2 == null) return false;
            MemoryStream ms = new MemoryStream();
            if (img1 != null) img1.Save(ms, ImageFormat.Jpeg);
            byte[] imageByte1 = ms.GetBuffer();
            MemoryStream ms2 = new MemoryStream();
            img2.Save(ms2, ImageFormat.Jpeg);
            byte[] imageByte2 = ms2.GetBuffer();
            if (imageByte1.Length != imageByte2.Length)
            {
                return false;
            }
            for (int i = 0; i < imageByte1.Length; i++)
            {
                if (imageByte1[i] != imageByte2[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only the zan and play images switch to their hover forms. Any other image, such as an
        /// already-hovered one, is left as it is.
        /// </summary>
        private void picPlay_MouseEnter(object sender, EventArgs e)
        {
            if (IsImageSame(picPlay.Image, Resources.zan))
            {
                picPlay.Image = Resources.zanhover;
            }
            else if (IsImageSame(picPlay.Image, Resources.play))
            {
                picPlay.Image = Resources.playhover;
            }
        }

        private void picPlay_MouseLeave(object sender, EventArgs e)
        {
            if (IsImageSame(picPlay.Image, Resources.zanhover))
            {
                picPlay.Image = Resources.zan;
            }
            else if (IsImageSame(picPlay.Image, Resources.playhover))
            {
                picPlay.Image = Resources.play;
            }
        }

        /// <summary>
        /// _isPlay is set by PlayStateChange and PlaySong and read by progressTimer_Tick, which
        /// redraws the play button from it on every tick.
        /// </summary>
        private bool _isPlay;
        /// <summary>
        /// The progress bar width is 970 / duration * position, matching the 970 px track. For
        /// example, a 200 s song at 50 s gives 242.5, so the width is 242. The lyric part advances
        /// _currentLabelIndex by at most one label per tick. Once the position passes that label's
        /// timestamp, the label becomes the large OrangeRed line and the previous one goes back to
        /// size 14 in LightSeaGreen.
        /// </summary>
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            picPlay.Image = _isPlay ? Resources.zan : Resources.play;
            if (axWindowsMediaPlayer1.currentMedia == null)
            {
                return;
            }
            double total = axWindowsMediaPlayer1.currentMedia.duration;
            _current = axWindowsMediaPlayer1.Ctlcontrols.currentPosition;
            double x = 970 / total * _current;
            panelCurrentTime.Width = (int)x;
            labTotalTime.Text = "|  " + axWindowsMediaPlayer1.currentMedia.durationString;
            labCurrentTime.Text = axWindowsMediaPlayer1.Ctlcontrols.currentPositionString;
            if (_times == null)
            {
                return;
            }
            // Lyrics with one timestamp or none are not highlighted, and the index check stops the
            // walk after the last label or if fewer labels than times were added.
            if (_times.Length <= 1)
            {
                return;
            }
            if (_currentLabelIndex >= _times.Length || _currentLabelIndex >= panelFm.Controls.Count)
            {
                return;
            }
            double totalTime = _lrc.GetNumberTime(_times[_currentLabelIndex]);
            if (_current <= totalTime) return;
            panelFm.Controls[_currentLabelIndex].ForeColor = Color.OrangeRed;
            panelFm.Controls[_currentLabelIndex].Font = new Font("微软雅黑", 15);
            if (_currentLabelIndex >= 1)
            {
                panelFm.Controls[_currentLabelIndex - 1].ForeColor = Color.LightSeaGreen;
                panelFm.Controls[_currentLabelIndex - 1].Font = new Font("微软雅黑", 14);
            }
            _currentLabelIndex++;
        }

        /// <summary>
        /// timerForLrc calls this every 250 ms while playing or buffering. It finds the line i
        /// whose interval [t(i), t(i+1)) contains the position. It computes y, the shift that would
        /// centre that label vertically in panelFm, then subtracts the part of the distance to the
        /// next line that matches the elapsed fraction of the interval, so the text scrolls
        /// smoothly. If no interval contains the position, y stays 0 and nothing moves.
        /// </summary>
        private void ChangeLrcPosition()
        {
            if (_times == null)
            {
                return;
            }
            //遍历控件找出需要移动到的hang的距离
            int y = 0;
            for (int i = 0; i < panelFm.Controls.Count; i++)
            {
                if (i == panelFm.Controls.Count - 1)
                {
                }
                else
                {
                    // Times and labels are matched by position. Both come from the same Lyric
                    // object in ShowLrc, one label per text line, so index i refers to the same
                    // lyric line in each.
                    if (_current >= _lrc.GetNumberTime(_times[i]) && _current < _lrc.GetNumberTime(_times[i + 1]))
                    {
                        // upValue is the Top a label would need to sit centred vertically in the
                        // panel. For example, with a panel height of 485 and a label height of 24,
                        // it is 242 - 12 = 230.
                        int upValue = panelFm.Height / 2 - (panelFm.Controls[i].Height) / 2;
                        y = upValue - panelFm.Controls[i].Top;
                        // distance is how far to scroll from this line to the next. The cases
                        // correct for labels that are one, two or three text rows high, as set in
                        // ShowLrc: Font.Height + 4 per row. For example, with 1-row labels of
                        // height 24 spaced 5 apart, distance is 29. After 1 s of a 2 s span, y drops
                        // by a further 14 px.
                        double totalTime = _lrc.GetNumberTime(_times[i + 1]) - _lrc.GetNumberTime(_times[i]);
                        double currentTime = _current - _lrc.GetNumberTime(_times[i]);
                        double distance;
                        if (panelFm.Controls[i + 1].Height == Font.Height + 4 && panelFm.Controls[i].Height == (Font.Height + 4) * 2)
                        {
                            distance = panelFm.Controls[i + 1].Top - panelFm.Controls[i + 1].Height / 2 - panelFm.Controls[i].Top;
                        }
                        else if (panelFm.Controls[i + 1].Height == (Font.Height + 4) * 2 && panelFm.Controls[i].Height == Font.Height + 4)
                        {
                            distance = panelFm.Controls[i + 1].Top - panelFm.Controls[i].Top + panelFm.Controls[i].Height / 2-1;
                        }
                        else if (panelFm.Controls[i + 1].Height == (Font.Height + 4) * 3 && panelFm.Controls[i].Height == (Font.Height + 4) * 2)
                        {
                            distance = panelFm.Controls[i + 1].Top - panelFm.Controls[i].Top + (panelFm.Controls[i + 1].Height / 2 - panelFm.Controls[i].Height / 2 );
                        }
                        else if (panelFm.Controls[i + 1].Height == (Font.Height + 4) * 3 || panelFm.Controls[i].Height == (Font.Height + 4) * 3)
                        {
                            distance = panelFm.Controls[i + 1].Top - panelFm.Controls[i].Top + (panelFm.Controls[i + 1].Height / 2 - panelFm.Controls[i].Height / 2);
                        }
                        else
                        {
                            distance = panelFm.Controls[i + 1].Top - panelFm.Controls[i].Top;
                        }
                        y -= (int)((distance / totalTime) * currentTime);
                        break;
                    }
                }
            }

            // Every label except the last gets the same offset y, so the block keeps its spacing
            // and only its position on the panel changes.
            for (int i = 0; i < panelFm.Controls.Count; i++)
            {
                if (i == panelFm.Controls.Count - 1)
                {
                }
                else if (_current >= _lrc.GetNumberTime(_times[i]) && _current < _lrc.GetNumberTime(_times[i + 1]))
                {
                    panelFm.Controls[i].Location = new Point(panelFm.Controls[i].Location.X, panelFm.Controls[i].Location.Y + y);
                }
                else
                {
                    panelFm.Controls[i].Location = new Point(panelFm.Controls[i].Location.X, panelFm.Controls[i].Location.Y + y);
                }
            }
        }
        /// <summary>
        /// The click's X is mapped back to seconds as duration / 970 * X. For example, a 200 s song
        /// clicked at X 485 seeks to 100 s. panelCurrentTime also sends its clicks here, and it
        /// starts at the same left edge (x 5), so the same X means the same time.
        /// </summary>
        private void panelTotalTime_MouseDown(object sender, MouseEventArgs e)
        {
            double total = axWindowsMediaPlayer1.currentMedia.duration;
            int x = e.Location.X;
            double value = total / 970 * x;
            // A backward seek resets every label to the panel's lyric color and size 14, and
            // restarts highlighting from label 0. progressTimer_Tick then moves forward again one
            // label per tick. A forward seek keeps the index and lets the timer catch up.
            if (value < _current)
            {
                _currentLabelIndex = 0;
                for (int i = 0; i < panelFm.Controls.Count; i++)
                {
                    panelFm.Controls[i].ForeColor = panelFm.ForeColor;
                    panelFm.Controls[i].Font = new Font("微软雅黑", 14);
                }
            }
            axWindowsMediaPlayer1.Ctlcontrols.currentPosition = value;
            panelCurrentTime.Width = x;
            labTotalTime.Text = "|  " + axWindowsMediaPlayer1.currentMedia.durationString;
            labCurrentTime.Text = axWindowsMediaPlayer1.Ctlcontrols.currentPositionString;
        }

        private void panelTotalTime_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void panelTotalTime_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The input is taken and the box cleared before the empty check, so an empty search also
        /// leaves an empty box. The button and box are disabled only for a real search, and
        /// LoadResultsToDgv enables them again in every outcome. FM mode is switched off so
        /// PlaySong uses the loop modes, and the page resets to 1 for a new query.
        /// </summary>
        private void picSearch_Click(object sender, EventArgs e)
        {
            string searchText = txtSearch.Text.Trim();
            txtSearch.Text = "";
            labFmState.Text = @"正在搜索...";
            _isFmMode = false;
            if (string.IsNullOrEmpty(searchText))
            {
                labFmState.Text = @"输入为空！";
                return;
            }
            picSearch.Enabled = false;
            txtSearch.Enabled = false;
            _searchText = searchText;
            _page = 1;
            ThreadPool.QueueUserWorkItem(a => Search());
        }

        /// <summary>
        /// Runs on a pool thread. Pasted links are recognised before the chosen source is used. The
        /// collection check must come first because a collection link also contains
        /// "xiami.com/song/". The second argument to GetAlbumAndCollect (3, 1 or 0) tells it which
        /// kind of id it gets, and the lookbehind regex takes the digits after "id/", "album/" or
        /// "song/".
        /// </summary>
        private void Search()
        {
            //搜索请求
            if (_songResultsList != null)
            {
                // The previous list is emptied before the new one is fetched. If _searchOption
                // matches no case, the emptied list stays, and LoadResultsToDgv reports no
                // results.
                _songResultsList.Clear();
            }
            if (_searchText.Contains("xiami.com/song/showcollect/id/"))//虾米精选专辑
            {
                string id = Regex.Match(_searchText, @"(?<=id/)\d+").Value;
                _songResultsList = XiamiMusic.GetAlbumAndCollect(id, 3);
            }
            else if (_searchText.Contains("xiami.com/album/"))//虾米专辑
            {
                string id = Regex.Match(_searchText, @"(?<=album/)\d+").Value;
                _songResultsList = XiamiMusic.GetAlbumAndCollect(id, 1);
            }
            else if (_searchText.Contains("xiami.com/song/"))//虾米单曲
            {
                string id = Regex.Match(_searchText, @"(?<=song/)\d+").Value;
                _songResultsList = XiamiMusic.GetAlbumAndCollect(id, 0);
            }
            else
            {
                switch (_searchOption)
                {
                    case "虾米音乐":
                        _songResultsList = XiamiMusic.GetSearchResult(_searchText, _page);
                        break;
                    case "百度音乐":
                        _songResultsList = BaiduMusic.GetSearchResult(_searchText, _page);
                        break;
                    case "网盘搜索":
                        _songResultsList = PanMusic.GetSearchResult(_searchText, _page);
                        break;
                    case "SoundCloud":
                        _songResultsList = SoundCloudMusic.GetSearchResult(_searchText, _page);
                        break;
                    case "Mrtzcmp3":
                        _songResultsList = MrtzcMusic.GetSearchResult(_searchText, _page);
                        break;
                }
            }
            LoadResultsToDgv();
        }

        /// <summary>
        /// Null and empty results both show one placeholder row with an empty Id, which the
        /// double-click and menu handlers skip. They also reset _page to 1, so a failed next page
        /// starts over. A non-empty list is written with Id equal to the list position, so the
        /// grid's Id cell is how every handler finds a song in _songResultsList.
        /// </summary>
        private void LoadResultsToDgv()
        {
            if (_songResultsList == null)
            {
                ControlThreadSafe(mySearchGrid, () =>
                {
                    _page = 1;
                    mySearchGrid.Rows.Clear();
                    mySearchGrid.Rows.Add("", @"没有搜索到任何结果！", @"请更换关键词", "", "", "");
                });
                ControlThreadSafe(labFmState, () => labFmState.Text = @"没有返回结果！");
                ControlThreadSafe(picSearch, () => picSearch.Enabled = true);
                ControlThreadSafe(txtSearch, () => txtSearch.Enabled = true);
            }
            else if (_songResultsList.Count <= 0)
            {
                ControlThreadSafe(mySearchGrid, () =>
                {
                    _page = 1;
                    mySearchGrid.Rows.Clear();
                    mySearchGrid.Rows.Add("", @"没有搜索到任何结果！", @"请更换关键词", "", "", "");
                    ControlThreadSafe(picSearch, () => picSearch.Enabled = true);
                    ControlThreadSafe(txtSearch, () => txtSearch.Enabled = true);
                });
                ControlThreadSafe(labFmState, () => labFmState.Text = @"没有返回结果！");
            }
            else
            {
                ControlThreadSafe(mySearchGrid, () => mySearchGrid.Rows.Clear());
                int i = 0;
                // i is read inside the delegate but incremented after ControlThreadSafe returns.
                // Invoke and the direct call both run the delegate before returning, so each row
                // gets the index it was built for. A null entry adds no row but still uses up an
                // index, so Ids keep matching list positions.
                foreach (SongResult result in _songResultsList)
                {
                    ControlThreadSafe(mySearchGrid, () =>
                        {
                            if (result != null)
                                mySearchGrid.Rows.Add(i, result.Name, result.Artist, result.Time, result.Size,
                                                      result.BitRate);
                        });
                    ++i;
                }
                // Showing results switches the background to a variant with the left frame:
                // _mainImage if the download grid is also visible, otherwise _mainImageLeft.
                ControlThreadSafe(this, () => BackgroundImage = myDownGrid.Visible ? _mainImage : _mainImageLeft);
                ControlThreadSafe(mySearchGrid, () => mySearchGrid.Visible = true);
                ControlThreadSafe(picSearch, () => picSearch.Enabled = true);
                ControlThreadSafe(txtSearch, () => txtSearch.Enabled = true);
                ControlThreadSafe(picSearch, () => labFmState.Text = @"搜索完毕！");
            }
        }

        /// <summary>
        /// Runs the delegate through the control's synchronous Invoke when called from another
        /// thread, and directly on the UI thread. A null control or delegate does nothing. Any
        /// exception from the update is written to the console and dropped, so a failed UI update
        /// does not stop the caller's loop or pool thread.
        /// </summary>
        private void ControlThreadSafe(Control control, MethodInvoker function)
        {
            try
            {
                if (function == null || control == null)
                    return;
                if (control.InvokeRequired)
                    control.Invoke(function);
                else
                {
                    function();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        #endregion

        #region 播放语言

        /// <summary>
        /// The menu labels share these handlers. Leaving restores the form's ForeColor, so a color
        /// chosen in the settings also applies after hovering.
        /// </summary>
        private void labMenu_MouseEnter(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.ForeColor = Color.Orange;
        }

        private void labMenu_MouseLeave(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.ForeColor = ForeColor;
        }

        #endregion

        #region 换肤

        private void picSkin_MouseEnter(object sender, EventArgs e)
        {
            picSkin.Image = Resources.btn_Skin_highlight;
        }

        private void picSkin_MouseLeave(object sender, EventArgs e)
        {
            picSkin.Image = Resources.btn_Skin_normal;
        }


        /// <summary>
        /// The four backgrounds are rebuilt without hiding the grids, then the one matching the
        /// current grid visibility is shown. The path is saved only by rewriting an existing PIC
        /// line in setting.ini, so if the file or the line is missing, the new skin is not kept for
        /// the next start.
        /// </summary>
        private void picSkin_Click(object sender, EventArgs e)
        {
            picSkin.Image = Resources.btn_Skin_down;
            DialogResult result = openImage.ShowDialog();
            if (result != DialogResult.OK) return;
            Image image = Image.FromFile(openImage.FileName);
            InitBackImage(image, false);
            if (myDownGrid.Visible)
            {
                BackgroundImage = mySearchGrid.Visible ? _mainImage : _mainImageRight;
            }
            else
            {
                BackgroundImage = mySearchGrid.Visible ? _mainImageLeft : _userImage;
            }
            string settingPath = Path.Combine(Application.StartupPath, "setting.ini");
            if (!File.Exists(settingPath)) return;
            string[] txts = File.ReadAllLines(settingPath, Encoding.Default);
            for (int i = 0; i < txts.Length; i++)
            {
                string txt = txts[i];
                if (txt.Contains("PIC:"))
                {
                    txts[i] = "PIC:" + openImage.FileName;
                }
            }
            File.WriteAllLines(settingPath, txts, Encoding.Default);
        }

        #endregion

        #region 音量相关

        private void panelTotalVolume_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void panelTotalVolume_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The click's X on the 100 px track is used directly as the volume, from 0 to 100, and
        /// also as the filled width. The icon thresholds are above 67 for full, 34 to 67 for
        /// medium, 1 to 33 for low and 0 for muted. For example, a click at X 50 sets volume 50 and
        /// shows sound_1. panelVolume starts at the same left edge, so its clicks map the same way.
        /// </summary>
        private void panelTotalVolume_MouseDown(object sender, MouseEventArgs e)
        {
            int volume = e.Location.X;
            _currentVolume = volume;
            panelVolume.Width = volume;
            axWindowsMediaPlayer1.settings.volume = volume;
            if (volume > 67)
            {
                picVolume.Image = Resources.sound;
            }
            else if (volume > 33)
            {
                picVolume.Image = Resources.sound_1;
            }
            else if (volume > 0)
            {
                picVolume.Image = Resources.sound_3;
            }
            else if (volume == 0)
            {
                picVolume.Image = Resources.sound_2;
            }
        }

        /// <summary>
        /// The muted hover icon serves as the mute flag. The cursor is over the icon when it is
        /// clicked, so the hover image is the one being compared. Muting sets the player and bar to
        /// 0 but leaves _currentVolume alone, so unmuting can restore the earlier level.
        /// </summary>
        private void picVolume_Click(object sender, EventArgs e)
        {
            if (IsImageSame(picVolume.Image, Resources.sound_2hover))
            {
                panelVolume.Width = _currentVolume;
                axWindowsMediaPlayer1.settings.volume = _currentVolume;
                ChangeHoverVolume();
            }
            else
            {
                picVolume.Image = Resources.sound_2hover;
                panelVolume.Width = 0;
                axWindowsMediaPlayer1.settings.volume = 0;
            }
        }

        private void picVolume_MouseEnter(object sender, EventArgs e)
        {
            ChangeHoverVolume();
        }

        /// <summary>
        /// Uses the same thresholds as the volume click, with the hover icons, and is based on the
        /// last chosen level rather than the player's current volume.
        /// </summary>
        private void ChangeHoverVolume()
        {
            int volume = _currentVolume;
            if (volume > 67)
            {
                picVolume.Image = Resources.soundhover;
            }
            else if (volume > 33)
            {
                picVolume.Image = Resources.sound_1hover;
            }
            else if (volume > 0)
            {
                picVolume.Image = Resources.sound_3hover;
            }
            else if (volume == 0)
            {
                picVolume.Image = Resources.sound_2hover;
            }
        }

        private void picVolume_MouseLeave(object sender, EventArgs e)
        {
            ChangeVolume();
        }

        /// <summary>
        /// Uses the same thresholds as ChangeHoverVolume, with the normal icons, and runs when the
        /// mouse leaves the icon.
        /// </summary>
        private void ChangeVolume()
        {
            int volume = _currentVolume;
            if (volume > 67)
            {
                picVolume.Image = Resources.sound;
            }
            else if (volume > 33)
            {
                picVolume.Image = Resources.sound_1;
            }
            else if (volume > 0)
            {
                picVolume.Image = Resources.sound_3;
            }
            else if (volume == 0)
            {
                picVolume.Image = Resources.sound_2;
            }
        }

        #endregion


        #region 搜索相关

        /// <summary>
        /// The four backgrounds cover each visibility pair: both grids give _mainImage, search only
        /// gives _mainImageLeft, downloads only give _mainImageRight, and neither gives _userImage.
        /// Hiding or showing the search grid picks from that table.
        /// </summary>
        private void labSearch_Click(object sender, EventArgs e)
        {
            if (mySearchGrid.Visible)
            {
                mySearchGrid.Visible = false;
                BackgroundImage = myDownGrid.Visible ? _mainImageRight : _userImage;
            }
            else
            {
                mySearchGrid.Visible = true;
                BackgroundImage = myDownGrid.Visible ? _mainImage : _mainImageLeft;
            }
        }

        /// <summary>
        /// _loopType 1 means sequential, 2 shuffle and 3 repeat-one. PlaySong uses it to choose the
        /// next index, and a repeat-one media end replays the same media.
        /// </summary>
        private int _loopType;
        /// <summary>
        /// The clicked item's text becomes the source key, so the menu texts must match the strings
        /// compared in Search, PlaySong, AddDownTask and the page handlers.
        /// </summary>
        private void searchOption_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            _searchOption = e.ClickedItem.Text;
            labSearch.Text = _searchOption;
        }

        /// <summary>
        /// Uses the same four-image table as labSearch_Click, seen from the download grid's side.
        /// </summary>
        private void labDown_Click(object sender, EventArgs e)
        {
            if (myDownGrid.Visible)
            {
                myDownGrid.Visible = false;
                BackgroundImage = mySearchGrid.Visible ? _mainImageLeft : _userImage;
            }
            else
            {
                myDownGrid.Visible = true;
                BackgroundImage = mySearchGrid.Visible ? _mainImage : _mainImageRight;
            }
        }
        #endregion

        /// <summary>
        /// Cycles 1 → 2 → 3 → 1, setting the player's mode flags, the label and the hover version
        /// of the icon, since the cursor is over it when clicking. The next song itself is chosen
        /// in PlaySong from _loopType.
        /// </summary>
        private void picPlayMode_Click(object sender, EventArgs e)
        {
            switch (_loopType)
            {
                case 1:
                    axWindowsMediaPlayer1.settings.setMode("shuffle", true);
                    picPlayMode.Image = Resources.suijihover;
                    labCurrentMode.Text = @"随机播放";
                    _loopType = 2;
                    break;
                case 2:
                    axWindowsMediaPlayer1.settings.setMode("loop", true);
                    picPlayMode.Image = Resources.danxunhover;
                    labCurrentMode.Text = @"循环播放";
                    _loopType = 3;
                    break;
                case 3:
                    axWindowsMediaPlayer1.settings.setMode("shuffle", false);
                    picPlayMode.Image = Resources.shunxunhover;
                    labCurrentMode.Text = @"顺序播放";
                    _loopType = 1;
                    break;

            }
        }

        /// <summary>
        /// The hover and leave handlers show the icon for the current _loopType, without changing
        /// it.
        /// </summary>
        private void picPlayMode_MouseEnter(object sender, EventArgs e)
        {
            switch (_loopType)
            {
                case 1:
                    picPlayMode.Image = Resources.shunxunhover;
                    break;
                case 2:
                    picPlayMode.Image = Resources.suijihover;
                    break;
                case 3:
                    picPlayMode.Image = Resources.danxunhover;
                    break;
            }
        }

        private void picPlayMode_MouseLeave(object sender, EventArgs e)
        {
            switch (_loopType)
            {
                case 1:
                    picPlayMode.Image = Resources.shunxu;
                    break;
                case 2:
                    picPlayMode.Image = Resources.suiji;
                    break;
                case 3:
                    picPlayMode.Image = Resources.danxun;
                    break;
            }
        }

        /// <summary>
        /// Opens the channel menu at the cursor. Its sub-items were wired to child_Click in
        /// InitForm.
        /// </summary>
        private void labFm_Click(object sender, EventArgs e)
        {
            fmMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }


        private void labCurrentMode_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.Orange;
        }

        private void labCurrentMode_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = ForeColor;
        }
        /// <summary>
        /// Lyric scrolling runs only while this 250 ms timer is on, and PlayStateChange starts and
        /// stops it.
        /// </summary>
        private void timerForLrc_Tick(object sender, EventArgs e)
        {
            ChangeLrcPosition();
        }

        /// <summary>
        /// Playing and buffering keep lyric scrolling on, and buffering also shows the play icon
        /// through _isPlay. On media end, the follow-up is queued with BeginInvoke so it runs after
        /// this event handler has returned. Repeat-one replays the loaded media, and every other
        /// mode calls PlaySong with the index PlaySong itself set earlier.
        /// </summary>
        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            switch (axWindowsMediaPlayer1.playState)
            {
                case WMPLib.WMPPlayState.wmppsPlaying:
                    _isPlay = true;
                    timerForLrc.Start();
                    break;
                case WMPLib.WMPPlayState.wmppsBuffering:
                    _isPlay = false;
                    timerForLrc.Start();
                    break;
                case WMPLib.WMPPlayState.wmppsMediaEnded:
                    _isPlay = false;
                    timerForLrc.Stop();
                    axWindowsMediaPlayer1.Ctlcontrols.stop();
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        if (_loopType == 3)
                        {
                            axWindowsMediaPlayer1.Ctlcontrols.play();
                        }
                        else
                            PlaySong(_currentPlayIndex);
                    }));
                    break;
                case WMPLib.WMPPlayState.wmppsPaused:
                    _isPlay = false;
                    timerForLrc.Stop();
                    break;
            }
        }

        /// <summary>
        /// Copies the shown "Artist - Name" text. Before any song has played, this is the empty
        /// string set in InitForm.
        /// </summary>
        private void labSongName_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(labSongName.Text);
        }

        /// <summary>
        /// Right-clicking the search label opens the source menu, while a left click toggles the
        /// search grid through labSearch_Click.
        /// </summary>
        private void labSearch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                searchOption.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// A missing URL, or one without "lrc" in it, sets _times to null, which turns off
        /// highlighting and scrolling for the song. The file is downloaded to "a.lrc" in the
        /// current directory, replacing the previous one, and read after a one-second wait. Then
        /// one label per text line is built into panelFm in the same order as _times.
        /// </summary>
        private void ShowLrc(string lrcUrl)
        {
            if (string.IsNullOrEmpty(lrcUrl))
            {
                _times = null;
                return;
            }
            if (!lrcUrl.Contains("lrc"))
            {
                _times = null;
                return;
            }
            //给歌词进行下载
            new WebClient().DownloadFile(lrcUrl, "a.lrc");
            Thread.Sleep(1000);
            _lrc = new Lyric("a.lrc");
            _txts = _lrc.LyricTextLine;
            _times = _lrc.LyricTimeLine;
            if (_txts == null)
            {
                return;
            }
            ControlThreadSafe(panelFm, () => panelFm.Controls.Clear());
            for (int i = 0; i < _txts.Length; i++)
            {
                string txt = _txts[i];
                Label lab = new Label
                    {
                        Text = txt,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Size = new Size(panelFm.Width, Font.Height + 4)
                    };
                // Labels start one row high (Font.Height + 4). Text wider than the usable width
                // (panel width minus 5) gets two rows, and text wider than twice that gets three.
                // For example, with a 636 px panel the limit is 631, so text 900 px wide gets two
                // rows and text 1300 px wide gets three. ChangeLrcPosition relies on these exact
                // heights.
                if (TextRenderer.MeasureText(txt, Font).Width > (panelFm.Width - 5) * 2)
                    lab.Height *= 3;
                else if (TextRenderer.MeasureText(txt, Font).Width > (panelFm.Width - 5))
                    lab.Height = lab.Height * 2;
                // The first label is centred vertically, and each later one goes 5 px below the
                // previous label's Bottom. The previous label is already in the panel because the
                // synchronous add below has completed before the next pass.
                lab.Location = new Point(0, panelFm.Controls.Count != 0
                                                ? panelFm.Controls[panelFm.Controls.Count - 1].Bottom + 5
                                                : panelFm.Height / 2 - lab.Height / 2);
                lab.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                ControlThreadSafe(panelFm, () => panelFm.Controls.Add(lab));
            }
        }

        /// <summary>
        /// The placeholder row has an empty Id and is ignored. Setting _currentPlayIndex first
        /// matters only briefly, because PlaySong replaces it with the next index.
        /// </summary>
        private void mySearchGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string id = mySearchGrid.Rows[e.RowIndex].Cells["Id"].Value.ToString();
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            _currentPlayIndex = Convert.ToInt32(id);
            PlaySong(Convert.ToInt32(id));
        }

        /// <summary>
        /// _current is the playback position in seconds, refreshed by progressTimer_Tick and read
        /// by the lyric code and the seek handler.
        /// </summary>
        private double _current;
        private string _searchText;
        private Lyric _lrc;
        private string[] _txts;
        /// <summary>
        /// _times holds the raw lyric timestamps, turned into seconds by _lrc.GetNumberTime, and is
        /// parallel to _txts and the labels in panelFm.
        /// </summary>
        private string[] _times;
        private List<SongResult> _songResultsList;
        private bool _isFmMode;
        /// <summary>
        /// _currentLabelIndex is the next lyric label to highlight. PlaySong and backward seeks
        /// reset it to 0.
        /// </summary>
        private int _currentLabelIndex;
        private int _currentVolume;
        private string _searchOption = "虾米音乐";
        /// <summary>
        /// _currentPlayIndex is not the playing song but the next one to play, as set at the end of
        /// PlaySong. picPre and picLike subtract from it for that reason.
        /// </summary>
        private int _currentPlayIndex;
        private int _page;
        /// <summary>
        /// _downGridIndex is the row index the next download will get. Rows are added to myDownGrid
        /// in this class only next to its increment, so a task's GridId stays its row.
        /// </summary>
        private int _downGridIndex;
        /// <summary>
        /// An index past the end is clamped to the last song, and an empty or missing list does
        /// nothing. The network-disk source opens the song's page in the browser instead of
        /// playing. Otherwise lyrics are loaded (a blocking download on the calling thread), the
        /// quality label picks HqUrl or LqUrl, playback starts, and the grid row with the same
        /// index is selected, which assumes grid rows match list positions.
        /// </summary>
        private void PlaySong(int index)
        {
            //首先判断搜索结果的列表是否为空
            if (_songResultsList == null)
            {
                return;
            }
            if (_songResultsList.Count == 0)
            {
                return;
            }
            if (index >= _songResultsList.Count)
            {
                index = _songResultsList.Count - 1;
            }
            picLike.Image = Resources.shou;
            SongResult srResult = _songResultsList[index];
            if (_searchOption == "网盘搜索")
            {
                Process.Start(CommonHelper.GetDefaultWebBrowserFilePath(), QuoteArgument(srResult.HqUrl));
                return;
            }
            _currentLabelIndex = 0;
            ShowLrc(srResult.LrcUrl); //获取并显示歌词
            labSongName.Text = srResult.Artist + @" - " + srResult.Name; //歌曲名字
            picSongpic.ImageLocation = srResult.PicUrl; //歌曲图片
            //播放
            axWindowsMediaPlayer1.URL = lbIsHq.Text == "高音质" ? srResult.HqUrl : srResult.LqUrl;
            axWindowsMediaPlayer1.Ctlcontrols.play();
            _isPlay = true;
            picPlay.Image = Resources.zan;
            //选中
            foreach (DataGridViewRow t in mySearchGrid.Rows)
            {
                t.Selected = false;
            }
            mySearchGrid.Rows[index].Selected = true;
            // In FM mode the index only moves forward. When it reaches Count, a refill is queued
            // and then posted to the UI thread, so the list is fetched again and the next play
            // starts at 0.
            if (_isFmMode)//虾米FM
            {
                _currentPlayIndex++;
                if (_currentPlayIndex != _songResultsList.Count)
                    return;
                ThreadPool.QueueUserWorkItem(
                    a => BeginInvoke(new MethodInvoker(() => InitFm(false))));
            }
            else
            {
                Random random = new Random();
                switch (_loopType)
                {
                    //顺序
                    case 1:
                        // Sequential mode wraps at the end. With 10 songs, playing index 9 gives
                        // 10, which becomes 0.
                        _currentPlayIndex = index + 1;
                        if (_currentPlayIndex == _songResultsList.Count)
                        {
                            _currentPlayIndex = 0;
                        }
                        break;
                    case 2:
                        // Shuffle picks any index from 0 to Count - 1, which can be the same song
                        // again. Repeat-one leaves the index unchanged.
                        _currentPlayIndex = random.Next(0, _songResultsList.Count);
                        break;
                    case 3:
                        break;
                }
            }
        }

        /// <summary>
        /// Wraps the URL in double quotes and turns any quote inside it into %22, so the browser
        /// gets it as one command-line argument. For example, a"b becomes "a%22b". A null URL gives
        /// null.
        /// </summary>
        private static string QuoteArgument(string url)
        {
            return url == null ? null : "\"" + url.Replace("\"", "%22") + "\"";
        }

        /// <summary>
        /// The cursor shows "No" while a search is running, because picSearch stays disabled until
        /// results load.
        /// </summary>
        private void picSearch_MouseEnter(object sender, EventArgs e)
        {
            picSearch.Image = Resources.search_hover;
            Cursor = picSearch.Enabled ? Cursors.Hand : Cursors.No;
        }

        private void picSearch_MouseLeave(object sender, EventArgs e)
        {
            picSearch.Image = Resources.search_normal;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// _currentPlayIndex already holds the next song, so Next just plays it. BeginInvoke defers
        /// the call until after the click has been handled.
        /// </summary>
        private void picNext_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    PlaySong(_currentPlayIndex);
                }));
        }

        /// <summary>
        /// Previous subtracts 2 because the stored index is one past the playing song. For example,
        /// playing index 3 leaves 4, and Previous plays 2. From the first song the result is -1,
        /// which is set to 0. A result of -2 comes from a wrapped index of 0 and selects the last
        /// song.
        /// </summary>
        private void picPre_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(() =>
                {
                    _currentPlayIndex--;
                    _currentPlayIndex--;
                    switch (_currentPlayIndex)
                    {
                        case -1:
                            _currentPlayIndex = 0;
                            break;
                        case -2:
                            _currentPlayIndex = _songResultsList.Count - 1;
                            break;
                    }
                    PlaySong(_currentPlayIndex);
                }));
        }

        /// <summary>
        /// labSetting's click is wired here as well, so both open a new settings window with the
        /// two color callbacks.
        /// </summary>
        private void picTitle_Click(object sender, EventArgs e)
        {
            Setting setting = new Setting();
            setting.Show();
            setting.SetFormColor = SetFormColor;
            setting.SetLrcColor = SetLrcColor;
        }

        /// <summary>
        /// Only the label text changes. PlaySong compares it with "高音质" when it picks the URL, so
        /// the new quality applies from the next song started.
        /// </summary>
        private void lbIsHq_Click(object sender, EventArgs e)
        {
            lbIsHq.Text = lbIsHq.Text == @"高音质" ? @"普通音质" : @"高音质";
        }

        /// <summary>
        /// The search-grid menu opens only on a right click with at least one selected row. Its
        /// items read the Id of the selected rows.
        /// </summary>
        private void mySearchGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (mySearchGrid.SelectedRows.Count <= 0)
            {
                return;
            }
            dgvMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        /// <summary>
        /// _list holds the download tasks still being tracked. Entries leave it on completion, on
        /// an error whose stop succeeds, or on user deletion, and the download timer polls every
        /// entry on each tick.
        /// </summary>
        private readonly List<TaskInfo> _list = new List<TaskInfo>();
        /// <summary>
        /// A row with an empty Id, a missing list or an out-of-range index ends the whole loop, so
        /// rows after it are not queued.
        /// </summary>
        private void DownMenuItem_Click(object sender, EventArgs e)
        {
            myDownGrid.Visible = true;
            BackgroundImage = _mainImage;
            foreach (DataGridViewRow row in mySearchGrid.SelectedRows)
            {
                //从mySearchGrid得到键值
                string text = row.Cells["Id"].Value.ToString();
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }
                int i = Convert.ToInt32(text);
                //添加到下载任务中
                if (_songResultsList == null)
                {
                    return;
                }
                if (_songResultsList.Count - 1 < i)
                {
                    return;
                }
                bool result = AddDownTask(_songResultsList[i], false);
                if (!result)
                {
                    labFmState.Text = @"添加失败！";
                }
            }
        }

        /// <summary>
        /// Network-disk results open in the browser and count as added. Otherwise the timer is
        /// switched on, and the saved name depends on the case: lossless gets "Artist - Name.flac",
        /// the Mrtzcmp3 source gets "Artist - Name.mp3", and others get the song id with .mp3,
        /// which ChangeId3 later saves under the artist-and-title name. The method returns false
        /// only when an exception is thrown. A task that fails to start returns true and adds no
        /// row.
        /// </summary>
        private bool AddDownTask(SongResult srResult, bool isExt)
        {
            try
            {
                if (_searchOption == "网盘搜索")
                {
                    Process.Start(CommonHelper.GetDefaultWebBrowserFilePath(), QuoteArgument(srResult.HqUrl));
                    return true;
                }
                timerForDown.Enabled = true;
                var fileName = srResult.Artist + @" - " + srResult.Name;
                var localName = ToFileName(fileName);
                var taskParam = new Xl.DownTaskParam
                    {
                        szTaskUrl = isExt ? srResult.ExtHqUrl : srResult.HqUrl,
                        szFilename = isExt ? localName + ".flac" : _searchOption == "Mrtzcmp3" ? localName + ".mp3" : ToFileName(srResult.SongId) + @".mp3",
                        szSavePath = DownAddress
                    };
                var taskIntPtr = Xl.XL_CreateTask(taskParam);
                var succeed = Xl.XL_StartTask(taskIntPtr);
                if (succeed)
                {
                    // The grid row and the TaskInfo are created together, and GridId takes the
                    // counter's current value. The timer relies on this to write each task's
                    // status into its own row.
                    ControlThreadSafe(myDownGrid, () => myDownGrid.Rows.Add(fileName, srResult.Size, "0%"));
                    _list.Add(new TaskInfo
                        {
                            GridId = _downGridIndex,
                            DwDownTaskInfo = new Xl.DownTaskInfo(),
                            SrResult = srResult,
                            TaskParam = taskParam,
                            TaskIntPtr = taskIntPtr
                        });
                    _downGridIndex++;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the first selected row's Id as the list index. The menu opens only with a selected
        /// row.
        /// </summary>
        private void CopyNameMenuItem_Click(object sender, EventArgs e)
        {
            int i = Convert.ToInt32(mySearchGrid.SelectedRows[0].Cells["Id"].Value);
            Clipboard.SetText(_songResultsList[i].Artist + @" - " + _songResultsList[i].Name);
        }

        /// <summary>
        /// Copies the high-quality URL for the first selected row, the same address AddDownTask
        /// downloads by default.
        /// </summary>
        private void CopyUrlMenuItem_Click(object sender, EventArgs e)
        {
            int i = Convert.ToInt32(mySearchGrid.SelectedRows[0].Cells["Id"].Value);
            Clipboard.SetText(_songResultsList[i].HqUrl);
        }

        /// <summary>
        /// Goes back one page with the same query text, but not for Mrtzcmp3 and not below page 1.
        /// The search runs on a pool thread like a new query.
        /// </summary>
        private void PrePageMenuItem_Click(object sender, EventArgs e)
        {
            if (_searchOption == "Mrtzcmp3")
            {
                return;
            }
            if (_page <= 1)
            {
                return;
            }
            _page--;
            ThreadPool.QueueUserWorkItem(a => Search());
        }

        /// <summary>
        /// There is no upper page limit here. A page with no results resets _page to 1 in
        /// LoadResultsToDgv.
        /// </summary>
        private void NextPageMenuItem_Click(object sender, EventArgs e)
        {
            if (_searchOption == "Mrtzcmp3")
            {
                return;
            }
            _page++;
            ThreadPool.QueueUserWorkItem(a => Search());
        }

        /// <summary>
        /// Lossless downloads are offered only for the "百度音乐" source. The lossless URL is looked up
        /// by song id, stored on the result as ExtHqUrl, and then AddDownTask with isExt true saves
        /// it as a .flac file.
        /// </summary>
        private void WusunMenuItem_Click(object sender, EventArgs e)
        {
            if (_searchOption != "百度音乐")
            {
                labFmState.Text = @"该项不支持无损下载";
                return;
            }
            DataGridViewRow row = mySearchGrid.SelectedRows[0];
            string text = row.Cells["Id"].Value.ToString();
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            int i = Convert.ToInt32(text);
            //添加到下载任务中
            if (_songResultsList == null)
            {
                return;
            }
            if (_songResultsList.Count - 1 < i)
            {
                return;
            }
            SongResult songResult = _songResultsList[i];
            string extUrl = BaiduMusic.GetExtUrlById(songResult.SongId);
            if (string.IsNullOrEmpty(extUrl))
            {
                labFmState.Text = @"没有找到对于的无损资源";
                return;
            }
            _songResultsList[i].ExtHqUrl = extUrl;
            myDownGrid.Visible = true;
            AddDownTask(_songResultsList[i], true);
        }

        /// <summary>
        /// The chosen folder replaces DownAddress for this and all later downloads in the session,
        /// without being written to setting.ini. Rows with an empty Id, such as the placeholder,
        /// are skipped rather than ending the loop.
        /// </summary>
        private void DownAllMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            DialogResult result = folder.ShowDialog();
            if (result != DialogResult.OK) return;
            DownAddress = folder.SelectedPath;
            myDownGrid.Visible = true;
            BackgroundImage = _mainImage;
            foreach (DataGridViewRow row in mySearchGrid.Rows)
            {
                string text = Convert.ToString(row.Cells["Id"].Value);
                if (string.IsNullOrEmpty(text))
                {
                    continue;
                }
                int i = Convert.ToInt32(text);
                if (_songResultsList == null)
                {
                    return;
                }
                bool res = AddDownTask(_songResultsList[i], false);
                if (!res)
                {
                    labFmState.Text = @"添加失败！";
                }
            }
        }

        /// <summary>
        /// Runs every 1000 ms on the UI thread once a download has been added. Each task's info is
        /// refreshed by XL_QueryTaskInfoEx and written to its row: cell 2 shows status or percent,
        /// and cell 1 shows speed.
        /// </summary>
        private void timerForDown_Tick(object sender, EventArgs e)
        {
            if (_list == null)
            {
                return;
            }
            if (_list.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < _list.Count; i++)
            {
                var taskInfo = _list[i];
                IntPtr intPtr = taskInfo.TaskIntPtr;
                var dwDownTaskInfo = taskInfo.DwDownTaskInfo;
                Xl.XL_QueryTaskInfoEx(intPtr, dwDownTaskInfo);
                if (dwDownTaskInfo.stat == Xl.DownTaskStatus.TscDownload)
                {
                    ControlThreadSafe(myDownGrid,
                                       () =>
                                       {
                                           // fPercent is a fraction, so 0.456 becomes "45%" after
                                           // truncation, and nSpeed in bytes per second is shown
                                           // in whole kilobytes, so 51300 becomes "50K".
                                           myDownGrid.Rows[taskInfo.GridId].Cells[2].Value =
                                                    (int)(dwDownTaskInfo.fPercent * 100) + "%";
                                           myDownGrid.Rows[taskInfo.GridId].Cells[1].Value =
                                                    (dwDownTaskInfo.nSpeed / 1024) + "K";
                                       });
                }
                else if (dwDownTaskInfo.stat == Xl.DownTaskStatus.TscStartpending)
                {
                    ControlThreadSafe(myDownGrid,
                        () =>
                        {
                            myDownGrid.Rows[taskInfo.GridId].Cells[2].Value = "正在等待";
                            myDownGrid.Rows[taskInfo.GridId].Cells[1].Value = "0K";
                        });
                }
                else if (dwDownTaskInfo.stat == Xl.DownTaskStatus.TscComplete)
                {
                    // A finished or deleted task is removed from _list inside the loop, so i is
                    // stepped back to avoid skipping the next one.
                    i--;
                    ControlThreadSafe(myDownGrid,
                        () =>
                        {
                            myDownGrid.Rows[taskInfo.GridId].Cells[2].Value = "下载完毕";
                            myDownGrid.Rows[taskInfo.GridId].Cells[1].Value = "0K";
                        });
                    _list.Remove(taskInfo);
                    // Tagging runs on a pool thread. The check reads _searchOption at the moment
                    // of completion, not the source the task was created from.
                    if (_searchOption != "Mrtzcmp3")
                        ThreadPool.QueueUserWorkItem(a => ChangeId3(taskInfo));
                }
                else if (dwDownTaskInfo.stat == Xl.DownTaskStatus.TscError)
                {
                    ControlThreadSafe(myDownGrid,
                        () =>
                        {
                            myDownGrid.Rows[taskInfo.GridId].Cells[2].Value = "下载失败";
                            myDownGrid.Rows[taskInfo.GridId].Cells[1].Value = "0K";
                        });
                    // An errored task is removed only when stopping it succeeds. Otherwise it
                    // stays in _list and is checked again on the next tick.
                    if (Xl.XL_StopTask(taskInfo.TaskIntPtr))
                    {
                        Xl.XL_DeleteTask(taskInfo.TaskIntPtr);
                        Xl.XL_DelTempFile(taskInfo.TaskParam);
                        ControlThreadSafe(myDownGrid,
                        () =>
                        {
                            myDownGrid.Rows[taskInfo.GridId].Cells[2].Value = "已删除";
                            myDownGrid.Rows[taskInfo.GridId].Cells[1].Value = "0K";
                        });
                        _list.Remove(taskInfo);
                        i--;
                    }
                }
                else if (dwDownTaskInfo.stat == Xl.DownTaskStatus.TscPause)
                {
                    ControlThreadSafe(myDownGrid,
                        () =>
                            myDownGrid.Rows[taskInfo.GridId].Cells[2].Value = "已暂停");
                }
            }
        }

        /// <summary>
        /// Writes ID3v1 and ID3v2 tags with a front-cover picture. The tagged copy is saved as
        /// "Artist - Name" with the original extension, and the downloaded cover image is deleted
        /// afterwards.
        /// </summary>
        private void ChangeId3(TaskInfo taskInfo)
        {
            try
            {
                SongResult srResult = taskInfo.SrResult;
                string baseName = ToFileName(srResult.Artist + @" - " + srResult.Name);
                string saveName = baseName + ".mp3";
                // A lossless download is recognised by "flac" anywhere in the saved file name, and
                // the tagged copy then keeps the .flac extension.
                if (taskInfo.TaskParam.szFilename.Contains("flac"))
                {
                    saveName = baseName + ".flac";
                }
                string savePath = Path.Combine(taskInfo.TaskParam.szSavePath, taskInfo.TaskParam.szFilename);
                // The cover is saved under the song id with a .jpg extension and read back below
                // to build the picture frame.
                string picName = ToFileName(srResult.SongId) + ".jpg";
                new WebClient().DownloadFile(srResult.PicUrl, picName);
                Thread.Sleep(1000);
                var id3Info = new ID3Info(savePath, true);
                id3Info.ID3v1Info.HaveTag = true;
                id3Info.ID3v1Info.TrackNumber = 1;
                // The ID3v1 text fields hold 30 bytes each, so long strings are cut by
                // CheckIsMoreThanLength. The ID3v2 frames below get the full strings.
                id3Info.ID3v1Info.Title = CheckIsMoreThanLength(srResult.Name);
                id3Info.ID3v1Info.Artist = CheckIsMoreThanLength(srResult.Artist);
                id3Info.ID3v1Info.Album = CheckIsMoreThanLength(srResult.Album);
                ControlThreadSafe(labFmState, () => labFmState.Text = @"ID3V1 Saved Succeed!");
                string path = Path.Combine(Application.StartupPath, picName);
                AttachedPictureFrame attachedPictureFrames = new AttachedPictureFrame(
                    FrameFlags.FileAlterPreservation, "cover.jpg", TextEncodings.Ascii,
                    "", AttachedPictureFrame.PictureTypes.CoverFront, new MemoryStream(File.ReadAllBytes(path)));
                // TIT2, TPE1 and TALB are the standard ID3v2 frames for title, lead artist and
                // album.
                id3Info.ID3v2Info.AttachedPictureFrames.Add(attachedPictureFrames); id3Info.ID3v2Info.SetTextFrame("TIT2", srResult.Name);
                id3Info.ID3v2Info.SetTextFrame("TPE1", srResult.Artist);
                id3Info.ID3v2Info.SetTextFrame("TALB", srResult.Album);
                id3Info.ID3v2Info.HaveTag = true;
                // SaveAs writes the tagged file to the new name in the same folder, and the file
                // Xl downloaded is not deleted here. Any failure along the way, including the
                // cover download, shows the failure text.
                id3Info.SaveAs(Path.Combine(taskInfo.TaskParam.szSavePath, saveName));
                File.Delete(path);
                ControlThreadSafe(labFmState, () => labFmState.Text = @"ID3信息修改完毕！");
            }
            catch (Exception)
            {
                ControlThreadSafe(labFmState, () => labFmState.Text = @"ID3信息修改失败！");
            }
        }

        /// <summary>
        /// Strings longer than 30 characters are cut to their first 25, and strings of 26 to 30
        /// characters are kept whole. For example, a 40-character title keeps 25 characters.
        /// </summary>
        private string CheckIsMoreThanLength(string str)
        {
            return str.Length > 30 ? str.Substring(0, 25) : str;
        }

        /// <summary>
        /// Replaces each character that is not allowed in a file name with an underscore. For
        /// example, "AC/DC - Back" becomes "AC_DC - Back". A null name gives null, which
        /// AddDownTask and ChangeId3 pass along as is.
        /// </summary>
        private static string ToFileName(string name)
        {
            if (name == null)
            {
                return null;
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// Enter in the search box runs the same search as clicking the icon. picSearch_Click does
        /// not read its event args, so passing null is enough.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            e.Handled = false;
            picSearch_Click(picSearch, null);
        }

        /// <summary>
        /// Opens the download folder in the shell only when it exists, so an unset or deleted
        /// folder does nothing.
        /// </summary>
        private void OpenFolderMenuItem_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(DownAddress))
            {
                Process.Start(DownAddress);
            }
        }

        /// <summary>
        /// Rows are matched to tasks by the "Artist - Name" text in cell 0, so two tasks with the
        /// same name both resolve to the first in _list. A selected row that is finished, already
        /// paused or unmatched ends the loop at that row. Pausing uses XL_StopTask, and the timer
        /// keeps showing the paused state from then on.
        /// </summary>
        private void PauseMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in myDownGrid.SelectedRows)
            {
                //获取这一行文件进度
                string progress = row.Cells[2].Value.ToString();
                if (progress == "下载完毕" || progress == "已暂停")
                {
                    return;
                }
                string text = row.Cells[0].Value.ToString();
                TaskInfo taskInfo = GetTaskInfoByName(text);
                if (taskInfo == null)
                {
                    return;
                }
                if (Xl.XL_StopTask(taskInfo.TaskIntPtr))
                {
                    row.Cells[2].Value = "已暂停";
                    row.Cells[1].Value = "0K";
                }
            }
        }

        /// <summary>
        /// A linear search over _list that returns the first task whose "Artist - Name" equals the
        /// given text, or null when the task has left the list.
        /// </summary>
        private TaskInfo GetTaskInfoByName(string name)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                SongResult srResult = _list[i].SrResult;
                string sname = srResult.Artist + @" - " + srResult.Name;
                if (name == sname)
                {
                    return _list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Only rows showing the paused text are restarted. The "已开始" text lasts until the next
        /// timer tick writes the live status.
        /// </summary>
        private void BeginMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in myDownGrid.SelectedRows)
            {
                //获取这一行文件进度
                string progress = row.Cells[2].Value.ToString();
                if (progress != "已暂停")
                {
                    return;
                }
                string text = row.Cells[0].Value.ToString();
                TaskInfo taskInfo = GetTaskInfoByName(text);
                if (taskInfo == null)
                {
                    return;
                }
                if (Xl.XL_StartTask(taskInfo.TaskIntPtr))
                {
                    row.Cells[2].Value = "已开始";
                }
            }
        }

        /// <summary>
        /// Finished rows are skipped, which also ends the loop. A deleted task leaves _list, so the
        /// timer stops touching its row and the "已删除" text stays.
        /// </summary>
        private void DeleteTaskMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in myDownGrid.SelectedRows)
            {
                //获取这一行文件进度
                string progress = row.Cells[2].Value.ToString();
                if (progress == "下载完毕")
                {
                    return;
                }
                string text = row.Cells[0].Value.ToString();
                TaskInfo taskInfo = GetTaskInfoByName(text);
                if (taskInfo == null)
                {
                    return;
                }
                if (Xl.XL_StopTask(taskInfo.TaskIntPtr))
                {
                    Xl.XL_DeleteTask(taskInfo.TaskIntPtr);
                    Xl.XL_DelTempFile(taskInfo.TaskParam);
                    row.Cells[2].Value = "已删除";
                    row.Cells[1].Value = "0K";
                    _list.Remove(taskInfo);
                }
            }
        }

        /// <summary>
        /// The download menu opens on any right click, even with no selected row. Its pause, start
        /// and delete items then find no rows to act on.
        /// </summary>
        private void myDownGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                downDgvMenu.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the timers and context menus created with
        /// it, before the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Several values here are tied to code above: panelTotalTime is 970 px
        /// wide at x 5, matching the 970 used for seeking and progress, and panelTotalVolume is 100
        /// px wide, so X equals volume. timerForLrc ticks every 250 ms and timerForDown every 1000
        /// ms, and ClientSize 985x680 is the size the background variants are scaled to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUi));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelTotalTime = new System.Windows.Forms.Panel();
            this.panelCurrentTime = new System.Windows.Forms.Panel();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.picNext = new System.Windows.Forms.PictureBox();
            this.picPre = new System.Windows.Forms.PictureBox();
            this.picSongpic = new System.Windows.Forms.PictureBox();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.picSkin = new System.Windows.Forms.PictureBox();
            this.openImage = new System.Windows.Forms.OpenFileDialog();
            this.picVolume = new System.Windows.Forms.PictureBox();
            this.panelTotalVolume = new System.Windows.Forms.Panel();
            this.panelVolume = new System.Windows.Forms.Panel();
            this.panelCurrentSongInfo = new System.Windows.Forms.Panel();
            this.lbIsHq = new System.Windows.Forms.Label();
            this.labFmOption = new System.Windows.Forms.Label();
            this.labSource = new System.Windows.Forms.Label();
            this.labTotalTime = new System.Windows.Forms.Label();
            this.labCurrentTime = new System.Windows.Forms.Label();
            this.labSongName = new System.Windows.Forms.Label();
            this.picLike = new System.Windows.Forms.PictureBox();
            this.searchOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.虾米音乐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.百度音乐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.百度网盘ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.soundCloudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mrtzcmp3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picPlayMode = new System.Windows.Forms.PictureBox();
            this.fmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.语种ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.欧美ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.日韩ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.纯音乐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.心情ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.轻快ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.伤感ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.惬意ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.治愈ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.感觉ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.轻快ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.安静ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.舒服ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.动感ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.节奏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.深情ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.空灵ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.气势ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.懒散ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.舒缓ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.乐器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.钢琴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.吉他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.二胡ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电子ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.小提琴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.萨克斯ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.经典ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oSTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chilloutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dubstepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chillstepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.electronicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labCurrentMode = new System.Windows.Forms.Label();
            this.timerForLrc = new System.Windows.Forms.Timer(this.components);
            this.labFmState = new System.Windows.Forms.Label();
            this.dgvMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NextPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrePageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WusunMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerForDown = new System.Windows.Forms.Timer(this.components);
            this.downDgvMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PauseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BeginMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteTaskMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.labFm = new System.Windows.Forms.Label();
            this.labDown = new System.Windows.Forms.Label();
            this.labSearch = new System.Windows.Forms.Label();
            this.mySearchGrid = new MusicSpyV2.MyDataGrid();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SongName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SongArtist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SongTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SongSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SongBitrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelFm = new MusicSpyV2.MyLrcPanel();
            this.myDownGrid = new MusicSpyV2.MyDataGrid();
            this.DownName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DownSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DownProgress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labSetting = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSongpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVolume)).BeginInit();
            this.panelCurrentSongInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLike)).BeginInit();
            this.searchOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPlayMode)).BeginInit();
            this.fmMenu.SuspendLayout();
            this.dgvMenu.SuspendLayout();
            this.downDgvMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mySearchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myDownGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTotalTime
            // 
            this.panelTotalTime.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelTotalTime.Location = new System.Drawing.Point(5, 612);
            this.panelTotalTime.Name = "panelTotalTime";
            this.panelTotalTime.Size = new System.Drawing.Size(970, 4);
            this.panelTotalTime.TabIndex = 10;
            this.panelTotalTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTotalTime_MouseDown);
            this.panelTotalTime.MouseEnter += new System.EventHandler(this.panelTotalTime_MouseEnter);
            this.panelTotalTime.MouseLeave += new System.EventHandler(this.panelTotalTime_MouseLeave);
            // 
            // panelCurrentTime
            // 
            this.panelCurrentTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.panelCurrentTime.Location = new System.Drawing.Point(5, 612);
            this.panelCurrentTime.Name = "panelCurrentTime";
            this.panelCurrentTime.Size = new System.Drawing.Size(5, 4);
            this.panelCurrentTime.TabIndex = 13;
            this.panelCurrentTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTotalTime_MouseDown);
            this.panelCurrentTime.MouseEnter += new System.EventHandler(this.panelTotalTime_MouseEnter);
            this.panelCurrentTime.MouseLeave += new System.EventHandler(this.panelTotalTime_MouseLeave);
            // 
            // progressTimer
            // 
            this.progressTimer.Tick += new System.EventHandler(this.progressTimer_Tick);
            // 
            // picPlay
            // 
            this.picPlay.BackColor = System.Drawing.Color.Transparent;
            this.picPlay.Image = Resources.zan;
            this.picPlay.Location = new System.Drawing.Point(416, 627);
            this.picPlay.Name = "picPlay";
            this.picPlay.Size = new System.Drawing.Size(46, 48);
            this.picPlay.TabIndex = 9;
            this.picPlay.TabStop = false;
            this.picPlay.Click += new System.EventHandler(this.picPlay_Click);
            this.picPlay.MouseEnter += new System.EventHandler(this.picPlay_MouseEnter);
            this.picPlay.MouseLeave += new System.EventHandler(this.picPlay_MouseLeave);
            // 
            // picNext
            // 
            this.picNext.BackColor = System.Drawing.Color.Transparent;
            this.picNext.Image = Resources.next;
            this.picNext.Location = new System.Drawing.Point(483, 635);
            this.picNext.Name = "picNext";
            this.picNext.Size = new System.Drawing.Size(32, 34);
            this.picNext.TabIndex = 8;
            this.picNext.TabStop = false;
            this.picNext.Click += new System.EventHandler(this.picNext_Click);
            this.picNext.MouseEnter += new System.EventHandler(this.picNext_MouseEnter);
            this.picNext.MouseLeave += new System.EventHandler(this.picNext_MouseLeave);
            // 
            // picPre
            // 
            this.picPre.BackColor = System.Drawing.Color.Transparent;
            this.picPre.Image = Resources.prev;
            this.picPre.Location = new System.Drawing.Point(365, 635);
            this.picPre.Name = "picPre";
            this.picPre.Size = new System.Drawing.Size(32, 34);
            this.picPre.TabIndex = 7;
            this.picPre.TabStop = false;
            this.picPre.Click += new System.EventHandler(this.picPre_Click);
            this.picPre.MouseEnter += new System.EventHandler(this.picPre_MouseEnter);
            this.picPre.MouseLeave += new System.EventHandler(this.picPre_MouseLeave);
            // 
            // picSongpic
            // 
            this.picSongpic.BackgroundImage = Resources.demo55;
            this.picSongpic.ErrorImage = Resources.demo55;
            this.picSongpic.Location = new System.Drawing.Point(5, 620);
            this.picSongpic.Name = "picSongpic";
            this.picSongpic.Size = new System.Drawing.Size(55, 55);
            this.picSongpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSongpic.TabIndex = 2;
            this.picSongpic.TabStop = false;
            // 
            // picMin
            // 
            this.picMin.BackColor = System.Drawing.Color.Transparent;
            this.picMin.Image = Resources.btn_mini_normal;
            this.picMin.Location = new System.Drawing.Point(910, 15);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(29, 20);
            this.picMin.TabIndex = 1;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.picMin_Click);
            this.picMin.MouseEnter += new System.EventHandler(this.picMin_MouseEnter);
            this.picMin.MouseLeave += new System.EventHandler(this.picMin_MouseLeave);
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.Image = Resources.btn_close_normal;
            this.picClose.Location = new System.Drawing.Point(940, 15);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(39, 20);
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            this.picClose.MouseEnter += new System.EventHandler(this.picClose_MouseEnter);
            this.picClose.MouseLeave += new System.EventHandler(this.picClose_MouseLeave);
            // 
            // picSearch
            // 
            this.picSearch.BackColor = System.Drawing.Color.White;
            this.picSearch.Image = Resources.search_normal;
            this.picSearch.Location = new System.Drawing.Point(852, 18);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(20, 20);
            this.picSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSearch.TabIndex = 15;
            this.picSearch.TabStop = false;
            this.picSearch.Click += new System.EventHandler(this.picSearch_Click);
            this.picSearch.MouseEnter += new System.EventHandler(this.picSearch_MouseEnter);
            this.picSearch.MouseLeave += new System.EventHandler(this.picSearch_MouseLeave);
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.txtSearch.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSearch.Location = new System.Drawing.Point(595, 16);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(279, 24);
            this.txtSearch.TabIndex = 16;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // picTitle
            // 
            this.picTitle.BackColor = System.Drawing.Color.Transparent;
            this.picTitle.Image = ((System.Drawing.Image)(resources.GetObject("picTitle.Image")));
            this.picTitle.Location = new System.Drawing.Point(5, 8);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(178, 35);
            this.picTitle.TabIndex = 18;
            this.picTitle.TabStop = false;
            this.picTitle.Click += new System.EventHandler(this.picTitle_Click);
            // 
            // picSkin
            // 
            this.picSkin.BackColor = System.Drawing.Color.Transparent;
            this.picSkin.Image = Resources.btn_Skin_normal;
            this.picSkin.Location = new System.Drawing.Point(880, 15);
            this.picSkin.Name = "picSkin";
            this.picSkin.Size = new System.Drawing.Size(28, 20);
            this.picSkin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSkin.TabIndex = 25;
            this.picSkin.TabStop = false;
            this.picSkin.Click += new System.EventHandler(this.picSkin_Click);
            this.picSkin.MouseEnter += new System.EventHandler(this.picSkin_MouseEnter);
            this.picSkin.MouseLeave += new System.EventHandler(this.picSkin_MouseLeave);
            // 
            // openImage
            // 
            this.openImage.Filter = "JPEG|*.jpg|PNG|*.png";
            // 
            // picVolume
            // 
            this.picVolume.BackColor = System.Drawing.Color.Transparent;
            this.picVolume.Image = Resources.sound;
            this.picVolume.Location = new System.Drawing.Point(543, 645);
            this.picVolume.Name = "picVolume";
            this.picVolume.Size = new System.Drawing.Size(19, 16);
            this.picVolume.TabIndex = 27;
            this.picVolume.TabStop = false;
            this.picVolume.Click += new System.EventHandler(this.picVolume_Click);
            this.picVolume.MouseEnter += new System.EventHandler(this.picVolume_MouseEnter);
            this.picVolume.MouseLeave += new System.EventHandler(this.picVolume_MouseLeave);
            // 
            // panelTotalVolume
            // 
            this.panelTotalVolume.Location = new System.Drawing.Point(568, 651);
            this.panelTotalVolume.Name = "panelTotalVolume";
            this.panelTotalVolume.Size = new System.Drawing.Size(100, 4);
            this.panelTotalVolume.TabIndex = 28;
            this.panelTotalVolume.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTotalVolume_MouseDown);
            this.panelTotalVolume.MouseEnter += new System.EventHandler(this.panelTotalVolume_MouseEnter);
            this.panelTotalVolume.MouseLeave += new System.EventHandler(this.panelTotalVolume_MouseLeave);
            // 
            // panelVolume
            // 
            this.panelVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.panelVolume.Location = new System.Drawing.Point(568, 651);
            this.panelVolume.Name = "panelVolume";
            this.panelVolume.Size = new System.Drawing.Size(80, 4);
            this.panelVolume.TabIndex = 29;
            this.panelVolume.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTotalVolume_MouseDown);
            this.panelVolume.MouseEnter += new System.EventHandler(this.panelTotalVolume_MouseEnter);
            this.panelVolume.MouseLeave += new System.EventHandler(this.panelTotalVolume_MouseLeave);
            // 
            // panelCurrentSongInfo
            // 
            this.panelCurrentSongInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelCurrentSongInfo.Controls.Add(this.lbIsHq);
            this.panelCurrentSongInfo.Controls.Add(this.labFmOption);
            this.panelCurrentSongInfo.Controls.Add(this.labSource);
            this.panelCurrentSongInfo.Controls.Add(this.labTotalTime);
            this.panelCurrentSongInfo.Controls.Add(this.labCurrentTime);
            this.panelCurrentSongInfo.Controls.Add(this.labSongName);
            this.panelCurrentSongInfo.Controls.Add(this.picLike);
            this.panelCurrentSongInfo.Location = new System.Drawing.Point(66, 620);
            this.panelCurrentSongInfo.Name = "panelCurrentSongInfo";
            this.panelCurrentSongInfo.Size = new System.Drawing.Size(293, 55);
            this.panelCurrentSongInfo.TabIndex = 30;
            // 
            // lbIsHq
            // 
            this.lbIsHq.AutoSize = true;
            this.lbIsHq.Location = new System.Drawing.Point(3, 7);
            this.lbIsHq.Name = "lbIsHq";
            this.lbIsHq.Size = new System.Drawing.Size(51, 20);
            this.lbIsHq.TabIndex = 24;
            this.lbIsHq.Text = "高音质";
            this.lbIsHq.Click += new System.EventHandler(this.lbIsHq_Click);
            this.lbIsHq.MouseEnter += new System.EventHandler(this.labCurrentMode_MouseEnter);
            this.lbIsHq.MouseLeave += new System.EventHandler(this.labCurrentMode_MouseLeave);
            // 
            // labFmOption
            // 
            this.labFmOption.AutoSize = true;
            this.labFmOption.Location = new System.Drawing.Point(195, 31);
            this.labFmOption.Name = "labFmOption";
            this.labFmOption.Size = new System.Drawing.Size(51, 20);
            this.labFmOption.TabIndex = 23;
            this.labFmOption.Text = "纯音乐";
            this.labFmOption.MouseEnter += new System.EventHandler(this.labCurrentMode_MouseEnter);
            this.labFmOption.MouseLeave += new System.EventHandler(this.labCurrentMode_MouseLeave);
            // 
            // labSource
            // 
            this.labSource.AutoSize = true;
            this.labSource.Location = new System.Drawing.Point(150, 31);
            this.labSource.Name = "labSource";
            this.labSource.Size = new System.Drawing.Size(51, 20);
            this.labSource.TabIndex = 22;
            this.labSource.Text = "频道：";
            this.labSource.MouseEnter += new System.EventHandler(this.labCurrentMode_MouseEnter);
            this.labSource.MouseLeave += new System.EventHandler(this.labCurrentMode_MouseLeave);
            // 
            // labTotalTime
            // 
            this.labTotalTime.AutoSize = true;
            this.labTotalTime.Location = new System.Drawing.Point(48, 32);
            this.labTotalTime.Name = "labTotalTime";
            this.labTotalTime.Size = new System.Drawing.Size(56, 20);
            this.labTotalTime.TabIndex = 21;
            this.labTotalTime.Text = "|  03:46";
            this.labTotalTime.MouseEnter += new System.EventHandler(this.labCurrentMode_MouseEnter);
            this.labTotalTime.MouseLeave += new System.EventHandler(this.labCurrentMode_MouseLeave);
            // 
            // labCurrentTime
            // 
            this.labCurrentTime.AutoSize = true;
            this.labCurrentTime.Location = new System.Drawing.Point(3, 32);
            this.labCurrentTime.Name = "labCurrentTime";
            this.labCurrentTime.Size = new System.Drawing.Size(44, 20);
            this.labCurrentTime.TabIndex = 20;
            this.labCurrentTime.Text = "00:00";
            this.labCurrentTime.MouseEnter += new System.EventHandler(this.labCurrentMode_MouseEnter);
            this.labCurrentTime.MouseLeave += new System.EventHandler(this.labCurrentMode_MouseLeave);
            // 
            // labSongName
            // 
            this.labSongName.AutoSize = true;
            this.labSongName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labSongName.Location = new System.Drawing.Point(70, 10);
            this.labSongName.Name = "labSongName";
            this.labSongName.Size = new System.Drawing.Size(69, 17);
            this.labSongName.TabIndex = 19;
            this.labSongName.Text = "王菲 - 红豆";
            this.labSongName.Click += new System.EventHandler(this.labSongName_Click);
            this.labSongName.MouseEnter += new System.EventHandler(this.labCurrentMode_MouseEnter);
            this.labSongName.MouseLeave += new System.EventHandler(this.labCurrentMode_MouseLeave);
            // 
            // picLike
            // 
            this.picLike.BackColor = System.Drawing.Color.Transparent;
            this.picLike.Image = Resources.shou;
            this.picLike.Location = new System.Drawing.Point(120, 30);
            this.picLike.Name = "picLike";
            this.picLike.Size = new System.Drawing.Size(22, 22);
            this.picLike.TabIndex = 14;
            this.picLike.TabStop = false;
            this.picLike.Click += new System.EventHandler(this.picLike_Click);
            this.picLike.MouseEnter += new System.EventHandler(this.picLike_MouseEnter);
            this.picLike.MouseLeave += new System.EventHandler(this.picLike_MouseLeave);
            // 
            // searchOption
            // 
            this.searchOption.BackColor = System.Drawing.Color.MintCream;
            this.searchOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.虾米音乐ToolStripMenuItem,
            this.百度音乐ToolStripMenuItem,
            this.百度网盘ToolStripMenuItem,
            this.soundCloudToolStripMenuItem,
            this.mrtzcmp3ToolStripMenuItem});
            this.searchOption.MaximumSize = new System.Drawing.Size(90, 136);
            this.searchOption.Name = "searchOption";
            this.searchOption.ShowImageMargin = false;
            this.searchOption.Size = new System.Drawing.Size(90, 114);
            this.searchOption.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.searchOption_ItemClicked);
            // 
            // 虾米音乐ToolStripMenuItem
            // 
            this.虾米音乐ToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.虾米音乐ToolStripMenuItem.Name = "虾米音乐ToolStripMenuItem";
            this.虾米音乐ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.虾米音乐ToolStripMenuItem.Text = "虾米音乐";
            // 
            // 百度音乐ToolStripMenuItem
            // 
            this.百度音乐ToolStripMenuItem.Name = "百度音乐ToolStripMenuItem";
            this.百度音乐ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.百度音乐ToolStripMenuItem.Text = "百度音乐";
            // 
            // 百度网盘ToolStripMenuItem
            // 
            this.百度网盘ToolStripMenuItem.Name = "百度网盘ToolStripMenuItem";
            this.百度网盘ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.百度网盘ToolStripMenuItem.Text = "网盘搜索";
            // 
            // soundCloudToolStripMenuItem
            // 
            this.soundCloudToolStripMenuItem.Name = "soundCloudToolStripMenuItem";
            this.soundCloudToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.soundCloudToolStripMenuItem.Text = "SoundCloud";
            // 
            // mrtzcmp3ToolStripMenuItem
            // 
            this.mrtzcmp3ToolStripMenuItem.Name = "mrtzcmp3ToolStripMenuItem";
            this.mrtzcmp3ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.mrtzcmp3ToolStripMenuItem.Text = "Mrtzcmp3";
            // 
            // picPlayMode
            // 
            this.picPlayMode.BackColor = System.Drawing.Color.Transparent;
            this.picPlayMode.Image = Resources.xunhuan;
            this.picPlayMode.Location = new System.Drawing.Point(690, 645);
            this.picPlayMode.Name = "picPlayMode";
            this.picPlayMode.Size = new System.Drawing.Size(14, 15);
            this.picPlayMode.TabIndex = 31;
            this.picPlayMode.TabStop = false;
            this.picPlayMode.Click += new System.EventHandler(this.picPlayMode_Click);
            this.picPlayMode.MouseEnter += new System.EventHandler(this.picPlayMode_MouseEnter);
            this.picPlayMode.MouseLeave += new System.EventHandler(this.picPlayMode_MouseLeave);
            // 
            // fmMenu
            // 
            this.fmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.语种ToolStripMenuItem,
            this.心情ToolStripMenuItem,
            this.感觉ToolStripMenuItem,
            this.乐器ToolStripMenuItem,
            this.其他ToolStripMenuItem});
            this.fmMenu.Name = "fmMenu";
            this.fmMenu.ShowImageMargin = false;
            this.fmMenu.Size = new System.Drawing.Size(76, 114);
            // 
            // 语种ToolStripMenuItem
            // 
            this.语种ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.中文ToolStripMenuItem,
            this.欧美ToolStripMenuItem,
            this.日韩ToolStripMenuItem,
            this.纯音乐ToolStripMenuItem});
            this.语种ToolStripMenuItem.Name = "语种ToolStripMenuItem";
            this.语种ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.语种ToolStripMenuItem.Text = "语种";
            // 
            // 中文ToolStripMenuItem
            // 
            this.中文ToolStripMenuItem.Name = "中文ToolStripMenuItem";
            this.中文ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.中文ToolStripMenuItem.Text = "中文";
            // 
            // 欧美ToolStripMenuItem
            // 
            this.欧美ToolStripMenuItem.Name = "欧美ToolStripMenuItem";
            this.欧美ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.欧美ToolStripMenuItem.Text = "欧美";
            // 
            // 日韩ToolStripMenuItem
            // 
            this.日韩ToolStripMenuItem.Name = "日韩ToolStripMenuItem";
            this.日韩ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.日韩ToolStripMenuItem.Text = "日韩";
            // 
            // 纯音乐ToolStripMenuItem
            // 
            this.纯音乐ToolStripMenuItem.Name = "纯音乐ToolStripMenuItem";
            this.纯音乐ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.纯音乐ToolStripMenuItem.Text = "纯音乐";
            // 
            // 心情ToolStripMenuItem
            // 
            this.心情ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.轻快ToolStripMenuItem,
            this.伤感ToolStripMenuItem,
            this.惬意ToolStripMenuItem,
            this.治愈ToolStripMenuItem});
            this.心情ToolStripMenuItem.Name = "心情ToolStripMenuItem";
            this.心情ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.心情ToolStripMenuItem.Text = "心情";
            // 
            // 轻快ToolStripMenuItem
            // 
            this.轻快ToolStripMenuItem.Name = "轻快ToolStripMenuItem";
            this.轻快ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.轻快ToolStripMenuItem.Text = "轻快";
            // 
            // 伤感ToolStripMenuItem
            // 
            this.伤感ToolStripMenuItem.Name = "伤感ToolStripMenuItem";
            this.伤感ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.伤感ToolStripMenuItem.Text = "伤感";
            // 
            // 惬意ToolStripMenuItem
            // 
            this.惬意ToolStripMenuItem.Name = "惬意ToolStripMenuItem";
            this.惬意ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.惬意ToolStripMenuItem.Text = "惬意";
            // 
            // 治愈ToolStripMenuItem
            // 
            this.治愈ToolStripMenuItem.Name = "治愈ToolStripMenuItem";
            this.治愈ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.治愈ToolStripMenuItem.Text = "治愈";
            // 
            // 感觉ToolStripMenuItem
            // 
            this.感觉ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.轻快ToolStripMenuItem1,
            this.安静ToolStripMenuItem,
            this.舒服ToolStripMenuItem,
            this.动感ToolStripMenuItem,
            this.节奏ToolStripMenuItem,
            this.清新ToolStripMenuItem,
            this.深情ToolStripMenuItem,
            this.空灵ToolStripMenuItem,
            this.气势ToolStripMenuItem,
            this.懒散ToolStripMenuItem,
            this.舒缓ToolStripMenuItem});
            this.感觉ToolStripMenuItem.Name = "感觉ToolStripMenuItem";
            this.感觉ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.感觉ToolStripMenuItem.Text = "感觉";
            // 
            // 轻快ToolStripMenuItem1
            // 
            this.轻快ToolStripMenuItem1.Name = "轻快ToolStripMenuItem1";
            this.轻快ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.轻快ToolStripMenuItem1.Text = "轻快";
            // 
            // 安静ToolStripMenuItem
            // 
            this.安静ToolStripMenuItem.Name = "安静ToolStripMenuItem";
            this.安静ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.安静ToolStripMenuItem.Text = "安静";
            // 
            // 舒服ToolStripMenuItem
            // 
            this.舒服ToolStripMenuItem.Name = "舒服ToolStripMenuItem";
            this.舒服ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.舒服ToolStripMenuItem.Text = "舒服";
            // 
            // 动感ToolStripMenuItem
            // 
            this.动感ToolStripMenuItem.Name = "动感ToolStripMenuItem";
            this.动感ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.动感ToolStripMenuItem.Text = "动感";
            // 
            // 节奏ToolStripMenuItem
            // 
            this.节奏ToolStripMenuItem.Name = "节奏ToolStripMenuItem";
            this.节奏ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.节奏ToolStripMenuItem.Text = "节奏";
            // 
            // 清新ToolStripMenuItem
            // 
            this.清新ToolStripMenuItem.Name = "清新ToolStripMenuItem";
            this.清新ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.清新ToolStripMenuItem.Text = "清新";
            // 
            // 深情ToolStripMenuItem
            // 
            this.深情ToolStripMenuItem.Name = "深情ToolStripMenuItem";
            this.深情ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.深情ToolStripMenuItem.Text = "深情";
            // 
            // 空灵ToolStripMenuItem
            // 
            this.空灵ToolStripMenuItem.Name = "空灵ToolStripMenuItem";
            this.空灵ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.空灵ToolStripMenuItem.Text = "空灵";
            // 
            // 气势ToolStripMenuItem
            // 
            this.气势ToolStripMenuItem.Name = "气势ToolStripMenuItem";
            this.气势ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.气势ToolStripMenuItem.Text = "气势";
            // 
            // 懒散ToolStripMenuItem
            // 
            this.懒散ToolStripMenuItem.Name = "懒散ToolStripMenuItem";
            this.懒散ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.懒散ToolStripMenuItem.Text = "懒散";
            // 
            // 舒缓ToolStripMenuItem
            // 
            this.舒缓ToolStripMenuItem.Name = "舒缓ToolStripMenuItem";
            this.舒缓ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.舒缓ToolStripMenuItem.Text = "舒缓";
            // 
            // 乐器ToolStripMenuItem
            // 
            this.乐器ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.钢琴ToolStripMenuItem,
            this.吉他ToolStripMenuItem,
            this.二胡ToolStripMenuItem,
            this.电子ToolStripMenuItem1,
            this.小提琴ToolStripMenuItem,
            this.萨克斯ToolStripMenuItem});
            this.乐器ToolStripMenuItem.Name = "乐器ToolStripMenuItem";
            this.乐器ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.乐器ToolStripMenuItem.Text = "乐器";
            // 
            // 钢琴ToolStripMenuItem
            // 
            this.钢琴ToolStripMenuItem.Name = "钢琴ToolStripMenuItem";
            this.钢琴ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.钢琴ToolStripMenuItem.Text = "钢琴";
            // 
            // 吉他ToolStripMenuItem
            // 
            this.吉他ToolStripMenuItem.Name = "吉他ToolStripMenuItem";
            this.吉他ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.吉他ToolStripMenuItem.Text = "吉他";
            // 
            // 二胡ToolStripMenuItem
            // 
            this.二胡ToolStripMenuItem.Name = "二胡ToolStripMenuItem";
            this.二胡ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.二胡ToolStripMenuItem.Text = "二胡";
            // 
            // 电子ToolStripMenuItem1
            // 
            this.电子ToolStripMenuItem1.Name = "电子ToolStripMenuItem1";
            this.电子ToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.电子ToolStripMenuItem1.Text = "电子";
            // 
            // 小提琴ToolStripMenuItem
            // 
            this.小提琴ToolStripMenuItem.Name = "小提琴ToolStripMenuItem";
            this.小提琴ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.小提琴ToolStripMenuItem.Text = "小提琴";
            // 
            // 萨克斯ToolStripMenuItem
            // 
            this.萨克斯ToolStripMenuItem.Name = "萨克斯ToolStripMenuItem";
            this.萨克斯ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.萨克斯ToolStripMenuItem.Text = "萨克斯";
            // 
            // 其他ToolStripMenuItem
            // 
            this.其他ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.经典ToolStripMenuItem,
            this.oSTToolStripMenuItem,
            this.remixToolStripMenuItem,
            this.tranceToolStripMenuItem,
            this.chilloutToolStripMenuItem,
            this.dubstepToolStripMenuItem,
            this.chillstepToolStripMenuItem,
            this.electronicToolStripMenuItem});
            this.其他ToolStripMenuItem.Name = "其他ToolStripMenuItem";
            this.其他ToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.其他ToolStripMenuItem.Text = "其他";
            // 
            // 经典ToolStripMenuItem
            // 
            this.经典ToolStripMenuItem.Name = "经典ToolStripMenuItem";
            this.经典ToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.经典ToolStripMenuItem.Text = "经典";
            // 
            // oSTToolStripMenuItem
            // 
            this.oSTToolStripMenuItem.Name = "oSTToolStripMenuItem";
            this.oSTToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.oSTToolStripMenuItem.Text = "OST";
            // 
            // remixToolStripMenuItem
            // 
            this.remixToolStripMenuItem.Name = "remixToolStripMenuItem";
            this.remixToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.remixToolStripMenuItem.Text = "Remix";
            // 
            // tranceToolStripMenuItem
            // 
            this.tranceToolStripMenuItem.Name = "tranceToolStripMenuItem";
            this.tranceToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.tranceToolStripMenuItem.Text = "Trance";
            // 
            // chilloutToolStripMenuItem
            // 
            this.chilloutToolStripMenuItem.Name = "chilloutToolStripMenuItem";
            this.chilloutToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.chilloutToolStripMenuItem.Text = "Chillout";
            // 
            // dubstepToolStripMenuItem
            // 
            this.dubstepToolStripMenuItem.Name = "dubstepToolStripMenuItem";
            this.dubstepToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.dubstepToolStripMenuItem.Text = "Dubstep";
            // 
            // chillstepToolStripMenuItem
            // 
            this.chillstepToolStripMenuItem.Name = "chillstepToolStripMenuItem";
            this.chillstepToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.chillstepToolStripMenuItem.Text = "Chillstep";
            // 
            // electronicToolStripMenuItem
            // 
            this.electronicToolStripMenuItem.Name = "electronicToolStripMenuItem";
            this.electronicToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.electronicToolStripMenuItem.Text = "Electronic";
            // 
            // labCurrentMode
            // 
            this.labCurrentMode.AutoSize = true;
            this.labCurrentMode.BackColor = System.Drawing.Color.Transparent;
            this.labCurrentMode.Location = new System.Drawing.Point(710, 642);
            this.labCurrentMode.Name = "labCurrentMode";
            this.labCurrentMode.Size = new System.Drawing.Size(65, 20);
            this.labCurrentMode.TabIndex = 34;
            this.labCurrentMode.Text = "顺序播放";
            this.labCurrentMode.MouseEnter += new System.EventHandler(this.labCurrentMode_MouseEnter);
            this.labCurrentMode.MouseLeave += new System.EventHandler(this.labCurrentMode_MouseLeave);
            // 
            // timerForLrc
            // 
            this.timerForLrc.Interval = 250;
            this.timerForLrc.Tick += new System.EventHandler(this.timerForLrc_Tick);
            // 
            // labFmState
            // 
            this.labFmState.AutoSize = true;
            this.labFmState.BackColor = System.Drawing.Color.Transparent;
            this.labFmState.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.labFmState.ForeColor = System.Drawing.Color.Snow;
            this.labFmState.Location = new System.Drawing.Point(781, 641);
            this.labFmState.Name = "labFmState";
            this.labFmState.Size = new System.Drawing.Size(0, 21);
            this.labFmState.TabIndex = 36;
            // 
            // dgvMenu
            // 
            this.dgvMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NextPageMenuItem,
            this.PrePageMenuItem,
            this.CopyNameMenuItem,
            this.CopyUrlMenuItem,
            this.DownMenuItem,
            this.WusunMenuItem,
            this.DownAllMenuItem});
            this.dgvMenu.Name = "dgvMenu";
            this.dgvMenu.ShowImageMargin = false;
            this.dgvMenu.Size = new System.Drawing.Size(124, 158);
            // 
            // NextPageMenuItem
            // 
            this.NextPageMenuItem.Name = "NextPageMenuItem";
            this.NextPageMenuItem.Size = new System.Drawing.Size(123, 22);
            this.NextPageMenuItem.Text = "下一页";
            this.NextPageMenuItem.Click += new System.EventHandler(this.NextPageMenuItem_Click);
            // 
            // PrePageMenuItem
            // 
            this.PrePageMenuItem.Name = "PrePageMenuItem";
            this.PrePageMenuItem.Size = new System.Drawing.Size(123, 22);
            this.PrePageMenuItem.Text = "上一页";
            this.PrePageMenuItem.Click += new System.EventHandler(this.PrePageMenuItem_Click);
            // 
            // CopyNameMenuItem
            // 
            this.CopyNameMenuItem.Name = "CopyNameMenuItem";
            this.CopyNameMenuItem.Size = new System.Drawing.Size(123, 22);
            this.CopyNameMenuItem.Text = "复制全名";
            this.CopyNameMenuItem.Click += new System.EventHandler(this.CopyNameMenuItem_Click);
            // 
            // CopyUrlMenuItem
            // 
            this.CopyUrlMenuItem.Name = "CopyUrlMenuItem";
            this.CopyUrlMenuItem.Size = new System.Drawing.Size(123, 22);
            this.CopyUrlMenuItem.Text = "复制下载地址";
            this.CopyUrlMenuItem.Click += new System.EventHandler(this.CopyUrlMenuItem_Click);
            // 
            // DownMenuItem
            // 
            this.DownMenuItem.Name = "DownMenuItem";
            this.DownMenuItem.Size = new System.Drawing.Size(123, 22);
            this.DownMenuItem.Text = "下载";
            this.DownMenuItem.Click += new System.EventHandler(this.DownMenuItem_Click);
            // 
            // WusunMenuItem
            // 
            this.WusunMenuItem.Name = "WusunMenuItem";
            this.WusunMenuItem.Size = new System.Drawing.Size(123, 22);
            this.WusunMenuItem.Text = "下载无损";
            this.WusunMenuItem.Click += new System.EventHandler(this.WusunMenuItem_Click);
            // 
            // DownAllMenuItem
            // 
            this.DownAllMenuItem.Name = "DownAllMenuItem";
            this.DownAllMenuItem.Size = new System.Drawing.Size(123, 22);
            this.DownAllMenuItem.Text = "全部下载";
            this.DownAllMenuItem.Click += new System.EventHandler(this.DownAllMenuItem_Click);
            // 
            // timerForDown
            // 
            this.timerForDown.Interval = 1000;
            this.timerForDown.Tick += new System.EventHandler(this.timerForDown_Tick);
            // 
            // downDgvMenu
            // 
            this.downDgvMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenFolderMenuItem,
            this.PauseMenuItem,
            this.BeginMenuItem,
            this.DeleteTaskMenuItem});
            this.downDgvMenu.Name = "downDgvMenu";
            this.downDgvMenu.ShowImageMargin = false;
            this.downDgvMenu.Size = new System.Drawing.Size(112, 92);
            // 
            // OpenFolderMenuItem
            // 
            this.OpenFolderMenuItem.Name = "OpenFolderMenuItem";
            this.OpenFolderMenuItem.Size = new System.Drawing.Size(111, 22);
            this.OpenFolderMenuItem.Text = "打开文件夹";
            this.OpenFolderMenuItem.Click += new System.EventHandler(this.OpenFolderMenuItem_Click);
            // 
            // PauseMenuItem
            // 
            this.PauseMenuItem.Name = "PauseMenuItem";
            this.PauseMenuItem.Size = new System.Drawing.Size(111, 22);
            this.PauseMenuItem.Text = "暂停任务";
            this.PauseMenuItem.Click += new System.EventHandler(this.PauseMenuItem_Click);
            // 
            // BeginMenuItem
            // 
            this.BeginMenuItem.Name = "BeginMenuItem";
            this.BeginMenuItem.Size = new System.Drawing.Size(111, 22);
            this.BeginMenuItem.Text = "开始任务";
            this.BeginMenuItem.Click += new System.EventHandler(this.BeginMenuItem_Click);
            // 
            // DeleteTaskMenuItem
            // 
            this.DeleteTaskMenuItem.Name = "DeleteTaskMenuItem";
            this.DeleteTaskMenuItem.Size = new System.Drawing.Size(111, 22);
            this.DeleteTaskMenuItem.Text = "删除任务";
            this.DeleteTaskMenuItem.Click += new System.EventHandler(this.DeleteTaskMenuItem_Click);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(965, 663);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(10, 10);
            this.axWindowsMediaPlayer1.TabIndex = 14;
            this.axWindowsMediaPlayer1.Visible = false;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange);
            // 
            // labFm
            // 
            this.labFm.AutoSize = true;
            this.labFm.BackColor = System.Drawing.Color.Transparent;
            this.labFm.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFm.Location = new System.Drawing.Point(310, 14);
            this.labFm.Name = "labFm";
            this.labFm.Size = new System.Drawing.Size(50, 25);
            this.labFm.TabIndex = 38;
            this.labFm.Text = "电台";
            this.labFm.Click += new System.EventHandler(this.labFm_Click);
            this.labFm.MouseEnter += new System.EventHandler(this.labMenu_MouseEnter);
            this.labFm.MouseLeave += new System.EventHandler(this.labMenu_MouseLeave);
            // 
            // labDown
            // 
            this.labDown.AutoSize = true;
            this.labDown.BackColor = System.Drawing.Color.Transparent;
            this.labDown.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDown.Location = new System.Drawing.Point(390, 14);
            this.labDown.Name = "labDown";
            this.labDown.Size = new System.Drawing.Size(50, 25);
            this.labDown.TabIndex = 39;
            this.labDown.Text = "下载";
            this.labDown.Click += new System.EventHandler(this.labDown_Click);
            this.labDown.MouseEnter += new System.EventHandler(this.labMenu_MouseEnter);
            this.labDown.MouseLeave += new System.EventHandler(this.labMenu_MouseLeave);
            // 
            // labSearch
            // 
            this.labSearch.AutoSize = true;
            this.labSearch.BackColor = System.Drawing.Color.Transparent;
            this.labSearch.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSearch.Location = new System.Drawing.Point(470, 14);
            this.labSearch.Name = "labSearch";
            this.labSearch.Size = new System.Drawing.Size(88, 25);
            this.labSearch.TabIndex = 40;
            this.labSearch.Text = "虾米音乐";
            this.labSearch.Click += new System.EventHandler(this.labSearch_Click);
            this.labSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labSearch_MouseDown);
            this.labSearch.MouseEnter += new System.EventHandler(this.labMenu_MouseEnter);
            this.labSearch.MouseLeave += new System.EventHandler(this.labMenu_MouseLeave);
            // 
            // mySearchGrid
            // 
            this.mySearchGrid.AllowUserToAddRows = false;
            this.mySearchGrid.AllowUserToDeleteRows = false;
            this.mySearchGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Azure;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.mySearchGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mySearchGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mySearchGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.mySearchGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mySearchGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.mySearchGrid.ColumnHeadersHeight = 25;
            this.mySearchGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.SongName,
            this.SongArtist,
            this.SongTime,
            this.SongSize,
            this.SongBitrate});
            this.mySearchGrid.EnableHeadersVisualStyles = false;
            this.mySearchGrid.Location = new System.Drawing.Point(5, 54);
            this.mySearchGrid.Name = "mySearchGrid";
            this.mySearchGrid.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mySearchGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.mySearchGrid.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.mySearchGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mySearchGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this.mySearchGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.mySearchGrid.RowTemplate.Height = 26;
            this.mySearchGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mySearchGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mySearchGrid.Size = new System.Drawing.Size(650, 550);
            this.mySearchGrid.TabIndex = 26;
            this.mySearchGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mySearchGrid_CellContentDoubleClick);
            this.mySearchGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mySearchGrid_MouseDown);
            // 
            // Id
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
            this.Id.DefaultCellStyle = dataGridViewCellStyle5;
            this.Id.HeaderText = "Id";
            this.Id.MinimumWidth = 25;
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Id.Width = 25;
            // 
            // SongName
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Transparent;
            this.SongName.DefaultCellStyle = dataGridViewCellStyle6;
            this.SongName.HeaderText = "曲名";
            this.SongName.MinimumWidth = 200;
            this.SongName.Name = "SongName";
            this.SongName.ReadOnly = true;
            this.SongName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SongName.Width = 250;
            // 
            // SongArtist
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Transparent;
            this.SongArtist.DefaultCellStyle = dataGridViewCellStyle7;
            this.SongArtist.HeaderText = "艺术家";
            this.SongArtist.MinimumWidth = 100;
            this.SongArtist.Name = "SongArtist";
            this.SongArtist.ReadOnly = true;
            this.SongArtist.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SongArtist.Width = 150;
            // 
            // SongTime
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Transparent;
            this.SongTime.DefaultCellStyle = dataGridViewCellStyle8;
            this.SongTime.HeaderText = "时长";
            this.SongTime.MinimumWidth = 65;
            this.SongTime.Name = "SongTime";
            this.SongTime.ReadOnly = true;
            this.SongTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SongTime.Width = 65;
            // 
            // SongSize
            // 
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Transparent;
            this.SongSize.DefaultCellStyle = dataGridViewCellStyle9;
            this.SongSize.HeaderText = "大小";
            this.SongSize.MinimumWidth = 65;
            this.SongSize.Name = "SongSize";
            this.SongSize.ReadOnly = true;
            this.SongSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SongSize.Width = 65;
            // 
            // SongBitrate
            // 
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Transparent;
            this.SongBitrate.DefaultCellStyle = dataGridViewCellStyle10;
            this.SongBitrate.HeaderText = "比特率";
            this.SongBitrate.MinimumWidth = 80;
            this.SongBitrate.Name = "SongBitrate";
            this.SongBitrate.ReadOnly = true;
            this.SongBitrate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SongBitrate.Width = 80;
            // 
            // panelFm
            // 
            this.panelFm.BackColor = System.Drawing.Color.Transparent;
            this.panelFm.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.panelFm.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.panelFm.Location = new System.Drawing.Point(12, 81);
            this.panelFm.Name = "panelFm";
            this.panelFm.Size = new System.Drawing.Size(636, 485);
            this.panelFm.TabIndex = 35;
            // 
            // myDownGrid
            // 
            this.myDownGrid.AllowUserToAddRows = false;
            this.myDownGrid.AllowUserToDeleteRows = false;
            this.myDownGrid.AllowUserToResizeColumns = false;
            this.myDownGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.myDownGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.myDownGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.myDownGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myDownGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.myDownGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.myDownGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.myDownGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.myDownGrid.ColumnHeadersHeight = 25;
            this.myDownGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DownName,
            this.DownSize,
            this.DownProgress});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Snow;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.myDownGrid.DefaultCellStyle = dataGridViewCellStyle13;
            this.myDownGrid.EnableHeadersVisualStyles = false;
            this.myDownGrid.GridColor = System.Drawing.Color.White;
            this.myDownGrid.Location = new System.Drawing.Point(661, 54);
            this.myDownGrid.Name = "myDownGrid";
            this.myDownGrid.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.myDownGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.myDownGrid.RowHeadersVisible = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.myDownGrid.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.myDownGrid.RowTemplate.Height = 26;
            this.myDownGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myDownGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDownGrid.Size = new System.Drawing.Size(322, 550);
            this.myDownGrid.TabIndex = 23;
            this.myDownGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myDownGrid_MouseDown);
            // 
            // DownName
            // 
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Transparent;
            this.DownName.DefaultCellStyle = dataGridViewCellStyle16;
            this.DownName.HeaderText = "文件名";
            this.DownName.MinimumWidth = 178;
            this.DownName.Name = "DownName";
            this.DownName.ReadOnly = true;
            this.DownName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DownName.Width = 178;
            // 
            // DownSize
            // 
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Transparent;
            this.DownSize.DefaultCellStyle = dataGridViewCellStyle17;
            this.DownSize.HeaderText = "速度";
            this.DownSize.MinimumWidth = 65;
            this.DownSize.Name = "DownSize";
            this.DownSize.ReadOnly = true;
            this.DownSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DownSize.Width = 65;
            // 
            // DownProgress
            // 
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.Transparent;
            this.DownProgress.DefaultCellStyle = dataGridViewCellStyle18;
            this.DownProgress.HeaderText = "状态";
            this.DownProgress.MinimumWidth = 65;
            this.DownProgress.Name = "DownProgress";
            this.DownProgress.ReadOnly = true;
            this.DownProgress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DownProgress.Width = 65;
            // 
            // labSetting
            // 
            this.labSetting.AutoSize = true;
            this.labSetting.BackColor = System.Drawing.Color.Transparent;
            this.labSetting.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSetting.Location = new System.Drawing.Point(230, 14);
            this.labSetting.Name = "labSetting";
            this.labSetting.Size = new System.Drawing.Size(50, 25);
            this.labSetting.TabIndex = 41;
            this.labSetting.Text = "设置";
            this.labSetting.Click += new System.EventHandler(this.picTitle_Click);
            // 
            // MainUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resources.bk_0;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(985, 680);
            this.Controls.Add(this.labSetting);
            this.Controls.Add(this.labSearch);
            this.Controls.Add(this.labDown);
            this.Controls.Add(this.labFm);
            this.Controls.Add(this.picSearch);
            this.Controls.Add(this.labFmState);
            this.Controls.Add(this.mySearchGrid);
            this.Controls.Add(this.panelFm);
            this.Controls.Add(this.labCurrentMode);
            this.Controls.Add(this.picPlayMode);
            this.Controls.Add(this.panelCurrentSongInfo);
            this.Controls.Add(this.panelVolume);
            this.Controls.Add(this.panelTotalVolume);
            this.Controls.Add(this.picVolume);
            this.Controls.Add(this.picSkin);
            this.Controls.Add(this.myDownGrid);
            this.Controls.Add(this.picTitle);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Controls.Add(this.panelCurrentTime);
            this.Controls.Add(this.panelTotalTime);
            this.Controls.Add(this.picPlay);
            this.Controls.Add(this.picNext);
            this.Controls.Add(this.picPre);
            this.Controls.Add(this.picSongpic);
            this.Controls.Add(this.picMin);
            this.Controls.Add(this.picClose);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Snow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MainUi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Music Spy";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Load += new System.EventHandler(this.MainUi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSongpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVolume)).EndInit();
            this.panelCurrentSongInfo.ResumeLayout(false);
            this.panelCurrentSongInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLike)).EndInit();
            this.searchOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPlayMode)).EndInit();
            this.fmMenu.ResumeLayout(false);
            this.dgvMenu.ResumeLayout(false);
            this.downDgvMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mySearchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myDownGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picMin;
        private System.Windows.Forms.PictureBox picSongpic;
        private System.Windows.Forms.PictureBox picPre;
        private System.Windows.Forms.PictureBox picNext;
        private System.Windows.Forms.PictureBox picPlay;
        /// <summary>
        /// This is the full-width seek track. panelCurrentTime is drawn over it from the same left
        /// edge, and its width shows progress.
        /// </summary>
        private System.Windows.Forms.Panel panelTotalTime;
        private System.Windows.Forms.Panel panelCurrentTime;
        /// <summary>
        /// The media player control is kept hidden at 10x10. All playback is driven through its
        /// URL, Ctlcontrols and settings, and its PlayStateChange event moves to the next song.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        /// <summary>
        /// progressTimer redraws the progress bar, the time labels and the play icon, and it
        /// advances the lyric highlight.
        /// </summary>
        private System.Windows.Forms.Timer progressTimer;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.PictureBox picTitle;
        /// <summary>
        /// The download grid's three columns are indexed by number in the handlers: 0 is the
        /// "Artist - Name" text used to find tasks, 1 is speed and 2 is status.
        /// </summary>
        private MyDataGrid myDownGrid;
        private System.Windows.Forms.PictureBox picSkin;
        private System.Windows.Forms.OpenFileDialog openImage;
        /// <summary>
        /// The search grid's hidden-looking Id column links each row to _songResultsList.
        /// Double-click and the dgvMenu items read it by the column name "Id".
        /// </summary>
        private MyDataGrid mySearchGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongArtist;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn SongBitrate;
        private System.Windows.Forms.PictureBox picVolume;
        private System.Windows.Forms.Panel panelTotalVolume;
        private System.Windows.Forms.Panel panelVolume;
        private System.Windows.Forms.Panel panelCurrentSongInfo;
        private System.Windows.Forms.PictureBox picLike;
        /// <summary>
        /// The search source menu. Its item texts are the exact keys stored in _searchOption.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip searchOption;
        private System.Windows.Forms.ToolStripMenuItem 虾米音乐ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 百度音乐ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 百度网盘ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem soundCloudToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mrtzcmp3ToolStripMenuItem;
        private System.Windows.Forms.PictureBox picPlayMode;
        /// <summary>
        /// The channel menu. Its second-level item texts are passed as channel names when an FM
        /// list is fetched.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip fmMenu;
        private System.Windows.Forms.Label labSource;
        private System.Windows.Forms.Label labTotalTime;
        private System.Windows.Forms.Label labCurrentTime;
        private System.Windows.Forms.Label labSongName;
        private System.Windows.Forms.Label labFmOption;
        private System.Windows.Forms.Label labCurrentMode;
        /// <summary>
        /// panelFm holds one label per lyric line, added in order by ShowLrc and moved by
        /// ChangeLrcPosition.
        /// </summary>
        private MyLrcPanel panelFm;
        /// <summary>
        /// The lyric timer is started by the playing and buffering states and stopped on pause and
        /// media end.
        /// </summary>
        private System.Windows.Forms.Timer timerForLrc;
        /// <summary>
        /// The text of lbIsHq serves as the quality setting. PlaySong checks whether it equals
        /// "高音质".
        /// </summary>
        private System.Windows.Forms.Label lbIsHq;
        private System.Windows.Forms.ToolStripMenuItem 语种ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 欧美ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 日韩ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 纯音乐ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 心情ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 轻快ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 伤感ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 惬意ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 治愈ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 感觉ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 轻快ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 安静ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 舒服ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 动感ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 节奏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 深情ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 空灵ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 气势ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 懒散ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 舒缓ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其他ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 乐器ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 钢琴ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 吉他ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 二胡ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电子ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 小提琴ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 萨克斯ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 经典ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oSTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tranceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chilloutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dubstepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chillstepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem electronicToolStripMenuItem;
        /// <summary>
        /// The status label receives messages from the UI thread and from pool threads, the latter
        /// through ControlThreadSafe.
        /// </summary>
        private System.Windows.Forms.Label labFmState;
        /// <summary>
        /// The search grid's right-click menu: paging, copying, single, lossless and bulk download.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip dgvMenu;
        private System.Windows.Forms.ToolStripMenuItem DownMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyNameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyUrlMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrePageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NextPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WusunMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownAllMenuItem;
        /// <summary>
        /// The download timer is switched on by AddDownTask and not switched off in this class, so
        /// it keeps ticking after the list is empty. The tick returns at once in that case.
        /// </summary>
        private System.Windows.Forms.Timer timerForDown;
        /// <summary>
        /// The download grid's right-click menu: open folder, pause, start and delete.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip downDgvMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenFolderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PauseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BeginMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteTaskMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn DownName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DownSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn DownProgress;
        private System.Windows.Forms.Label labFm;
        private System.Windows.Forms.Label labDown;
        private System.Windows.Forms.Label labSearch;
        private System.Windows.Forms.Label labSetting;
    }
}
