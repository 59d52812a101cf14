/*
 * Supplies two buttons that react to keyboard focus. The base button starts with a scroll-bar back
 * color, switches to EnterHighlight when focus enters and returns to the visual-style color when
 * it leaves. The derived button overrides both handlers so that they only change the top color of
 * its gradient. It draws itself as a rounded, vertically shaded shape with centered text and
 * image.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace BELRINIX.Controls {
    public class Button : System.Windows.Forms.Button {

        public Color EnterHighlight = SystemColors.GradientActiveCaption;

        public Button() {
            this.BackColor = SystemColors.ScrollBar;
            // The handlers are virtual, so a subclass's overrides run for these subscriptions in
            // place of the base bodies.
            this.Enter += new EventHandler(TabButton_Enter);
            this.Leave += new EventHandler(TabButton_Leave);
        }

        protected virtual void TabButton_Leave(object sender, EventArgs e) {
            ((Button)sender).UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Clearing UseVisualStyleBackColor is needed for the assigned BackColor to show.
        /// </summary>
        protected virtual void TabButton_Enter(object sender, EventArgs e) {
            ((Button)sender).UseVisualStyleBackColor = false;
            ((Button)sender).BackColor = EnterHighlight;
        }

    }

    public class BELRINIXButton : Button
    {
        private System.Drawing.Color backColor2 = System.Drawing.SystemColors.Control;

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; }
        }

        /// <summary>
        /// Replaces the base reset, so only the gradient's top color changes on leave.
        /// </summary>
        protected override void TabButton_Leave(object sender, EventArgs e)
        {
            backColor2 = System.Drawing.SystemColors.Control;
        }

        protected override void TabButton_Enter(object sender, EventArgs e)
        {
            backColor2 = this.EnterHighlight;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The gradient runs from BackColor2 at the top to BackColor at the bottom, across the
            // whole control.
            System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, backColor2, this.BackColor, LinearGradientMode.Vertical);
            // Only r's width and height are used below, because the arcs are placed from origin
            // 0,0.
            Rectangle r = this.ClientRectangle;
            float radius = 5;

            pevent.Graphics.FillRectangle(new SolidBrush(Color.Transparent), r);
            pevent.Graphics.DrawRectangle(new Pen(Color.Transparent, 5), r);

            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            // For a 75 by 23 client area, r becomes 74 by 22, so the right arcs start at x 69 and
            // the bottom arcs at y 17.
            r.Width = r.Width - 1;
            r.Height = r.Height - 1;
            r.X = r.X + 1;
            r.Y = r.Y - 1; 
            p.AddArc(0, 0, radius, radius, 180, 90);
            p.AddArc(r.Width - radius, 0, radius, radius, 270, 90);
            p.AddArc(r.Width - radius, r.Height - radius, radius, radius, 0, 90);
            p.AddArc(0, r.Height - radius, radius, radius, 90, 90);
            p.CloseFigure();

            pevent.Graphics.FillPath(lgb, p);
            pevent.Graphics.DrawPath(new System.Drawing.Pen(System.Drawing.SystemColors.ControlDarkDark, 1), p);
            lgb.Dispose();
            p.Dispose();

            SizeF s = pevent.Graphics.MeasureString(this.Text, this.Font);
            // Uses integer Width/2, so a 75-wide button with text 20 wide places the text at x 37
            // - 10 = 27.
            System.Drawing.Point point = new System.Drawing.Point(Convert.ToInt32(this.Width / 2 - s.Width / 2),Convert.ToInt32(this.Height / 2 - s.Height / 2));
            pevent.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), point);
            // The image is drawn after the text and centered the same way, so it covers any text
            // beneath it.
            if (this.Image != null)
            {
                pevent.Graphics.DrawImage(this.Image, new System.Drawing.Point(this.Width / 2 - this.Image.Width / 2, this.Height / 2 - this.Image.Height / 2));
            }
        }
    }

}
