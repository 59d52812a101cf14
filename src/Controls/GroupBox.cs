using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELRINIX.Controls {
    /// <summary>
    /// Group box that draws its border in BorderColor and its title at TextAlligment.
    /// </summary>
    public class GroupBox : System.Windows.Forms.GroupBox {
        public enum AllignmentType {
            Left,
            Center,
            Right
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

        /// <summary>
        /// Draws a check box before the title.
        /// </summary>
        public bool CheckBox {
            get { return checkBox; }
            set { checkBox = value; Invalidate(); }
        }

        public bool CheckBoxChecked {
            get { return checkBoxChecked; }
            set { checkBoxChecked = value; Invalidate(); }
        }

        public AllignmentType TextAlligment {
            get { return textAlligment; }
            set { textAlligment = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Size text = TextRenderer.MeasureText(Text, Font);
            int boxSize = checkBox ? text.Height : 0;
            int titleWidth = text.Width + boxSize;
            int top = text.Height / 2;
            int x;
            switch (textAlligment) {
                case AllignmentType.Center:
                    x = (Width - titleWidth) / 2;
                    break;
                case AllignmentType.Right:
                    x = Width - titleWidth - 8;
                    break;
                default:
                    x = 8;
                    break;
            }
            using (Pen pen = new Pen(ContainsFocus ? borderColor1 : borderColor)) {
                Rectangle border = new Rectangle(0, top, Width - 1, Height - top - 1);
                g.DrawRectangle(pen, border);
            }
            using (Brush back = new SolidBrush(BackColor)) {
                g.FillRectangle(back, x, 0, titleWidth, text.Height);
            }
            if (checkBox) {
                ControlPaint.DrawCheckBox(g, x + 2, 2, boxSize - 4, boxSize - 4,
                    checkBoxChecked ? ButtonState.Checked : ButtonState.Normal);
            }
            TextRenderer.DrawText(g, Text, Font, new Point(x + boxSize, 0),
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
