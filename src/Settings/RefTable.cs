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
            foreach (Reflector reflector in Reflector.readFile(Reflector.currentFile())) {
                refGrid.Rows.Add(reflector.Type, reflector.MinLight, reflector.MaxLight, reflector.R2);
            }
        }
    }
}
