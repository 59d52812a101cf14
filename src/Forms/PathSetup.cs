using System.Windows.Forms;

namespace BELRINIX.Forms {
    /// <summary>
    /// Path setup window (skeleton, to be completed).
    /// </summary>
    public class PathSetup : Form {
        public Coordinates coord { get; set; }
        public void reloadReflector() { }
    }
}
