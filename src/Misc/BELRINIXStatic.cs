using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BELRINIX.Connection;
using BELRINIX.Properties;
using MySql.Data.MySqlClient;

namespace BELRINIX.Misc {
    /// <summary>
    /// State shared by the whole program: the head's picture on the diagram, the paths, the two
    /// serial connections, the head's position and the scan.
    /// </summary>
    public static class BELRINIXStatic {
        #region Variables

        private static PictureBox ptuPicBox;
        private static GenericList<Path> pathList = new GenericList<Path>();
        private static double offSet;
        private static belrinixConnection belrinixSerial;
        private static gfConnection gasFinderSerial;
        private static volatile bool isMoving;
        private static double currentPan = BELRINIXSettings.Default.PanWidth;
        private static double currentTilt = BELRINIXSettings.Default.TiltHeight;
        private static double sentPan;
        private static double sentTilt;
        private static int movesUnderWay;
        private static char panDirection = 'R';
        private static char tiltDirection = 'D';
        private static double panMin = -BELRINIXSettings.Default.PanWidth / 2;
        private static double panMax = BELRINIXSettings.Default.PanWidth / 2;
        private static double tiltMin = -BELRINIXSettings.Default.TiltHeight / 2;
        private static double tiltMax = BELRINIXSettings.Default.TiltHeight / 2;
        private static int delay;
        private static bool isScanning;
        private static Path currentPath;
        private static Path targetPath;
        private static MySqlConnection sqlCon = new MySqlConnection(Log.Default.ConnectionString);

        #endregion Variables

        #region Getters and Setters

        /// <summary>
        /// The head's picture at the centre of the diagram.
        /// </summary>
        public static PictureBox PTUpicBox {
            get { return ptuPicBox; }
        }

        /// <summary>
        /// All paths; entry 0 is the home position.
        /// </summary>
        public static GenericList<Path> PathList {
            get { return pathList; }
        }

        /// <summary>
        /// North offset in degrees that the diagram turns by.
        /// </summary>
        public static double OffSet {
            get { return offSet; }
            set { offSet = value; }
        }

        internal static belrinixConnection BelrinixSerial {
            get { return belrinixSerial; }
            set { belrinixSerial = value; }
        }

        internal static gfConnection GasFinderSerial {
            get { return gasFinderSerial; }
            set { gasFinderSerial = value; }
        }

        /// <summary>
        /// True from the head's "S" until its "A".
        /// </summary>
        public static bool IsMoving {
            get { return isMoving; }
            set { isMoving = value; }
        }

        /// <summary>
        /// Head pan position in the steps Path.PanSteps uses (offset by PanWidth).
        /// </summary>
        public static double CurrentPan {
            get { return currentPan; }
            set { currentPan = value; }
        }

        /// <summary>
        /// Head tilt position in the steps Path.TiltSteps uses (offset by TiltHeight).
        /// </summary>
        public static double CurrentTilt {
            get { return currentTilt; }
            set { currentTilt = value; }
        }

        /// <summary>
        /// Where a hand move counts from: the last position sent while a move has not been
        /// answered by the head's "A", else the head's own position.
        /// </summary>
        public static double AimPan {
            get { return movesUnderWay > 0 ? sentPan : currentPan; }
        }

        public static double AimTilt {
            get { return movesUnderWay > 0 ? sentTilt : currentTilt; }
        }

        /// <summary>
        /// The way the pan axis last moved, 'R' or 'L'.
        /// </summary>
        public static char PanDirection {
            get { return panDirection; }
            set { panDirection = value; }
        }

        /// <summary>
        /// The way the tilt axis last moved, 'U' or 'D'.
        /// </summary>
        public static char TiltDirection {
            get { return tiltDirection; }
            set { tiltDirection = value; }
        }

        /// <summary>
        /// GasFinder lines still to skip after a path switch.
        /// </summary>
        public static int Delay {
            get { return delay; }
            set { delay = value; }
        }

        public static bool IsScanning {
            get { return isScanning; }
            set { isScanning = value; }
        }

        public static Path CurrentPath {
            get { return currentPath; }
            set { currentPath = value; }
        }

        public static MySqlConnection SqlCon {
            get { return sqlCon; }
        }

        #endregion Getters and Setters

        #region Diagram

        /// <summary>
        /// Makes the head's picture box centred on the given point.
        /// </summary>
        public static void loadImage(Point center) {
            ptuPicBox = new PictureBox();
            ptuPicBox.Image = Resources.BELRINIX;
            ptuPicBox.SizeMode = PictureBoxSizeMode.StretchImage;
            ptuPicBox.BackColor = Color.Transparent;
            ptuPicBox.Size = Resources.BELRINIX.Size;
            // Keeps its place relative to the panel's centre when the panel is resized.
            ptuPicBox.Anchor = AnchorStyles.None;
            updateLocation(center);
        }

        /// <summary>
        /// Sizes the picture to the given percent of the image's own size.
        /// </summary>
        public static void exScale(float percent) {
            ptuPicBox.Size = new Size((int)(ptuPicBox.Image.Width * percent / 100),
                (int)(ptuPicBox.Image.Height * percent / 100));
        }

        public static void updateLocation(Point center) {
            ptuPicBox.Location = new Point(center.X - ptuPicBox.Width / 2, center.Y - ptuPicBox.Height / 2);
        }

        public static Cursor CreateCursor() {
            return Cursors.Default;
        }

