using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using BELRINIX.Misc;

namespace BELRINIX.Forms
{
    /// <summary>
    /// Window for making paths: the operator aims the head at a reflector with the shared aim
    /// control, then adds a path at the head's current position. Paths can also be removed, and
    /// saved to or loaded from the current project folder.
    /// </summary>
    public partial class PathSetup : Form
    {
        #region Variables

        /// <summary>
        /// The aim control shared with the Aim window.
        /// </summary>
        private Coordinates coordinates;

        /// <summary>
        /// Name of the file the paths are saved in, inside the current project folder.
        /// </summary>
        private const string pathFile = "Paths.bin";

        #endregion Variables

        #region Constructors

        public PathSetup()
        {
            InitializeComponent();
            this.Cursor = BELRINIXStatic.CreateCursor();

            foreach (searchTypeEnum type in Enum.GetValues(typeof(searchTypeEnum)))
            {
                searchTypeCbo.Items.Add(type);
            }
            searchTypeCbo.SelectedIndex = 0;
            foreach (autoSearchDirecion direction in Enum.GetValues(typeof(autoSearchDirecion)))
            {
                searchDirCbo.Items.Add(direction);
            }
            searchDirCbo.SelectedIndex = 0;

            reloadReflector();
            fillPaths();
            BELRINIXStatic.PathList.ItemAdded += new EventHandler<GenericItemEventArgs<Path>>(pathList_ItemAdded);
            BELRINIXStatic.PathList.ItemRemoved += new EventHandler<EventArgs>(pathList_ItemRemoved);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The aim control. Setting it moves the control into this window (a control has one
        /// parent, so it leaves the Aim window) and puts the path boxes under it.
        /// </summary>
        public Coordinates coord
        {
            get
            {
                return this.coordinates;
            }
            set
            {
                this.coordinates = value;
                this.coordinates.showAim(true);
                this.coordinates.setValues();
                this.Controls.Add(this.coordinates);
                this.pathGroup.Top = this.coordinates.Bottom + 6;
                this.listGroup.Top = this.pathGroup.Bottom + 6;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Refills the reflector choice from the current reflector file.
        /// </summary>
        public void reloadReflector()
        {
            refCbo.Items.Clear();
            foreach (Reflector reflector in Reflector.readFile(Reflector.currentFile()))
            {
                refCbo.Items.Add(reflector);
            }
            if (refCbo.Items.Count > 0)
            {
                refCbo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists the paths after the home entry in the path choice.
        /// </summary>
        private void fillPaths()
        {
            pathCbo.Items.Clear();
            for (int i = 1; i < BELRINIXStatic.PathList.Count; i++)
            {
                pathCbo.Items.Add(BELRINIXStatic.PathList[i]);
            }
            if (pathCbo.Items.Count > 0)
            {
                pathCbo.SelectedIndex = pathCbo.Items.Count - 1;
            }
        }

        void pathList_ItemAdded(object sender, GenericItemEventArgs<Path> e)
        {
            fillPaths();
        }

        void pathList_ItemRemoved(object sender, EventArgs e)
        {
            fillPaths();
        }

        /// <summary>
        /// Makes a path at the head's current position with the values entered and adds it to
        /// the path list. The approach side is the way each axis last moved.
        /// </summary>
        private void addBtn_Click(object sender, EventArgs e)
        {
            // Each path gets its own copy of the reflector, holding its own distance.
            Reflector chosen = (Reflector)refCbo.SelectedItem;
            Reflector reflector = new Reflector(chosen.Type, chosen.MinLight, chosen.MaxLight, chosen.R2);
            reflector.Distance = (double)distNum.Value;

            Path path = new Path(nameNum.Value.ToString(), BELRINIXStatic.CurrentPan, BELRINIXStatic.CurrentTilt,
                TimeSpan.FromSeconds((double)dwellNum.Value), (double)panSlackNum.Value, (double)tiltSlackNum.Value,
                BELRINIXStatic.PanDirection, BELRINIXStatic.TiltDirection, reflector);
            path.AutoAim = autoAimCBox.Checked;
            path.AutoSearchType = (searchTypeEnum)searchTypeCbo.SelectedItem;
            path.AutoSearchDirection = (autoSearchDirecion)searchDirCbo.SelectedItem;
            BELRINIXStatic.PathList.Add(path);
        }

        /// <summary>
        /// Removes the chosen path from the path list.
        /// </summary>
        private void removeBtn_Click(object sender, EventArgs e)
        {
            BELRINIXStatic.PathList.Remove((Path)pathCbo.SelectedItem);
        }

        /// <summary>
        /// Saves every path except the home entry to Paths.bin in the current project folder.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            Path[] paths = new Path[BELRINIXStatic.PathList.Count - 1];
            for (int i = 1; i < BELRINIXStatic.PathList.Count; i++)
            {
                paths[i - 1] = BELRINIXStatic.PathList[i];
            }
            try
            {
                using (FileStream stream = new FileStream(Properties.Log.Default.currentProjectFolder + pathFile, FileMode.Create))
                {
                    new BinaryFormatter().Serialize(stream, paths);
                }
                MessageBox.Show("The paths have been saved to: " + Properties.Log.Default.currentProjectFolder + pathFile,
                    "Paths saved", MessageBoxButtons.OK);
            }
            catch (Exception)
            {
                MessageBox.Show("The paths could not be saved. Please check if the project folder exists", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads Paths.bin from the current project folder. The loaded paths replace every path
        /// after the home entry; a failed load leaves the paths as they were.
        /// </summary>
        private void loadBtn_Click(object sender, EventArgs e)
        {
            Path[] paths;
            try
            {
                using (FileStream stream = new FileStream(Properties.Log.Default.currentProjectFolder + pathFile, FileMode.Open))
                {
                    paths = (Path[])new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("The paths could not be loaded. Please check if the project folder holds a " + pathFile + " file", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            while (BELRINIXStatic.PathList.Count > 1)
            {
                BELRINIXStatic.PathList.Remove(BELRINIXStatic.PathList[1]);
            }
            foreach (Path path in paths)
            {
                BELRINIXStatic.PathList.Add(path);
            }
            MessageBox.Show(paths.Length + " paths have been loaded from: " + Properties.Log.Default.currentProjectFolder + pathFile,
                "Paths loaded", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Closing by the user only hides the window, so it keeps its values and can be shown
        /// again; it closes for real when the main window or the program does.
        /// </summary>
        private void PathSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                e.Cancel = true;
            }
        }

        #endregion Methods
    }
}
