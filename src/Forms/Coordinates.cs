namespace BELRINIX.Forms
{
    #region Imports

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using BELRINIX.Misc;
    using BELRINIX.Properties;

    #endregion Imports

    /// <summary>
    /// Aim control shared by the Aim window and path setup: moves the BELRINIX by hand (buttons or
    /// arrow keys), shows its position, the current path and the live light and R², switches the
    /// GasFinder laser and searches for the reflector of a path that has AutoAim set.
    /// </summary>
    public partial class Coordinates : UserControl
    {
        #region Variables

        /// <summary>
        /// The box of the search is this many times Path.StepValue steps wide per ring.
        /// </summary>
        private const int searchFactor = 20;

        /// <summary>
        /// Number of rings a growing or directional box search walks.
        /// </summary>
        private const int searchRings = 3;

        /// <summary>
        /// GasFinder readings to wait for at each position. The first reading after the head
        /// arrives may still have been taken on the way, so the second one is used.
        /// </summary>
        private const int searchReadings = 2;

        /// <summary>
        /// Steps of the auto aim search: Armed waits one tick so the path change that called
        /// autoAimCheck has set CurrentPath and sent the head, Moving waits for the head's arrival,
        /// Reading waits for fresh readings there.
        /// </summary>
        private enum aimState
        {
            Idle,
            Armed,
            Moving,
            Reading
        }

        private aimState state = aimState.Idle;

        /// <summary>
        /// The path being searched and its position when the search started.
        /// </summary>
        private Path searchPath;
        private double startPan;
        private double startTilt;

        /// <summary>
        /// Positions left to try, as offsets in steps from the start position.
        /// </summary>
        private List<Point> searchBox = new List<Point>();
        private int searchIndex;

        /// <summary>
        /// Where the head was last sent by the search, and whether it was seen moving since.
        /// </summary>
        private double targetPan;
        private double targetTilt;
        private bool sawMoving;

        /// <summary>
        /// Readings received since the head arrived and the last light value.
        /// </summary>
        private int readings;
        private int lastLight;

        /// <summary>
        /// Light window and R² threshold of the current path's reflector, given by setVal.
        /// </summary>
        private int minLight;
        private int maxLight;
        private int minR2;

        #endregion Variables

        #region Constructor

        public Coordinates()
        {
            InitializeComponent();
            this.Cursor = BELRINIXStatic.CreateCursor();
        }

        #endregion Constructor

        #region Display

        /// <summary>
        /// Shows or hides the path and readings part, which the Aim window shows.
        /// </summary>
        public void showAim(bool show)
        {
            aimGBox.Visible = show;
        }

        /// <summary>
        /// Shows the name, position, reflector type and distance of the current path.
        /// </summary>
        public void setValues()
        {
            Path path = BELRINIXStatic.CurrentPath;
            if (path != null)
            {
                nameLabel.Text = "Path : " + path.PathName;
                pathPosLabel.Text = "Pan : " + (path.PanSteps - BELRINIXSettings.Default.PanWidth)
                    + "  Tilt : " + (path.TiltSteps - BELRINIXSettings.Default.TiltHeight);
                typeLabel.Text = "Reflector : " + path.getReflector().Type;
                distLabel.Text = "Distance : " + path.getReflector().Distance;
            }
        }

        /// <summary>
        /// Sets the light window and R² threshold the readings are shown against.
        /// </summary>
        public void setVal(int minLight, int maxLight, int r2)
        {
            this.minLight = minLight;
            this.maxLight = maxLight;
            this.minR2 = r2;
        }

        /// <summary>
        /// Shows a live reading: Lime strictly inside the light window or above the R² threshold,
        /// Red otherwise. It also counts the reading for the auto aim search.
        /// </summary>
        public void progVal(int light, double r2)
        {
            lightBar.Value = Math.Min(light, lightBar.Maximum);
            lightBar.CustomText = "Light : " + light + " (" + minLight + " - " + maxLight + ")";
            lightBar.ForeColor = (light > minLight && light < maxLight) ? Color.Lime : Color.Red;

            r2Bar.Value = Math.Min((int)r2, r2Bar.Maximum);
            r2Bar.CustomText = "R² : " + r2 + " (" + minR2 + ")";
            r2Bar.ForeColor = r2 > minR2 ? Color.Lime : Color.Red;

            lastLight = light;
            readings++;
        }

        /// <summary>
        /// Clears the readings the last aim session left on the bars.
        /// </summary>
        public void deleteOld()
        {
            lightBar.Value = 0;
            lightBar.CustomText = "";
            lightBar.ForeColor = Color.Red;
            r2Bar.Value = 0;
            r2Bar.CustomText = "";
            r2Bar.ForeColor = Color.Red;
        }

        #endregion Display

        #region Manual aim

        /// <summary>
        /// Moves the head by the given steps from the last position sent, so quick presses add
        /// up. A hand move ends any auto aim search.
        /// </summary>
        private void moveBy(int pan, int tilt)
        {
            state = aimState.Idle;
            BELRINIXStatic.moveBELRINIX(BELRINIXStatic.AimPan + pan, BELRINIXStatic.AimTilt + tilt, false);
        }

        private void upBtn_Click(object sender, EventArgs e)
        {
            moveBy(0, Path.StepValue);
        }

        private void downBtn_Click(object sender, EventArgs e)
        {
            moveBy(0, -Path.StepValue);
        }

        private void leftBtn_Click(object sender, EventArgs e)
        {
            moveBy(-Path.StepValue, 0);
        }

        private void rightBtn_Click(object sender, EventArgs e)
        {
            moveBy(Path.StepValue, 0);
        }

        /// <summary>
        /// While the arrow keys box is ticked the arrow keys move the head instead of the focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyCBox.Checked)
            {
                switch (keyData)
                {
                    case Keys.Up:
                        moveBy(0, Path.StepValue);
                        return true;
                    case Keys.Down:
                        moveBy(0, -Path.StepValue);
                        return true;
                    case Keys.Left:
                        moveBy(-Path.StepValue, 0);
                        return true;
                    case Keys.Right:
                        moveBy(Path.StepValue, 0);
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Switches the arrow keys off, for when the Aim window closes.
        /// </summary>
        public void pauseCBoxControl()
        {
            keyCBox.Checked = false;
        }

        #endregion Manual aim

        #region Laser

        private void laserCBox_Click(object sender, EventArgs e)
        {
            BELRINIXStatic.GasFinderSerial.sendMessage(laserCBox.Checked ? "gflaser=on" : "gflaser=off");
        }

        /// <summary>
        /// Makes the laser box usable once the GasFinder has confirmed a command.
        /// </summary>
        public void enableLaser(bool enable)
        {
            laserCBox.Enabled = enable;
        }

        /// <summary>
        /// Sends the GasFinder its laser-off command and unticks the laser box.
        /// </summary>
        public void turnOffLaser()
        {
            laserCBox.Checked = false;
            BELRINIXStatic.GasFinderSerial.sendMessage("gflaser=off");
        }

        #endregion Laser

        #region Auto aim

        /// <summary>
        /// Called on each path change, before CurrentPath is set to the new path. It arms the
        /// search, and the next timer tick, when the change is done, starts it for CurrentPath.
        /// </summary>
        public void autoAimCheck()
        {
            state = aimState.Armed;
        }

        /// <summary>
        /// The positions of the search box around the path, as step offsets, nearest ring first.
        /// Each ring is walked clockwise, starting above the path, or for a DirectionalBox
        /// towards its AutoSearchDirection.
        /// </summary>
        private List<Point> boxPositions(Path path)
        {
            List<Point> box = new List<Point>();
            int rings = path.AutoSearchType == searchTypeEnum.OneBox ? 1 : searchRings;
            int step = Path.StepValue * searchFactor;
            double start = 0;
            if (path.AutoSearchType == searchTypeEnum.DirectionalBox)
            {
                switch (path.AutoSearchDirection)
                {
                    case autoSearchDirecion.Right: start = Math.PI / 2; break;
                    case autoSearchDirecion.Down: start = Math.PI; break;
                    case autoSearchDirecion.Left: start = Math.PI * 3 / 2; break;
                }
            }
            for (int ring = 1; ring <= rings; ring++)
            {
                List<Point> points = new List<Point>();
                for (int x = -ring; x <= ring; x++)
                {
                    for (int y = -ring; y <= ring; y++)
                    {
                        if (Math.Max(Math.Abs(x), Math.Abs(y)) == ring)
                        {
                            points.Add(new Point(x, y));
                        }
                    }
                }
                // Clockwise angle from up (pan right is +x, tilt up is +y), counted from start.
                points.Sort((a, b) => clockwise(a, start).CompareTo(clockwise(b, start)));
                foreach (Point p in points)
                {
                    box.Add(new Point(p.X * step, p.Y * step));
                }
            }
            return box;
        }

        private static double clockwise(Point p, double start)
        {
            double angle = Math.Atan2(p.X, p.Y) - start;
            while (angle < 0)
            {
                angle += 2 * Math.PI;
            }
            return angle;
        }

        /// <summary>
        /// Sends the head to a search position, given in steps like the path's.
        /// </summary>
        private void searchMove(double pan, double tilt)
        {
            targetPan = pan;
            targetTilt = tilt;
            sawMoving = false;
            BELRINIXStatic.moveBELRINIX(pan, tilt, false);
        }

        /// <summary>
        /// One step of the auto aim search. The path's own position is read first; then the box
        /// positions one by one, until the light is inside the path's MinLight..MaxLight. That
        /// position becomes the path's; if none is, the head goes back to the start.
        /// </summary>
        private void searchStep()
        {
            switch (state)
            {
                case aimState.Armed:
                    searchPath = BELRINIXStatic.CurrentPath;
                    state = aimState.Idle;
                    if (searchPath != null && searchPath.AutoAim && searchPath.AutoSearchType != searchTypeEnum.None)
                    {
                        // The path change has already sent the head to the path.
                        startPan = searchPath.PanSteps;
                        startTilt = searchPath.TiltSteps;
                        targetPan = startPan;
                        targetTilt = startTilt;
                        sawMoving = false;
                        searchBox = boxPositions(searchPath);
                        searchIndex = -1;
                        state = aimState.Moving;
                    }
                    break;

                case aimState.Moving:
                    // The head has arrived when it stands at the target. A box move the head
                    // stopped short of (at its limits) counts as arrived once it has moved and
                    // stopped; the first move may be queued behind others, so it must reach.
                    if (BELRINIXStatic.IsMoving)
                    {
                        sawMoving = true;
                    }
                    else if ((Math.Abs(BELRINIXStatic.CurrentPan - targetPan) < 1 && Math.Abs(BELRINIXStatic.CurrentTilt - targetTilt) < 1)
                        || (sawMoving && searchIndex >= 0))
                    {
                        readings = 0;
                        state = aimState.Reading;
                    }
                    break;

                case aimState.Reading:
                    if (readings >= searchReadings)
                    {
                        if (lastLight >= searchPath.MinLight && lastLight <= searchPath.MaxLight)
                        {
                            searchPath.PanSteps = targetPan;
                            searchPath.TiltSteps = targetTilt;
                            setValues();
                            state = aimState.Idle;
                        }
                        else if (++searchIndex < searchBox.Count)
                        {
                            searchMove(startPan + searchBox[searchIndex].X, startTilt + searchBox[searchIndex].Y);
                            state = aimState.Moving;
                        }
                        else
                        {
                            searchMove(startPan, startTilt);
                            state = aimState.Idle;
                        }
                    }
                    break;
            }
        }

        #endregion Auto aim

        #region Refresh

        /// <summary>
        /// Shows the head's position and runs the auto aim search. A search whose path is no
        /// longer current is dropped.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            headPosLabel.Text = "Pan : " + (BELRINIXStatic.CurrentPan - BELRINIXSettings.Default.PanWidth)
                + "  Tilt : " + (BELRINIXStatic.CurrentTilt - BELRINIXSettings.Default.TiltHeight);
            if (state != aimState.Armed && searchPath != BELRINIXStatic.CurrentPath)
            {
                state = aimState.Idle;
            }
            searchStep();
        }

        #endregion Refresh
    }
}
