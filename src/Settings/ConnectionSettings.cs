using System;
using System.Windows.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;

namespace BELRINIX.Settings {
    /// <summary>
    /// Settings page that opens the GasFinder and BELRINIX serial ports and the database, and
    /// chooses the log type.
    /// </summary>
    public partial class ConnectionSettings : OptionsPanel {
        public ConnectionSettings() {
            InitializeComponent();

            gfPortTBox.Text = MiscSet.Default.GfComPort;
            belrinixPortTBox.Text = BELRINIXSettings.Default.ComPort;
            dbTBox.Text = Log.Default.ConnectionString;
            // Restores the saved log type by matching button text. If nothing matches, GVL stays
            // checked as set in the designer.
            foreach (Control RB in logGroup.Controls) {
                if (RB.Text.Equals(Log.Default.logType) && RB is RadioButton) {
                    ((RadioButton)RB).Checked = true;
                }
            }
        }

        private void gfConnectBtn_Click(object sender, EventArgs e) {
            MiscSet.Default.GfComPort = gfPortTBox.Text;
            BELRINIXStatic.GasFinderSerial.setup(gfPortTBox.Text, MiscSet.Default.GfBaudRate, "GasFinder");
        }

        private void belrinixConnectBtn_Click(object sender, EventArgs e) {
            BELRINIXSettings.Default.ComPort = belrinixPortTBox.Text;
            BELRINIXStatic.BelrinixSerial.setup(belrinixPortTBox.Text, BELRINIXSettings.Default.BaudRate);
        }

        private void dbConnectBtn_Click(object sender, EventArgs e) {
            // connectDatabase shows the failure itself; only a string that worked is kept.
            if (BELRINIXStatic.connectDatabase(dbTBox.Text)) {
                Log.Default.ConnectionString = dbTBox.Text;
            }
        }

        private void GVL_CheckedChanged(object sender, EventArgs e) {
            // Both buttons share this handler; only the newly checked one writes its text.
            if (((RadioButton)sender).Checked) {
                Log.Default.logType = ((RadioButton)sender).Text;
            }
        }
    }
}
