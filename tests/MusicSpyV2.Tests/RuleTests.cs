/*
 * Tests Lyric parsing and the rules of the main window that a passing job could hide. Each window
 * test runs through With, which opens MainUi on the shared UI thread with setting lines placed
 * after "SPEED:0" and "SEARCH:0". The test then reads private fields, calls private handlers by
 * reflection and polls the display with WaitFor. MainUi.DownAddress and setting.ini are shared by
 * every test, and each test sets what it checks before it opens the window. That shared state is
 * why test parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using AxWMPLib;
using ShelherMusic;
using WMPLib;
using Xunit;
using static MusicSpyV2.Tests.Steps;

namespace MusicSpyV2.Tests
{
    /// <summary>
    /// The rules the jobs rest on, where a fault could hide behind a job that still seems to work.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Writes the lines into a new numbered folder on each call, so no two tests read the same
        /// lrc file.
        /// </summary>
        private static Lyric LyricOf(params string[] lines)
        {
            string path = Path.Combine(Folder(), "a.lrc");
            File.WriteAllLines(path, lines);
            return new Lyric(path);
        }

        // Lyric parsing

        [Fact]
        public void Lyric_SplitsTimeTagsSkipsMetadataAndSortsByTime()
        {
            // The line with two tags becomes two entries that share one text. The ti, ar and
            // offset tags are dropped, as is the untagged line. " second " is trimmed, and sorting
            // by time moves 00:05.50 to the end.
            Lyric lyric = LyricOf("[ti:Song]", "[ar:Someone]", "[offset:0]", "[00:03.00]third",
                "[00:01.00][00:05.50]twice", "[00:02.00] second ", "no tag");
            Assert.Equal(new[] { "00:01.00", "00:02.00", "00:03.00", "00:05.50" }, lyric.LyricTimeLine);
            Assert.Equal(new[] { "twice", "second", "third", "twice" }, lyric.LyricTextLine);
        }

        [Fact]
        public void Lyric_WithoutTimedLinesIsNull()
        {
            // A file with no time tags gives null lists, not empty ones.
            Lyric lyric = LyricOf("[ti:Song]", "[ar:Someone]", "just words");
            Assert.Null(lyric.LyricTimeLine);
            Assert.Null(lyric.LyricTextLine);
        }

        [Fact]
        public void GetNumberTime_IsSecondsWhateverTheCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so reading "02.50" with the current
            // culture would give a wrong value. The expected result is 1 × 60 + 2.5 = 62.5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(62.5, LyricOf("[00:01.00]x").GetNumberTime("01:02.50"));
            }
            finally
            {
                // The culture is restored even when the assert fails, because later tests run on
                // this same thread.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // InitSetting, the keys the first-start job does not reach

        [Fact]
        public void InitSetting_MissingDownFolderFallsBackToDesktop()
        {
            // MainUi.DownAddress is static, so it is preset here. The assert then proves
            // InitSetting wrote it, not an earlier test.
            MainUi.DownAddress = "unset";
            With(w => Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), MainUi.DownAddress),
                "DOWN:/no/such/folder");
        }

        [Theory]
        [InlineData("SEARCH:2", "网盘搜索")]
        [InlineData("SEARCH:4", "Mrtzcmp3")]
        [InlineData("SEARCH:9", "虾米音乐")] // out of range: the source stays as it was
        public void InitSetting_SearchIndexPicksTheSource(string line, string source)
        {
            // The chosen source must reach both the private field and the label. The theory's line
            // comes after the default SEARCH:0, so it wins.
            With(w =>
            {
                Assert.Equal(source, Field<string>(w, "_searchOption"));
                Assert.Equal(source, Text(w, "labSearch"));
            }, "SEARCH:0", line);
        }

        [Theory]
        [InlineData("PIC:/no/such/picture.png")]
        [InlineData("NUM:3")] // no PIC line
        public void InitSetting_WithoutAPictureUsesTheBuiltInBackground(string line)
        {
            // Background reads the pixel at (5, 5), which must be the built-in colour.
            With(w => Assert.Equal(Color.FromArgb(40, 60, 90).ToArgb(), Background(w)), line);
        }

        // PlaySong: the next index by mode

        [Fact]
        public void PlaySong_SequentialClampsToTheLastAndWrapsToTheFirst()
        {
            With(w =>
            {
                Search(w, "陈悠");
                // Index 7 is past the end of the search results. The window must end on index 0
                // with this title shown.
                Ui.Call(w, "PlaySong", 7);
                Assert.Equal("陈悠 - 秋雨", Text(w, "labSongName"));
                Assert.Equal(0, Field<int>(w, "_currentPlayIndex"));
            });
        }

        [Fact]
        public void PlaySong_ShuffleCanPickTheLastSong()
        {
            With(w =>
            {
                Search(w, "陈悠");
                // Two songs without lyrics, so each PlaySong returns at once.
                Ui.Set(w, "_songResultsList", new List<SongResult> { new SongResult(), new SongResult() });
                // With two songs, 40 draws make it very unlikely that a reachable index never
                // appears.
                Ui.Set(w, "_loopType", 2);
                var next = new HashSet<int>();
                for (int i = 0; i < 40; i++)
                {
                    Ui.Call(w, "PlaySong", 0);
                    next.Add(Field<int>(w, "_currentPlayIndex"));
                }
                Assert.Equal(new[] { 0, 1 }, next.OrderBy(n => n));
            });
        }

        [Fact]
        public void PlaySong_LoopKeepsTheIndexAndReplaysAtTheEnd()
        {
            With(w =>
            {
                var player = Ui.Get<AxWindowsMediaPlayer>(w, "axWindowsMediaPlayer1");
                Search(w, "陈悠");
                // Two clicks on the play-mode button step it to loop mode.
                Click(w, "picPlayMode_Click");
                Click(w, "picPlayMode_Click");
                Play(w, 2, "陈悠 - 秋雨");
                Assert.Equal(2, Field<int>(w, "_currentPlayIndex"));
                // The position first passes 3 seconds and then falls below 1 while playing. This
                // shows the same song restarted rather than the next one.
                Ui.WaitFor(() => player.Ctlcontrols.currentPosition > 3, "the end of the song");
                Ui.WaitFor(() => player.playState == WMPPlayState.wmppsPlaying && player.Ctlcontrols.currentPosition < 1, "the replay");
                Assert.Equal("陈悠 - 秋雨", Text(w, "labSongName"));
                Assert.Equal(2, Field<int>(w, "_currentPlayIndex"));
            });
        }

        [Fact]
        public void PlaySong_RadioReloadsTheChannelAfterItsLastSong()
        {
            With(w =>
            {
                Radio(w, "轻快", "陈悠 - 秋雨");
                List<SongResult> before = Field<List<SongResult>>(w, "_songResultsList");
                // Row 3 is the channel's last song. The reload is seen when the index returns to
                // 0.
                Play(w, 3, "Lumen - Echoes");
                Ui.WaitFor(() => Ui.Get<int>(w, "_currentPlayIndex") == 0, "the reload");
                // NotSame requires a new list object, not the old list refilled.
                Assert.NotSame(before, Field<List<SongResult>>(w, "_songResultsList"));
                Assert.Equal(4, Cells(w).Length);
                Assert.Equal("Lumen - Echoes", Text(w, "labSongName"));
            });
        }

        // The download grid's states

        [Fact]
        public void DownGrid_WaitsForASilentServerAndDeletesOnRequest()
        {
            // Port 0 lets the system choose a free port. The listener never accepts, so the
            // download stays at 正在等待.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                With(w =>
                {
                    Ui.Call(w, "AddDownTask", Song("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/a.mp3"), false);
                    Ui.WaitFor(() => DownCell(w, 2) == "正在等待", "正在等待");
                    Select(w, 0, "myDownGrid");
                    Click(w, "DeleteTaskMenuItem_Click");
                    Assert.Equal("已删除", DownCell(w, 2));
                    Assert.Empty(Field<List<TaskInfo>>(w, "_list"));
                }, "DOWN:" + Folder());
            }
            finally
            {
                // The listener is stopped even when the window test fails.
                silent.Stop();
            }
        }

        [Fact]
        public void DownGrid_ShowsPercentAndLimitedSpeedPausesResumesAndFinishes()
        {
            With(w =>
            {
                Search(w, "River");
                Select(w, 0);
                Click(w, "DownMenuItem_Click");
                // The pattern accepts 1% to 99% only, so the download is caught while it is still
                // running with a nonzero speed.
                Ui.WaitFor(() => Regex.IsMatch(DownCell(w, 2), "^[1-9][0-9]?%$") && DownCell(w, 1) != "0K", "a percentage");
                // SPEED:2 is 200 KB/s in the engine.
                Assert.InRange(int.Parse(DownCell(w, 1).TrimEnd('K')), 1, 230);
                Select(w, 0, "myDownGrid");
                Click(w, "PauseMenuItem_Click");
                // The folder changes before the task completes; its tags are still written.
                MainUi.DownAddress = Folder();
                // The 1.5 second wait would let a download that ignored the pause change its cell.
                Thread.Sleep(1500);
                Assert.Equal("已暂停", DownCell(w, 2));
                Click(w, "BeginMenuItem_Click");
                Assert.Equal("已开始", DownCell(w, 2));
                // The longer timeout covers the rest of the limited download.
                Ui.WaitFor(() => DownCell(w, 2) == "下载完毕", "下载完毕", 30);
                Ui.WaitFor(() => Ui.Get<Label>(w, "labFmState").Text == "ID3信息修改完毕！", "the tags");
            }, "SPEED:2", "DOWN:" + Folder());
        }

        [Fact]
        public void DownGrid_FailedTaskIsDeletedLeavingNoFile()
        {
            string down = Folder();
            With(w =>
            {
                // The server has no such file, so the task must be removed and leave the folder
                // empty.
                Ui.Call(w, "AddDownTask", Song(Server + "files/missing.mp3"), false);
                Ui.WaitFor(() => DownCell(w, 2) == "已删除", "已删除");
                Assert.Empty(Field<List<TaskInfo>>(w, "_list"));
                Assert.Empty(Directory.GetFiles(down));
            }, "DOWN:" + down);
        }

        // Names handed to the browser and the file system

        [Fact]
        public void QuoteArgument_QuotesTheUrlAndEncodesItsQuotes()
        {
            // The url is wrapped in quotes and its inner quotes become %22. A null argument stays
            // null.
            Assert.Equal("\"http://a/b?q=%22x%22\"", Static("QuoteArgument", "http://a/b?q=\"x\""));
            Assert.Null(Static("QuoteArgument", null));
        }

        [Fact]
        public void ToFileName_ReplacesForbiddenCharacters()
        {
            // The slash and the NUL character each become an underscore.
            Assert.Equal("AC_DC_ - Back", Static("ToFileName", "AC/DC\0 - Back"));
            Assert.Null(Static("ToFileName", null));
        }
    }
}
