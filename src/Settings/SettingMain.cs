using System;
using System.Drawing;
using System.Windows.Forms;
using BELRINIX.Misc;

namespace BELRINIX.Settings {
    /// <summary>
    /// The settings window. Lists its pages by DisplayName on the left and shows the chosen one
    /// on the right, resizing itself to fit that page.
    /// </summary>
    public partial class SettingMain : Form {
        #region Constructors

        public SettingMain() {
            InitializeComponent();
            this.Cursor = BELRINIXStatic.CreateCursor();
            pageList.Items.AddRange(new OptionsPanel[] { graphSetting, projectsSettings, refTable, connectionSettings });
            // Selecting the first page shows it and sizes the window to it.
            pageList.SelectedIndex = 0;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The reflector page, reloaded by the main window when the reflector file changes.
        /// </summary>
        public RefTable RefTable {
            get { return refTable; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Shows the given page and hides the others, and sizes the window to the list plus the
        /// page's WidthChange and HeightChange.
        /// </summary>
        /// <param name="page">the page to show</param>
        private void showPage(OptionsPanel page) {
            foreach (Control other in pagePanel.Controls) {
                other.Visible = other == page;
            }
            // WidthChange and HeightChange are in the 16 x 31 font units the pages were laid out
            // in, so they are scaled as the font scaled the page's controls.
            Size pageSize = new Size((int)(page.WidthChange * CurrentAutoScaleDimensions.Width / 16F),
                (int)(page.HeightChange * CurrentAutoScaleDimensions.Height / 31F));
            page.Location = new Point(0, 0);
            page.Size = pageSize;
            this.ClientSize = new Size(pageList.Width + pageSize.Width,
                Math.Max(pageSize.Height, pageList.PreferredHeight));
        }

        /// <summary>
        /// Shown at start-up before its owner, the main window: once the owner shows, a TopMost
        /// settings window is raised over it (without a window manager TopMost does not do it).
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            if (Owner != null && !Owner.Visible) {
                Owner.Shown += (owner, args) => {
                    if (TopMost && Visible) {
                        BringToFront();
                    }
                };
            }
        }

        private void pageList_SelectedIndexChanged(object sender, EventArgs e) {
            showPage((OptionsPanel)pageList.SelectedItem);
        }

        private void SettingMain_FormClosing(object sender, FormClosingEventArgs e) {
            // Closing by the user only hides the window, so the Settings button can show it again.
            if (e.CloseReason == CloseReason.UserClosing) {
                Hide();
                e.Cancel = true;
            }
        }

        #endregion Methods
    }
}
