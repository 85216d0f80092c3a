using System.Windows.Forms;

namespace MusicSpyV2
{
    /// <summary>
    /// Holds the lyric labels that are moved every 250 ms; double-buffered so they scroll without flicker.
    /// </summary>
    public class MyLrcPanel : Panel
    {
        public MyLrcPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
