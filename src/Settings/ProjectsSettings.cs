using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Misc;
using BELRINIX.Settings;
using System.IO;
using BELRINIX.Controls;
using BELRINIX.Properties;

namespace BELRINIX.Settings {
    /// <summary>
    /// Settings page listing each folder under the log location's Projects directory as a
    /// selectable project.
    /// </summary>
    public partial class ProjectsSettings : OptionsPanel {
        public ProjectsSettings() {
            InitializeComponent();

            updateLBox();
        }

        public void updateLBox() {
            String LogLoc = Log.Default.LogLoc + "Projects/";
            DirectoryInfo projFolder = new DirectoryInfo(LogLoc);
            if (projFolder.Exists) {
                DirectoryInfo[] projects = projFolder.GetDirectories();
                // Binding the DataSource can raise SelectedIndexChanged, which sets the current
                // project and shows a message box.
                projLBox.DataSource = projects;
                try {
                    // First throws when no Default folder exists, in any letter case; the catch
                    // creates it and rebinds, so the recursion stops once Default is present.
                    projLBox.SelectedItem = projects.First(x => String.Equals(x.Name, "Default", StringComparison.OrdinalIgnoreCase));
                }
                catch (Exception) {
                    Directory.CreateDirectory(Log.Default.LogLoc + "Projects/Default");
                    updateLBox();
                }
            }
            else {
                // Without a Projects directory the whole page is disabled and no Default project
                // is created.
                this.Enabled = false;
            }
        }

        private void projLBox_SelectedIndexChanged(object sender, EventArgs e) {
            // The list holds DirectoryInfo items; Name is the folder name used to build the path
            // (Mono's ToString gives the full path).
            Log.Default.currentProjectFolder = Log.Default.LogLoc + "Projects/" + ((DirectoryInfo)projLBox.SelectedItem).Name + "/";
            MessageBox.Show("The current project has been changed to: " + ((DirectoryInfo)projLBox.SelectedItem).Name,
                "Project changed", MessageBoxButtons.OK);
        }

        private void addProjBtn_Click(object sender, EventArgs e) {
            // An existing folder raises no error, and an empty name creates only the Projects
            // directory itself.
            Directory.CreateDirectory(Log.Default.LogLoc + "Projects/" + projNameTBox.Text);
            MessageBox.Show("The project named '" + projNameTBox.Text + "' has been added.",
                "Project added", MessageBoxButtons.OK);
            projNameTBox.Text = "";
            updateLBox();
        }

        private void Enter(object sender, EventArgs e) {
            projLBox.BackColor = SystemColors.GradientActiveCaption;
        }

        private void Leave(object sender, EventArgs e) {
            projLBox.BackColor = Color.White;
        }
    }
}
