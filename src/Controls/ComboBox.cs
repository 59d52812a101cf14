using System;
using System.Drawing;

namespace BELRINIX.Controls {
    /// <summary>
    /// Combo box with the focus colours of the other controls.
    /// </summary>
    public class ComboBox : System.Windows.Forms.ComboBox {
        public ComboBox() {
            this.Enter += new EventHandler(EnterCB);
            this.Leave += new EventHandler(LeaveCB);
        }

        private void EnterCB(object sender, EventArgs e) {
            this.BackColor = SystemColors.GradientActiveCaption;
        }

        private void LeaveCB(object sender, EventArgs e) {
            this.BackColor = SystemColors.Window;
        }
    }
}
