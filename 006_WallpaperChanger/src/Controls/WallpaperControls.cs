/*
 * Custom controls for the wallpaper window. WallpaperLine paints a section heading itself: the
 * text at the top-left, then a two-line rule after it. Each appearance setter invalidates, so a
 * change repaints. WallpaperButton is a plain Button subclass.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WallpaperChanger.Controls
{
    /// <summary>
    /// A section heading: the caption, then a line in LineColor with its shadow in ShadowColor.
    /// </summary>
    public class WallpaperLine : Control
    {
        private string _caption = string.Empty;
        private Color _lineColor = Color.SteelBlue;
        private Color _shadowColor = Color.White;

        public WallpaperLine()
        {
            // ResizeRedraw repaints on every size change; this is needed because the rule runs to
            // the right edge.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        [Category("Appearance")]
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color ShadowColor
        {
            get { return _shadowColor; }
            set { _shadowColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The caption is measured with the same Graphics and Font used to draw it, so the rule
            // starts just past the text.
            Size captionSize = TextRenderer.MeasureText(e.Graphics, _caption, Font);
            TextRenderer.DrawText(e.Graphics, _caption, Font, Point.Empty, ForeColor);

            // For a caption 50 wide in a 200×20 control, the line runs from x 52 to 199 at y 10,
            // with the shadow at y 11.
            int lineStart = captionSize.Width + 2;
            int lineY = Height / 2;
            using (Pen linePen = new Pen(_lineColor))
            using (Pen shadowPen = new Pen(_shadowColor))
            {
                e.Graphics.DrawLine(linePen, lineStart, lineY, Width - 1, lineY);
                e.Graphics.DrawLine(shadowPen, lineStart, lineY + 1, Width - 1, lineY + 1);
            }
        }
    }

    /// <summary>
    /// The buttons of the window's header.
    /// </summary>
    public class WallpaperButton : Button
    {
    }
}
