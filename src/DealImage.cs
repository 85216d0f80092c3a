using System.Drawing;
using System.Drawing.Drawing2D;

namespace MusicSpyV2
{
    /// <summary>
    /// Composes the window backgrounds from the user's picture and the skin's overlay images.
    /// </summary>
    public class DealImage
    {
        /// <summary>
        /// Returns a new image of the first image's size with the second stretched over it.
        /// </summary>
        public Image AddImage(Image back, Image front)
        {
            Bitmap bitmap = new Bitmap(back.Width, back.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(back, 0, 0, back.Width, back.Height);
                g.DrawImage(front, 0, 0, back.Width, back.Height);
            }
            return bitmap;
        }

        /// <summary>
        /// Scales the bitmap to width x height and draws the mask over the result.
        /// </summary>
        public Image ZoomAuto(Bitmap bitmap, int width, int height, Image mask)
        {
            Bitmap zoomed = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(zoomed))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bitmap, 0, 0, width, height);
                g.DrawImage(mask, 0, 0, width, height);
            }
            return zoomed;
        }
    }
}
