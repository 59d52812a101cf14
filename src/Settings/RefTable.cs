using System.IO;

namespace BELRINIX.Settings {
    /// <summary>
    /// Settings page showing the current reflector file as a table, one reflector type a row.
    /// </summary>
    public partial class RefTable : OptionsPanel {
        public RefTable() {
            InitializeComponent();

            loadDisplay();
        }

        /// <summary>
        /// Fills the table from the current reflector file. A missing file leaves it empty.
        /// </summary>
        public void loadDisplay() {
            refGrid.Rows.Clear();
            string file = Reflector.currentFile();
            if (File.Exists(file)) {
                foreach (Reflector reflector in Reflector.readFile(file)) {
                    refGrid.Rows.Add(reflector.Type, reflector.MinLight, reflector.MaxLight, reflector.R2);
                }
            }
        }
    }
}
