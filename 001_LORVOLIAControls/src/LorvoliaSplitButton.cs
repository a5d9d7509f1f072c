using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVOLIA.Controls
{
    /// <summary>
    /// Gomb a jobb szélén lenyíló résszel: a fő részre kattintás a ButtonClick eseményt váltja ki,
    /// a lenyíló részre kattintás a gomb ContextMenuStrip menüjét mutatja a gomb alatt.
    /// </summary>
    public class LorvoliaSplitButton : Button
    {
        #region Privát mezők

        private const int SplitWidth = 18;

        /// <summary>
        /// Igaz, amíg a lenyíló részen levő lenyomás tart
        /// </summary>
        private bool _dropDownPressed;

        #endregion

        #region Publikus attribútumok

        /// <summary>
        /// A fő részre kattintáskor kiváltott esemény
        /// </summary>
        [Category("LORVOLIA Properties")]
        public event EventHandler ButtonClick;

        [Category("LORVOLIA Properties"), Description("Az ImageKey alaphelyzetben")]
        public string NormalImage { get; set; }

        [Category("LORVOLIA Properties"), Description("Az ImageKey, amíg az egér a gomb fölött van")]
        public string HoverImage { get; set; }

        [Category("LORVOLIA Properties"), Description("Az ImageKey, amíg a gomb le van nyomva")]
        public string ClickedImage { get; set; }

        [Category("LORVOLIA Properties"), Description("Az ImageKey letiltott gombnál")]
        public string DisabledImage { get; set; }

        [Category("LORVOLIA Properties"), Description("Az ImageKey, amíg a gombon van a fókusz")]
        public string FocusedImage { get; set; }

        #endregion

        #region Események

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A press on the drop-down part opens the menu under the button; the base handler is
            // not called, so it raises no click (Mono raises it on the release all the same: OnClick
            // skips it).
            _dropDownPressed = e.Button == MouseButtons.Left && e.X >= Width - SplitWidth;
            if (_dropDownPressed)
            {
                if (ContextMenuStrip != null)
                {
                    ContextMenuStrip.Show(this, new Point(0, Height));
                }
                return;
            }
            SetImage(ClickedImage);
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (_dropDownPressed)
            {
                return;
            }
            base.OnClick(e);
            if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dropDownPressed = false;
            SetImage(HoverImage);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetImage(HoverImage);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetImage(Focused ? FocusedImage : NormalImage);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            SetImage(FocusedImage);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            SetImage(NormalImage);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            SetImage(Enabled ? NormalImage : DisabledImage);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The drop-down part: a separator line and an arrow at the right edge.
            int left = Width - SplitWidth;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, left, 4, left, Height - 5);
            int middle = left + SplitWidth / 2;
            int top = Height / 2 - 1;
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new[] { new Point(middle - 4, top), new Point(middle + 4, top), new Point(middle, top + 4) });
        }

        #endregion

        private void SetImage(string imageKey)
        {
            if (!string.IsNullOrEmpty(imageKey))
            {
                ImageKey = imageKey;
            }
        }
    }
}
