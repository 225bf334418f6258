/*
 * Paints its own progress bar: it draws the themed bar background when visual styles are
 * supported, then fills a fixed-colour rectangle inset 2 pixels, sized to Value over Maximum.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Talnelia.Licensing.Controls
{
    public class TrialProgressBar : ProgressBar
    {
        public TrialProgressBar()
        {
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var centerRect = e.ClipRectangle;
            // For example, a 200-pixel clip with Value 50 and Maximum 100 gives 96 pixels.
            centerRect.Width = (int)(centerRect.Width * ((double)Value / (double)Maximum)) - 4;
            if (ProgressBarRenderer.IsSupported)
            {
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, e.ClipRectangle);
            }
            centerRect.Height = centerRect.Height - 4;
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(224, 105, 61)), 2, 2, centerRect.Width, centerRect.Height);
        }
    }
}
