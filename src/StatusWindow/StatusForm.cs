using System.Data;
using System.Windows.Forms;
using BELRINIX.Misc;

namespace BELRINIX.StatusWindow {
    public partial class StatusForm : Form {
        public StatusForm() {
            InitializeComponent();
            this.Cursor = BELRINIXStatic.CreateCursor();
        }

        /// <summary>
        /// Holds nothing itself; reads and writes the embedded panel's table.
        /// </summary>
        public DataTable errorInfo {
            get { return statusWindowParent.ErrorInfo; }
            set { statusWindowParent.ErrorInfo = value; }
        }

        private void StatusForm_FormClosing(object sender, FormClosingEventArgs e) {
            // A close by the user is cancelled and the form only hidden, so this instance stays
            // alive to be shown again.
            if (e.CloseReason == CloseReason.UserClosing) {
                Hide();
                e.Cancel = true;
            }
        }
    }
}
