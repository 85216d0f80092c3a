using System.Drawing;
using System.Windows.Forms;

namespace MusicSpyV2
{
    /// <summary>
    /// The cells are transparent, so the grid paints the part of the form's background that lies
    /// behind it before the cells are drawn.
    /// </summary>
    public class MyDataGrid : DataGridView
    {
        public MyDataGrid()
        {
            DoubleBuffered = true;
        }

        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            base.PaintBackground(graphics, clipBounds, gridBounds);
            Image image = Parent == null ? null : Parent.BackgroundImage;
            if (image != null)
            {
                graphics.DrawImage(image, new Rectangle(-Left, -Top, image.Width, image.Height));
            }
        }
    }
}
