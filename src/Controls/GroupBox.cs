using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELRINIX.Controls {
    /// <summary>
    /// Group box that draws its border in BorderColor and its title at the left.
    /// </summary>
    public class GroupBox : System.Windows.Forms.GroupBox {
        public enum AllignmentType {
            Left
        }

        private Color borderColor = Color.Black;
        private Color borderColor1 = Color.Black;
        private bool checkBox;
        private bool checkBoxChecked;
        private AllignmentType textAlligment = AllignmentType.Left;

        public GroupBox() {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color BorderColor {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Border colour while focused.
        /// </summary>
        public Color BorderColor1 {
            get { return borderColor1; }
            set { borderColor1 = value; Invalidate(); }
        }

        public bool CheckBox {
            get { return checkBox; }
            set { checkBox = value; }
        }

        public bool CheckBoxChecked {
            get { return checkBoxChecked; }
            set { checkBoxChecked = value; }
        }

        public AllignmentType TextAlligment {
            get { return textAlligment; }
            set { textAlligment = value; }
        }

        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Size text = TextRenderer.MeasureText(Text, Font);
            int top = text.Height / 2;
            int x = 8;
            using (Pen pen = new Pen(ContainsFocus ? borderColor1 : borderColor)) {
                Rectangle border = new Rectangle(0, top, Width - 1, Height - top - 1);
                g.DrawRectangle(pen, border);
            }
            using (Brush back = new SolidBrush(BackColor)) {
                g.FillRectangle(back, x, 0, text.Width, text.Height);
            }
            TextRenderer.DrawText(g, Text, Font, new Point(x, 0),
                Enabled ? ForeColor : SystemColors.GrayText);
        }

        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            Invalidate();
        }
    }
}
