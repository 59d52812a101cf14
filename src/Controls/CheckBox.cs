using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELRINIX.Controls {
    /// <summary>
    /// Check box with the focus colours of the other controls. A Normal one keeps the plain
    /// look and takes no focus colours.
    /// </summary>
    public class CheckBox : System.Windows.Forms.CheckBox {
        private bool normal;

        public CheckBox() {
            this.Enter += new EventHandler(EnterCB);
            this.Leave += new EventHandler(LeaveCB);
        }

        public bool Normal {
            get { return normal; }
            set { normal = value; }
        }

        private void EnterCB(object sender, EventArgs e) {
            if (!normal) {
                this.BackColor = SystemColors.GradientActiveCaption;
            }
        }

        private void LeaveCB(object sender, EventArgs e) {
            if (!normal) {
                this.BackColor = SystemColors.GradientInactiveCaption;
            }
        }
    }
}
