using System.Windows.Forms;

namespace BELRINIX.Settings {
    /// <summary>
    /// Settings window (skeleton, to be completed).
    /// </summary>
    public class SettingMain : Form {
        public RefTable RefTable { get; } = new RefTable();
    }

    public class RefTable : OptionsPanel {
        public void loadDisplay() { }
    }
}
