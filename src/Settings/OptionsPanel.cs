using System.Windows.Forms;

namespace BELRINIX.Settings {
    /// <summary>
    /// Base of a page of the settings window: its name in the page list and its size there.
    /// </summary>
    public class OptionsPanel : UserControl {
        private string categoryPath = "";
        private string displayName = "";
        private int heightChange;
        private int widthChange;

        public string CategoryPath {
            get { return categoryPath; }
            set { categoryPath = value; }
        }

        public string DisplayName {
            get { return displayName; }
            set { displayName = value; }
        }

        /// <summary>
        /// Height the page needs in the settings window.
        /// </summary>
        public int HeightChange {
            get { return heightChange; }
            set { heightChange = value; }
        }

        /// <summary>
        /// Width the page needs in the settings window.
        /// </summary>
        public int WidthChange {
            get { return widthChange; }
            set { widthChange = value; }
        }
    }
}
