using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using ShelherMusic;

namespace MusicSpyV2.Tests
{
    /// <summary>
    /// What a user does with the main window, in the test's words, and what it shows.
    /// </summary>
    internal static class Steps
    {
        public const string Server = "http://localhost:18080/";
        private static readonly string _root = Path.Combine(Path.GetTempPath(), "MusicSpyV2.Tests");
        private static int _folders;

        /// <summary>
        /// Each run starts with an empty folder for its files; the last run's are left to look at.
        /// </summary>
        static Steps()
        {
            if (Directory.Exists(_root))
            {
                Directory.Delete(_root, true);
            }
        }

        /// <summary>
        /// Opens the window with the speed limit off and the xiami source (later lines win), runs
        /// the test and closes the window.
        /// </summary>
        public static void With(Action<MainUi> test, params string[] settingLines)
        {
            MainUi window = Ui.Open(new[] { "SPEED:0", "SEARCH:0" }.Concat(settingLines).ToArray());
            try
            {
                test(window);
            }
            finally
            {
                Ui.Close(window);
            }
        }

        public static T Field<T>(MainUi window, string name)
        {
            return Ui.Run(() => Ui.Get<T>(window, name));
        }

        public static string Text(MainUi window, string control)
        {
            return Ui.Run(() => Ui.Get<Control>(window, control).Text);
        }

        public static void Click(MainUi window, string handler)
        {
            Ui.Call(window, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Picks a source from the menu the source label opens: 0 虾米音乐 .. 4 Mrtzcmp3.
        /// </summary>
        public static void Source(MainUi window, int index)
        {
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(window, "searchOption");
            Ui.Call(window, "searchOption_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[index]));
        }

        /// <summary>
        /// Types the key, presses the search button and waits until the search has ended.
        /// </summary>
        public static void Search(MainUi window, string key)
        {
            Ui.Run(() => Ui.Get<TextBox>(window, "txtSearch").Text = key);
            Click(window, "picSearch_Click");
            Ui.WaitFor(() => Ui.Get<TextBox>(window, "txtSearch").Enabled
                && Ui.Get<Label>(window, "labFmState").Text != "正在搜索...", "the search");
        }

        /// <summary>
        /// One column of a grid: the song names of the search grid by default.
        /// </summary>
        public static string[] Cells(MainUi window, string grid = "mySearchGrid", int column = 1)
        {
            return Ui.Run(() => Ui.Get<DataGridView>(window, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => Convert.ToString(r.Cells[column].Value)).ToArray());
        }

        public static string DownCell(MainUi window, int column)
        {
            return Cells(window, "myDownGrid", column).FirstOrDefault();
        }

        public static void Select(MainUi window, int row, string grid = "mySearchGrid")
        {
            Ui.Run(() =>
            {
                var view = Ui.Get<DataGridView>(window, grid);
                view.ClearSelection();
                view.Rows[row].Selected = true;
            });
        }

        public static void DoubleClick(MainUi window, int row)
        {
            Ui.Call(window, "mySearchGrid_CellContentDoubleClick", Ui.Get<DataGridView>(window, "mySearchGrid"),
                new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>
        /// Starts a song and waits for its title and its cover. Mono's PictureBox throws when a new
        /// cover is asked for while the last one still loads, so each cover is let in first.
        /// </summary>
        public static void Playing(MainUi window, string song, Action start)
        {
            PictureBox cover = Ui.Get<PictureBox>(window, "picSongpic");
            Image before = Ui.Run(() => cover.Image);
            start();
            Ui.WaitFor(() => Ui.Get<Label>(window, "labSongName").Text == song && cover.Image != before, song);
        }

        public static void Play(MainUi window, int row, string song)
        {
            Playing(window, song, () => DoubleClick(window, row));
        }

        /// <summary>
        /// Picks a radio channel from the menu and waits for its first song.
        /// </summary>
        public static void Radio(MainUi window, string channel, string firstSong)
        {
            ToolStripMenuItem item = Ui.Get<ContextMenuStrip>(window, "fmMenu").Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>()).First(m => m.Text == channel);
            Playing(window, firstSong, () => Ui.Run(() => item.PerformClick()));
        }

        public static string Folder()
        {
            string path = Path.Combine(_root, (++_folders).ToString());
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Picture(Color color)
        {
            string path = Path.Combine(Folder(), "skin.png");
            using (var bitmap = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        public static int Background(MainUi window)
        {
            return Ui.Run(() => ((Bitmap)window.BackgroundImage).GetPixel(5, 5).ToArgb());
        }

        public static SongResult Song(string url)
        {
            return new SongResult { SongId = "9", Name = "Test", Artist = "Nobody", HqUrl = url, PicUrl = Server + "files/45.jpg" };
        }

        /// <summary>
        /// "title|artist|album|pictures" of the ID3v2 tag, null while the file is missing or being written.
        /// </summary>
        public static string TagsOf(string path)
        {
            try
            {
                using (var file = TagLib.File.Create(path, "audio/mpeg", TagLib.ReadStyle.None))
                {
                    TagLib.Tag tag = file.GetTag(TagLib.TagTypes.Id3v2);
                    return tag == null ? null : string.Join("|", tag.Title, tag.FirstPerformer, tag.Album, tag.Pictures.Length);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static object Engine(string field)
        {
            return typeof(Xl).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        public static object Static(string method, object arg)
        {
            return typeof(MainUi).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { arg });
        }

        /// <summary>
        /// Presses OK (or Open) in the next modal dialog from a timer on the UI thread, after prepare.
        /// </summary>
        public static void AcceptNextDialog(Action<CommonDialog> prepare = null)
        {
            Ui.Run(() =>
            {
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (form == null)
                    {
                        return;
                    }
                    timer.Dispose();
                    prepare?.Invoke(Ui.Get<CommonDialog>(form, "owner"));
                    form.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Open").PerformClick();
                };
                timer.Start();
            });
        }

        /// <summary>
        /// Registers a script as the browser for http urls while the test runs; it appends its
        /// arguments to the returned file. The registry is put back afterwards.
        /// </summary>
        public static void WithBrowser(Action<string> test)
        {
            string folder = Folder(), log = Path.Combine(folder, "opened.txt"), script = Path.Combine(folder, "browser.sh");
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" >> '" + log + "'\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            const string command = @"http\shell\open\command";
            string created = new[] { "http", @"http\shell", @"http\shell\open", command }
                .FirstOrDefault(k =>
                {
                    using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(k))
                    {
                        return key == null;
                    }
                });
            object old = Registry.GetValue(@"HKEY_CLASSES_ROOT\" + command, "", null);
            Registry.SetValue(@"HKEY_CLASSES_ROOT\" + command, "", "\"" + script + "\" \"%1\"");
            try
            {
                test(log);
            }
            finally
            {
                if (created != null)
                {
                    Registry.ClassesRoot.DeleteSubKeyTree(created);
                }
                else if (old != null)
                {
                    Registry.SetValue(@"HKEY_CLASSES_ROOT\" + command, "", old);
                }
                else
                {
                    using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(command, true))
                    {
                        key.DeleteValue("", false);
                    }
                }
            }
        }
    }
}