        /// <summary>
        /// The largest reflector distance of the paths.
        /// </summary>
        public static double getMaxDistance() {
            double max = 0;
            foreach (Path path in pathList) {
                max = Math.Max(max, path.getReflector().Distance);
            }
            return max;
        }

        /// <summary>
        /// Steps to degrees with the pan ('P') or tilt ('T') resolution.
        /// </summary>
        public static float stepToAngle(double steps, char axis) {
            return (float)(steps * (axis == 'P' ? BELRINIXSettings.Default.PRdeg : BELRINIXSettings.Default.TRdeg));
        }

        /// <summary>
        /// Degrees to steps with the pan ('P') or tilt ('T') resolution.
        /// </summary>
        public static double angleToStep(float angle, char axis) {
            return angle / (axis == 'P' ? BELRINIXSettings.Default.PRdeg : BELRINIXSettings.Default.TRdeg);
        }

        #endregion Diagram

        #region BELRINIX

        /// <summary>
        /// Reads one reply of the head, its code then its value ("PN,-3000").
        /// </summary>
        public static void updateBELRINIXStatic(string message) {
            string[] a = message.Split(new char[] { ',', '*' });
            double value = 0;
            string code = a[0].Trim();
            if (code == "S") {
                IsMoving = true;
            }
            else if (code == "A") {
                IsMoving = false;
                if (movesUnderWay > 0) {
                    Interlocked.Decrement(ref movesUnderWay);
                }
            }
            else if (a.Length > 1 && double.TryParse(a[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
                BELRINIXSettings settings = BELRINIXSettings.Default;
                switch (code) {
                    case "PN":
                    case "PX":
                        if (code == "PN")
                            panMin = value;
                        else
                            panMax = value;
                        // The head has not moved: its position in steps shifts with the width.
                        currentPan += panMax - panMin - settings.PanWidth;
                        settings.PanWidth = panMax - panMin;
                        if (pathList.Count > 0)
                            pathList[0].PanSteps = settings.PanWidth;
                        break;
                    case "TN":
                    case "TX":
                        if (code == "TN")
                            tiltMin = value;
                        else
                            tiltMax = value;
                        currentTilt += tiltMax - tiltMin - settings.TiltHeight;
                        settings.TiltHeight = tiltMax - tiltMin;
                        if (pathList.Count > 0)
                            pathList[0].TiltSteps = settings.TiltHeight;
                        break;
                    case "PR":
                        if (value != settings.PRdeg) {
                            settings.PRdegPrev = settings.PRdeg;
                            settings.PRdeg = value;
                            rescalePaths(code);
                        }
                        break;
                    case "TR":
                        if (value != settings.TRdeg) {
                            settings.TRdegPrev = settings.TRdeg;
                            settings.TRdeg = value;
                            rescalePaths(code);
                        }
                        break;
                    case "PP":
                        value += settings.PanWidth;
                        if (value != currentPan)
                            panDirection = value > currentPan ? 'R' : 'L';
                        currentPan = value;
                        break;
                    case "TP":
                        value += settings.TiltHeight;
                        if (value != currentTilt)
                            tiltDirection = value > currentTilt ? 'U' : 'D';
                        currentTilt = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Forgets the moves not yet answered by the head's "A", for a port just opened.
        /// </summary>
        public static void clearMoves() {
            movesUnderWay = 0;
        }

        private static void rescalePaths(string evnt) {
            for (int i = 1; i < pathList.Count; i++) {
                pathList[i].changedPRorTR(evnt);
            }
        }

        /// <summary>
        /// Sends the head to the given steps (head positions are steps less PanWidth and
        /// TiltHeight). With target set the current path becomes the target.
        /// </summary>
        public static void moveBELRINIX(double pan, double tilt, bool target) {
            if (target && currentPath != null) {
                if (targetPath != null && targetPath != currentPath) {
                    targetPath.IsTarget = false;
                }
                currentPath.IsTarget = true;
                targetPath = currentPath;
            }
            belrinixSerial.sendMessage(String.Format(CultureInfo.InvariantCulture, "PP{0} TP{1}",
                Math.Round(pan - BELRINIXSettings.Default.PanWidth), Math.Round(tilt - BELRINIXSettings.Default.TiltHeight)));
            if (pan != AimPan)
                belrinixSerial.GearInfo.gearSlackTracking(pan > AimPan ? 'R' : 'L', (int)pan);
            if (tilt != AimTilt)
                belrinixSerial.GearInfo.gearSlackTracking(tilt > AimTilt ? 'U' : 'D', (int)tilt);
            sentPan = pan;
            sentTilt = tilt;
            Interlocked.Increment(ref movesUnderWay);
        }

        /// <summary>
        /// Sends the head to a path, taking up the gear slack where the move reverses an axis.
        /// </summary>
        public static void moveBELRINIX(Path path, bool target) {
            GearSlackInfo gear = belrinixSerial.GearInfo;
            moveBELRINIX(gear.slackTarget(path.PanSteps, path.PanSlack, path.Horizon, true),
                gear.slackTarget(path.TiltSteps, path.TiltSlack, path.Vertical, false), target);
        }

        #endregion BELRINIX

        /// <summary>
        /// Opens SqlCon with the given connection string; a failure is shown as a port failure is.
        /// </summary>
        public static bool connectDatabase(string connectionString) {
            try {
                sqlCon.Close();
                sqlCon.ConnectionString = connectionString;
                sqlCon.Open();
                return true;
            }
            catch (Exception) {
                MessageBox.Show("The database could not be opened. Please check the connection string and if the server is running", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
