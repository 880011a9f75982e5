// Stand-in for Bornander.UI.ProgressBar, an outside control library that no package registry
// serves. Written from its callers in src/: only the members they use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bornander.UI.ProgressBar
{
    /// <summary>
    /// Draws BackgroundPicture over the whole bar and ForegroundPicture over the share
    /// Value / Maximum of its width. A Value past Maximum draws a full bar.
    /// </summary>
    public class ProgressBar : Control
    {
        private Image backgroundPicture;
        private Image foregroundPicture;
        private int value;
        private int maximum = 100;

        public ProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        public Image BackgroundPicture
        {
            get { return backgroundPicture; }
            set { backgroundPicture = value; Invalidate(); }
        }

        public Image ForegroundPicture
        {
            get { return foregroundPicture; }
            set { foregroundPicture = value; Invalidate(); }
        }

        public int MarqueeWidth { get; set; }

        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (backgroundPicture != null)
                e.Graphics.DrawImage(backgroundPicture, ClientRectangle);

            if (foregroundPicture != null && maximum > 0)
            {
                int width = Width * Math.Min(Math.Max(value, 0), maximum) / maximum;
                if (width > 0)
                    e.Graphics.DrawImage(foregroundPicture, new Rectangle(0, 0, width, Height));
            }
            base.OnPaint(e);
        }
    }
}
