using System.Drawing;
using System.Windows.Forms;

namespace MusicSpyV2
{
    /// <summary>
    /// Holds the lyric labels that are moved every 250 ms; double-buffered so they scroll without flicker.
    /// </summary>
    public class MyLrcPanel : Panel
    {
        private static readonly StringFormat _centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public MyLrcPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// A one-row lyric label is sized by the form's font but drawn in the panel's larger one.
        /// Windows clips such text; Mono draws none, so the label's text is drawn here then.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Paint += (sender, args) =>
            {
                Control label = (Control)sender;
                if (label.Font.Height > label.Height)
                {
                    using (Brush brush = new SolidBrush(label.ForeColor))
                    {
                        args.Graphics.DrawString(label.Text, label.Font, brush, label.ClientRectangle, _centred);
                    }
                }
            };
        }
    }
}
