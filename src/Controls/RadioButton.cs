/*
 * Radio button that paints itself: it fills its background, draws its text shifted right, and
 * draws a checked or unchecked icon resource at the left edge. Entering and leaving the control
 * swap its background between two system colours, and pressing Return checks it when it is
 * unchecked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BELRINIX.Controls {
    public class RadioButton : System.Windows.Forms.RadioButton {

        public RadioButton() : base() {
            this.Enter += new EventHandler(EnterCB);
            this.Leave += new EventHandler(LeaveCB);
            this.KeyDown += new KeyEventHandler(KeyDownEvent);
        }

        private void KeyDownEvent(object sender, KeyEventArgs e) {
            // Return only ever checks: on an already checked button it does nothing, so it never
            // clears the choice.
            if (e.KeyCode == Keys.Return && this.Checked == false) {
                Checked = !Checked;
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
            Rectangle textArea = this.ClientRectangle;
            // The text starts 30 pixels right of the control's left edge, leaving room for the icon
            // drawn near it.
            textArea.X = textArea.X + 30;
            // The text box is the measured text width plus 50 pixels wide and exactly one text
            // line high.
            textArea.Width = textSize.Width + 50;
            textArea.Height = textSize.Height;
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), this.DisplayRectangle);
            // Disabled text is drawn in the system inactive caption text colour instead of
            // ForeColor.
            if (this.Enabled)
                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), textArea);
            else
                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(SystemColors.InactiveCaptionText), textArea);

            if (this.Checked) {
                e.Graphics.DrawIcon(BELRINIX.Properties.Resources.CheckedCBox, -3 , 2);
            }
            else {
                e.Graphics.DrawIcon(BELRINIX.Properties.Resources.UncheckedCBox, -2, 2);
            }
        }

        private void EnterCB(object sender, EventArgs e) {
            this.BackColor = SystemColors.GradientActiveCaption;
        }

        private void LeaveCB(object sender, EventArgs e) {
            this.BackColor = SystemColors.GradientInactiveCaption;
        }
    }
}
