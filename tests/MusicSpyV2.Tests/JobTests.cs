/*
 * Runs the player's end-to-end tests by driving the main window through its own event handlers and
 * private members. Ui.Get fetches a named control or field, Ui.Call invokes a named handler,
 * Ui.Run evaluates on the UI thread, and WaitFor polls a condition with a description. Helpers
 * from Steps wrap searching, selecting, playing and reading grid cells, and Engine reads the
 * download engine's static fields such as _limitKb and _jobs. Settings are passed as "KEY:value"
 * lines in the same form the settings window writes to setting.ini. Each test opens a window, acts
 * on it and closes it before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using ShelherMusic;
using WMPLib;
using Xunit;
using static MusicSpyV2.Tests.Steps;
using Timer = System.Windows.Forms.Timer;

namespace MusicSpyV2.Tests
{
    /// <summary>
    /// One test a job, each through the main window as Program opens it, with the stand-in music
    /// server running.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Start_OpensWindowAndSetsEverythingGoing()
        {
            // The arguments are setting lines, and SEARCH:1 picks the source whose name the label
            // is then expected to show.
            MainUi window = Ui.Open("SEARCH:1", "SPEED:0");
            try
            {
                // The window becomes visible asynchronously once Program opens it, so the test
                // waits rather than asserting at once.
                Ui.WaitFor(() => window.Visible, "the window");
                Assert.Equal("百度音乐", Ui.Run(() => Ui.Get<Label>(window, "labSearch").Text));
                Assert.Equal("顺序播放", Ui.Run(() => Ui.Get<Label>(window, "labCurrentMode").Text));
                Assert.True(Ui.Run(() => Ui.Get<Timer>(window, "progressTimer").Enabled));
                Assert.NotNull(Ui.Get<object>(window, "_userImage"));
            }
            finally
            {
                Ui.Close(window);
            }
        }

        [Fact]
        public void FirstStart_SettingsWindowSavesAndNextStartAppliesThem()
        {
            // The colour given to Picture is what Background must read back after the restart,
            // which ties the saved PIC path to the new window's background.
            string down = Folder(), pic = Picture(Color.FromArgb(200, 30, 60));
            MainUi window = Ui.Open();
            string[] saved;
            try
            {
                // With no setting lines this is a first start, so exactly one settings window is
                // expected beside the main one, and Single fails on zero or two.
                Setting setting = Ui.Run(() => Application.OpenForms.OfType<Setting>().Single());
                // Before any 保存 the search runs in the source that the label shows.
                Assert.Equal("虾米音乐", Text(window, "labSearch"));
                Search(window, "lumen");
                Assert.Equal(5, Cells(window).Length);
                Ui.Run(() =>
                {
                    Ui.Get<TextBox>(setting, "txtDown").Text = down;
                    Ui.Get<NumericUpDown>(setting, "numSpeed").Value = 3;
                    Ui.Get<ComboBox>(setting, "cmbSearch").SelectedIndex = 3;
                    Ui.Get<Panel>(setting, "panelFormColor").BackColor = Color.Red;
                    Ui.Get<Panel>(setting, "panelLrcColor").BackColor = Color.Green;
                    Ui.Get<TextBox>(setting, "txtPic").Text = pic;
                });
                // Colour changes take effect on the main window as soon as the panels change,
                // before any save.
                Assert.Equal(Color.Red, Ui.Run(() => window.ForeColor));
                Assert.Equal(Color.Green, Ui.Run(() => Ui.Get<Control>(window, "panelFm").ForeColor));
                // The handler is called with a null sender, and saving both disposes the settings
                // window and writes the six lines in a fixed order: DOWN, SPEED, SEARCH,
                // FORMCOLOR, LRCCOLOR, PIC. Colours are written as ToArgb integers.
                Ui.Call(setting, "btnSave_Click", null, EventArgs.Empty);
                Assert.True(setting.IsDisposed);
                saved = File.ReadAllLines(Path.Combine(Ui.StartupPath, "setting.ini"));
                Assert.Equal(new[] { "DOWN:" + down, "SPEED:3", "SEARCH:3", "FORMCOLOR:" + Color.Red.ToArgb(),
                    "LRCCOLOR:" + Color.Green.ToArgb(), "PIC:" + pic }, saved);
            }
            finally
            {
                Ui.Close(window);
            }
            // DownAddress is static, so it is cleared here. Otherwise the next assertion could
            // pass on the first window's leftover value instead of the saved setting.
            MainUi.DownAddress = null;
            With(w =>
            {
                Assert.Equal(down, MainUi.DownAddress);
                // SPEED:3 must reach the engine as 300 KB/s, so the window scales the setting by
                // 100 (3 × 100 = 300).
                Assert.Equal(300, (int)Engine("_limitKb"));
                // SEARCH:3 selects the source at menu index 3.
                Assert.Equal("SoundCloud", Text(w, "labSearch"));
                Assert.Equal(Color.Red.ToArgb(), Ui.Run(() => w.ForeColor.ToArgb()));
                Assert.Equal(Color.Green.ToArgb(), Ui.Run(() => Ui.Get<Control>(w, "panelFm").ForeColor.ToArgb()));
                Assert.Equal(Color.FromArgb(200, 30, 60).ToArgb(), Background(w));
            }, saved);
        }

        [Fact]
        public void Search_InEachSourceWithPagesEmptyInputAndNoResult()
        {
            // The search runs on a pool thread: it must reach the window only through its UI thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                With(w =>
                {
                    ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(w, "searchOption");
                    // A right-button press on the source label opens the searchOption menu.
                    Ui.Call(w, "labSearch_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                    Assert.True(Ui.Run(() => menu.Visible));
                    Ui.Run(() => menu.Close());
                    // The loop ends on index 0, so the paging checks that follow run in source 0.
                    foreach (int i in new[] { 1, 2, 3, 4, 0 })
                    {
                        Source(w, i);
                        Assert.Equal(menu.Items[i].Text, Text(w, "labSearch"));
                        Search(w, "LUMEN");
                        // Mrtzcmp3 has one page; the others 5 a page.
                        Assert.Equal(i == 4 ? 6 : 5, Cells(w).Length);
                        Assert.Equal("搜索完毕！", Text(w, "labFmState"));
                    }
                    Click(w, "NextPageMenuItem_Click");
                    // Page 2 of that search holds a single song, and the page loads
                    // asynchronously, hence WaitFor.
                    Ui.WaitFor(() => Cells(w).SequenceEqual(new[] { "风之歌" }), "page 2");
                    Click(w, "PrePageMenuItem_Click");
                    Ui.WaitFor(() => Cells(w).Length == 5, "page 1");
                    // Input of spaces alone counts as empty.
                    Search(w, "  ");
                    Assert.Equal("输入为空！", Text(w, "labFmState"));
                    Search(w, "nothing like it");
                    // A search with no hits still fills one placeholder row carrying the message.
                    Assert.Equal(new[] { "没有搜索到任何结果！" }, Cells(w));
                    Assert.Equal("没有返回结果！", Text(w, "labFmState"));
                });
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void XiamiLinks_LoadSongAlbumAndCollection()
        {
            With(w =>
            {
                // Each link kind returns its songs in the asserted order: one song, an album (the
                // query string is ignored), and a collection.
                Search(w, "http://www.xiami.com/song/1003");
                Assert.Equal(new[] { "秋雨" }, Cells(w));
                Search(w, "http://www.xiami.com/album/45?spm=a1");
                Assert.Equal(new[] { "晨光", "夏夜", "秋雨" }, Cells(w));
                Search(w, "http://www.xiami.com/song/showcollect/id/68");
                Assert.Equal(new[] { "Paper Moon", "Echoes", "风之歌" }, Cells(w));
            }, "SEARCH:1");
        }

        [Fact]
        public void Play_ShowsSongAndLyricsControlsAndMovesOnAtTheEnd()
        {
            With(w =>
            {
                var player = Ui.Get<AxWindowsMediaPlayer>(w, "axWindowsMediaPlayer1");
                var lyrics = Ui.Get<Panel>(w, "panelFm");
                Search(w, "陈悠");
                List<SongResult> songs = Field<List<SongResult>>(w, "_songResultsList");
                Play(w, 0, "陈悠 - 晨光");
                // The high-quality URL is used until lbIsHq_Click switches to the low-quality one,
                // which is checked further down.
                Assert.Equal(songs[0].HqUrl, player.URL);
                Assert.Equal(songs[0].PicUrl, Ui.Run(() => Ui.Get<PictureBox>(w, "picSongpic").ImageLocation));
                Assert.Equal("清晨的风吹过窗台", Ui.Run(() => lyrics.Controls[0].Text));
                // ShowLrc puts the first line at the middle of the panel.
                int top = Ui.Run(() => lyrics.Height / 2 - lyrics.Controls[0].Height / 2);
                // The line turning OrangeRed shows it is current, and a Top above the centred
                // position shows the lyrics have scrolled.
                Ui.WaitFor(() => lyrics.Controls[0].ForeColor == Color.OrangeRed && lyrics.Controls[0].Top < top,
                    "the first line to light up and scroll");

                // picPlay_Click toggles between paused and playing.
                Click(w, "picPlay_Click");
                Assert.Equal(WMPPlayState.wmppsPaused, Ui.Run(() => player.playState));
                Click(w, "picPlay_Click");
                Assert.Equal(WMPPlayState.wmppsPlaying, Ui.Run(() => player.playState));
                // The assertion expects x = 485 to be the midpoint of the time bar, so the
                // position lands within 0.3 s of half the duration.
                Ui.Call(w, "panelTotalTime_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 485, 3, 0));
                Assert.InRange(Ui.Run(() => player.Ctlcontrols.currentPosition - player.currentMedia.duration / 2), -0.3, 0.3);

                // Three clicks cycle through all three modes and end back on sequential play.
                foreach (string mode in new[] { "随机播放", "循环播放", "顺序播放" })
                {
                    Click(w, "picPlayMode_Click");
                    Assert.Equal(mode, Text(w, "labCurrentMode"));
                }
                Click(w, "lbIsHq_Click");
                Playing(w, "陈悠 - 夏夜", () => Click(w, "picNext_Click"));
                Assert.Equal(songs[1].LqUrl, player.URL);
                Playing(w, "陈悠 - 晨光", () => Click(w, "picPre_Click"));
                Play(w, 2, "陈悠 - 秋雨");
                // Index 2 is the last song, and in sequential mode its end must wrap round to the
                // first one.
                Ui.WaitFor(() => Ui.Get<Label>(w, "labSongName").Text == "陈悠 - 晨光", "the first song after the last");
            });
        }

        [Fact]
        public void Volume_BarSetsItAndMuteRestoresIt()
        {
            With(w =>
            {
                var player = Ui.Get<AxWindowsMediaPlayer>(w, "axWindowsMediaPlayer1");
                // The volume maps one to one from the press position: x = 50 gives volume 50 and a
                // bar 50 px wide.
                Ui.Call(w, "panelTotalVolume_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 4, 0));
                Assert.Equal(50, player.settings.volume);
                Assert.Equal(50, Ui.Run(() => Ui.Get<Panel>(w, "panelVolume").Width));
                // The first click mutes to 0, and the second restores the previous value of 50.
                Click(w, "picVolume_Click");
                Assert.Equal(0, player.settings.volume);
                Assert.Equal(0, Ui.Run(() => Ui.Get<Panel>(w, "panelVolume").Width));
                Click(w, "picVolume_Click");
                Assert.Equal(50, player.settings.volume);
                Assert.Equal(50, Ui.Run(() => Ui.Get<Panel>(w, "panelVolume").Width));
            });
        }

        [Fact]
        public void Radio_ChannelLoadsItsSongsAndPlaysTheFirst()
        {
            With(w =>
            {
                // The helper opens the channel and waits for its first song to play.
                Radio(w, "轻快", "陈悠 - 秋雨");
                Assert.Equal("轻快", Text(w, "labFmOption"));
                Assert.Equal(new[] { "秋雨", "Blue Morning", "Night Drive", "Echoes" }, Cells(w));
            });
        }

        [Fact]
        public void Download_SelectionLosslessHeartAndAllWriteTaggedFiles()
        {
            // down is the DOWN setting used by single downloads, and all is the folder chosen in
            // the DownAll dialog.
            string down = Folder(), all = Folder();
            With(w =>
            {
                Search(w, "陈悠");
                Select(w, 2);
                Click(w, "DownMenuItem_Click");
                // TagsOf reads "title|artist|album|track", or null if no file exists yet.
                // Downloads run on the engine's worker threads, so this waits up to 30 s.
                Ui.WaitFor(() => TagsOf(Path.Combine(down, "陈悠 - 秋雨.mp3")) == "秋雨|陈悠|四季|1", "the tagged download", 30);
                Assert.Equal(new[] { "陈悠 - 秋雨" }, Cells(w, "myDownGrid", 0));
                Assert.Equal("下载完毕", DownCell(w, 2));

                Select(w, 1);
                Click(w, "WusunMenuItem_Click");
                // Lossless downloads are saved under a .flac name.
                Ui.WaitFor(() => TagsOf(Path.Combine(down, "陈悠 - 夏夜.flac")) == "夏夜|陈悠|四季|1", "the lossless download", 30);
                Select(w, 0);
                Click(w, "WusunMenuItem_Click");
                Assert.Equal("没有找到对于的无损资源", Text(w, "labFmState"));

                Play(w, 0, "陈悠 - 晨光");
                Click(w, "picLike_Click");
                Ui.WaitFor(() => TagsOf(Path.Combine(down, "陈悠 - 晨光.mp3")) == "晨光|陈悠|四季|1", "the playing song", 30);

                // The callback fills in the dialog before it is accepted, so DownAll writes into
                // the all folder.
                AcceptNextDialog(d => ((FolderBrowserDialog)d).SelectedPath = all);
                Click(w, "DownAllMenuItem_Click");
                Ui.WaitFor(() => new[] { "晨光", "夏夜", "秋雨" }.All(n => TagsOf(Path.Combine(all, "陈悠 - " + n + ".mp3")) != null),
                    "every song in the chosen folder", 30);
                // After a search with no result its placeholder row adds nothing.
                Search(w, "nothing like it");
                AcceptNextDialog(d => ((FolderBrowserDialog)d).SelectedPath = all);
                Click(w, "DownAllMenuItem_Click");
                // The count is 6 = 1 (秋雨) + 1 (夏夜 lossless) + 1 (liked 晨光) + 3 (download all). The
                // placeholder row adds nothing.
                Assert.Equal(6, Cells(w, "myDownGrid", 0).Length);

                Source(w, 0);
                // Source 0 refuses lossless downloads outright.
                Click(w, "WusunMenuItem_Click");
                Assert.Equal("该项不支持无损下载", Text(w, "labFmState"));
            }, "SEARCH:1", "DOWN:" + down);
        }

        [Fact]
        public void Copy_NameUrlAndPlayingTitle()
        {
            With(w =>
            {
                Search(w, "陈悠");
                Select(w, 1);
                // The name is copied as "artist - title".
                Click(w, "CopyNameMenuItem_Click");
                Assert.Equal("陈悠 - 夏夜", Ui.Run(() => Clipboard.GetText()));
                Click(w, "CopyUrlMenuItem_Click");
                Assert.Equal(Field<List<SongResult>>(w, "_songResultsList")[1].HqUrl, Ui.Run(() => Clipboard.GetText()));
                Play(w, 0, "陈悠 - 晨光");
                Click(w, "labSongName_Click");
                Assert.Equal("陈悠 - 晨光", Ui.Run(() => Clipboard.GetText()));
            });
        }

        [Fact]
        public void Skin_PictureBecomesBackgroundAndIsSaved()
        {
            string pic = Picture(Color.FromArgb(20, 160, 90));
            With(w =>
            {
                // FileName is set before AcceptNextDialog so that the dialog returns this picture.
                // The window starts with a PIC path that does not exist.
                Ui.Run(() => Ui.Get<OpenFileDialog>(w, "openImage").FileName = pic);
                AcceptNextDialog();
                Click(w, "picSkin_Click");
                Assert.Equal(Color.FromArgb(20, 160, 90).ToArgb(), Background(w));
                Assert.Contains("PIC:" + pic, File.ReadAllLines(Path.Combine(Ui.StartupPath, "setting.ini")));
            }, "PIC:/no/such/picture.png");
        }

        [Fact]
        public void Window_GridsToggleMinimiseDragAndCloseStopsTheEngine()
        {
            With(w =>
            {
                // Each label click toggles its grid, so two rounds of clicks show both grids and
                // then hide both.
                Click(w, "labSearch_Click");
                Click(w, "labDown_Click");
                Assert.True(Ui.Run(() => Ui.Get<Control>(w, "mySearchGrid").Visible && Ui.Get<Control>(w, "myDownGrid").Visible));
                Click(w, "labSearch_Click");
                Click(w, "labDown_Click");
                Assert.False(Ui.Run(() => Ui.Get<Control>(w, "mySearchGrid").Visible || Ui.Get<Control>(w, "myDownGrid").Visible));
                // With both grids hidden, the background is the user image held in _userImage.
                Assert.Same(Ui.Get<Image>(w, "_userImage"), Ui.Run(() => w.BackgroundImage));

                Point at = Ui.Run(() => w.Location);
                // A move with the left button down but no earlier press must leave the window
                // where it was.
                Ui.Call(w, "MyMouseMove", w, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Assert.Equal(at, Ui.Run(() => w.Location));
                Click(w, "picMin_Click");
                // Xvfb has no window manager to iconify the window, so Mono's WindowState reads back
                // Normal; its field keeps the state asked for.
                Assert.Equal(FormWindowState.Minimized, Ui.Get<FormWindowState>(w, "window_state"));

                Search(w, "River");
                Select(w, 0);
                Click(w, "DownMenuItem_Click");
                // A download adds a task to the engine's _jobs, and closing the window must leave
                // the engine with no tasks.
                Assert.NotEmpty((System.Collections.ICollection)Engine("_jobs"));
                Click(w, "picClose_Click");
                Assert.Empty((System.Collections.ICollection)Engine("_jobs"));
                Assert.False(Ui.Run(() => w.Visible));
            }, "SPEED:1", "DOWN:" + Folder());
        }

        [Fact]
        public void CloudDrive_PlayAndDownloadOpenTheSharePage()
        {
            // WithBrowser supplies a log file to which each browser launch appends the URL it was
            // given.
            WithBrowser(log => With(w =>
            {
                Search(w, "秋雨");
                DoubleClick(w, 0);
                Select(w, 0);
                Click(w, "DownMenuItem_Click");
                // Double-clicking and downloading each open the share page once, so the log has
                // two lines. Nothing plays, and no download row is added.
                Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 2, "the browser twice");
                Assert.All(File.ReadAllLines(log), l => Assert.Equal(Server + "pan/share/1003", l));
                Assert.Equal("", Text(w, "labSongName"));
                Assert.Empty(Cells(w, "myDownGrid"));
            }, "SEARCH:2"));
        }

        [Fact]
        public void UpdateCheck_SameVersionShowsNothing()
        {
            With(w =>
            {
                // The window is watched for 15 × 200 ms = 3 s. In that time no failure message may
                // appear and no other form may open.
                for (int i = 0; i < 15; i++)
                {
                    Thread.Sleep(200);
                    Assert.NotEqual("检查更新失败！", Text(w, "labFmState"));
                    Assert.Equal(new Form[] { w }, Ui.Run(() => Application.OpenForms.Cast<Form>().ToArray()));
                }
            });
        }
    }
}
