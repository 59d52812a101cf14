using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BELRINIX.Controls {
    /// <summary>
    /// Owner-drawn list box that raises Scroll with Tracking true while the scroll thumb is
    /// dragged.
    /// </summary>
    public class ListBox : System.Windows.Forms.ListBox {
        private const int WM_VSCROLL = 0x115;
        private const int SB_THUMBTRACK = 5;

        public delegate void ImprovedListBoxDelegate(object sender, ImprovedListBoxArgs e);

        public class ImprovedListBoxArgs : EventArgs {
            private readonly bool tracking;

            public ImprovedListBoxArgs(bool tracking) {
                this.tracking = tracking;
            }

            public bool Tracking {
                get { return tracking; }
            }
        }

        public event ImprovedListBoxDelegate Scroll;

        public ListBox() {
            // Mono draws the list's scroll bar itself and sends no WM_VSCROLL: listen to that bar.
            FieldInfo field = typeof(System.Windows.Forms.ListBox).GetField("vscrollbar", BindingFlags.NonPublic | BindingFlags.Instance);
            ScrollBar bar = field == null ? null : field.GetValue(this) as ScrollBar;
            if (bar != null) {
                bar.Scroll += (sender, e) => OnScroll(e.Type == ScrollEventType.ThumbTrack);
            }
        }

        protected virtual void OnScroll(bool tracking) {
            if (Scroll != null) {
                Scroll(this, new ImprovedListBoxArgs(tracking));
            }
        }

        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
            if (m.Msg == WM_VSCROLL) {
                OnScroll((m.WParam.ToInt64() & 0xFFFF) == SB_THUMBTRACK);
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e) {
            base.OnMeasureItem(e);
            if (e.Index >= 0 && e.Index < Items.Count) {
                Size size = TextRenderer.MeasureText(e.Graphics, GetItemText(Items[e.Index]), Font);
                e.ItemHeight = Math.Max(size.Height, 1);
                e.ItemWidth = size.Width;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e) {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count) {
                Color color = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
