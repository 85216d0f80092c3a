using System.IO;
using System.Windows.Forms;
using Xunit;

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
            MainUi window = Ui.Open("SEARCH:1", "SPEED:0");
            try
            {
                Ui.WaitFor(() => window.Visible, "the window");
                Assert.Equal("百度音乐", Ui.Run(() => Ui.Get<Label>(window, "labSearch").Text));
                Assert.Equal("顺序播放", Ui.Run(() => Ui.Get<Label>(window, "labCurrentMode").Text));
                Assert.True(Ui.Run(() => Ui.Get<Timer>(window, "progressTimer").Enabled));
                Assert.NotNull(Ui.Get<object>(window, "_userIamge"));
            }
            finally
            {
                Ui.Close(window);
            }
        }
    }
}
