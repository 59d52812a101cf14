using System.Windows.Forms;

namespace BELRINIX.Misc {
    /// <summary>
    /// Base of the windows that receive each GasFinder reading from gfConnection.fillUI.
    /// </summary>
    public class AnalyseParent : Form {
        /// <summary>
        /// Takes one reading split on ','; the default does nothing.
        /// </summary>
        public virtual void updateUI(string[] fields) {
        }
    }
}
