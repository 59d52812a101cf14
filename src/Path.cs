/*
 * Represents one measurement path as a small clickable circle on a Windows Forms canvas, holding
 * its pan and tilt position in motor steps, a dwell time, slack values, two side flags and the
 * reflector it points at. Construction sets the fields, then setupTarget builds the right-click
 * info menu, allocates the data buffers and colours the circle. Incoming "$GFDTA" readings go
 * through addData into two parallel buffers: buffer 0 holds only the current activation, while
 * buffer 1 keeps the whole history, with a NaN row and a timestamp added each time IsTarget is set
 * to true while CanTarget allows it. DegreesToXY places the circle on screen from the pan angle
 * and reflector distance, and serialization saves positions as angles rather than steps.
 */
namespace BELRINIX
{
    #region Imports

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.Serialization;

    using Microsoft.VisualBasic.PowerPacks;
    using BELRINIX.Forms;
    using BELRINIX.Misc;

    #endregion Imports

    /// <summary>
    /// The runtime uses GetObjectData and the (SerializationInfo, StreamingContext) constructor, so
    /// only the fields written there survive; isTarget, CanTarget, the light and auto-search
    /// settings and all recorded data are not saved.
    /// </summary>
    [Serializable()]
    public class Path : OvalShape, ISerializable
    {
        #region Variables

        /// <summary>
        /// Used to indicate if a path is activated or not.
        /// </summary>
        private bool isTarget;

        private String pathName;

        private double panSteps;

        private double tiltSteps;

        private TimeSpan dwellTime;

        /// <summary>
        /// Centre X of path target
        /// </summary>
        private int centerX;

        /// <summary>
        /// Centre Y of path target
        /// </summary>
        private int centerY;

        /// <summary>
        /// Add slack to pan
        /// </summary>
        private double panSlack;

        /// <summary>
        /// Add slack to tilt
        /// </summary>
        private double tiltSlack;

        private char horizon;

        private char vertical;

        //Size of the BELRINIX path circle
        private int size = 10;

        //Boolean to show weither the path is a target
        private bool canTarget = true;

        /// <summary>
        /// Path data
        /// </summary>
        private List<Double>[][] pathDataArray = new List<Double>[2][];

        /// <summary>
        /// Timestamps for the two buffers, index 0 for the current activation and index 1 for the
        /// full history; each entry lines up with the values added at the same position, and the
        /// lists are created in setupTarget.
        /// </summary>
        private List<DateTime>[] pathTimeArray = new List<DateTime>[2];

        /// <summary>
        /// Context menu that appears on rightclick
        /// </summary>
        private ContextMenuStrip pathInfo;

        private IContainer components;

        private ToolStripTextBox PathLabel;

        private ToolStripTextBox PathLocPan;

        private ToolStripTextBox PathLocTilt;

        private Reflector pathRef;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem RemoveBtn;

        private ToolStripTextBox PathDist;

        /// <summary>
        /// Static, so one value is shared by every Path; setting it through StepValue changes it
        /// for all paths at once.
        /// </summary>
        private static int stepValue = 1;

        private int minLight = 1000;

        private int maxLight = 6000;

        private int devider = 10;

        private double factor = 0.8;

        private searchTypeEnum autoSearchType;

        private autoSearchDirecion autoSearchDirection;

        private bool autoAim;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// refPath must not be null, because setupTarget, called last, reads the reflector's Type
        /// and Distance for the info menu.
        /// </summary>
        public Path(String name, double panSteps, double tiltSteps, TimeSpan dwellTime, char hor, char vert, Reflector refPath)
        {
            PathName = name;
            this.pathRef = refPath;
            this.panSteps = panSteps;
            this.tiltSteps = tiltSteps;
            this.dwellTime = dwellTime;
            this.horizon = hor;
            this.vertical = vert;
            setupTarget();
        }

        /// <summary>
        /// Same as the first constructor plus the slack values; every field setupTarget reads is
        /// assigned before it runs.
        /// </summary>
        public Path(String name, double panSteps, double tiltSteps, TimeSpan dwellTime, double panSlack, double tiltSlack, char hor, char vert, Reflector refPath)
        {
            PathName = name;
            this.panSteps = panSteps;
            this.tiltSteps = tiltSteps;
            this.pathRef = refPath;
            this.dwellTime = dwellTime;
            this.panSlack = panSlack;
            this.tiltSlack = tiltSlack;
            this.horizon = hor;
            this.vertical = vert;
            setupTarget();
        }

        /// <summary>
        /// Does not call setupTarget, so the info menu, circle size and colour and the data lists
        /// stay unset until it is called; addData, getData, getTimeArray and IsTarget all need
        /// those lists.
        /// </summary>
        public Path(String name, double panSteps, double tiltSteps, Reflector refPath, TimeSpan dwellTime, char hor, char vert)
        {
            PathName = name;
            this.panSteps = panSteps;
            this.tiltSteps = tiltSteps;
            this.dwellTime = dwellTime;
            this.pathRef = refPath;
            this.horizon = hor;
            this.vertical = vert;
        }


        /// <summary>
        /// Rebuilds a path written by GetObjectData; pathRef has to be read before setupTarget
        /// runs, because that method reads the reflector.
        /// </summary>
        public Path(SerializationInfo info, StreamingContext ctxt)
        {
            //Get the values from info and assign them to the appropriate properties
            this.pathName = (String)info.GetValue("Name",
                typeof(String));
            // The stored angles are converted back to steps here, so the step counts come from
            // whatever angleToStep computes at load time rather than from the step values that
            // were saved.
            panSteps = BELRINIXStatic.angleToStep((float)info.GetValue("PanAngle", typeof(float)), 'P');
            tiltSteps = BELRINIXStatic.angleToStep((float)info.GetValue("TiltAngle", typeof(float)), 'T');
            dwellTime = (TimeSpan)info.GetValue("DwellTime", typeof(TimeSpan));
            this.PanSlack = (double)info.GetValue("PanSlack", typeof(double));
            this.TiltSlack = (double)info.GetValue("TiltSlack", typeof(double));
            this.Horizon = (char)info.GetValue("Horizon", typeof(char));
            this.Vertical = (char)info.GetValue("Vertical", typeof(char));
            pathRef = (Reflector)info.GetValue("Reflector", typeof(Reflector));
            setupTarget();
            checkReflector();
        }

        #endregion Constructors

        #region Serialization

        /// <summary>
        /// Writes the fields under fixed keys that the serialization constructor reads back;
        /// changing a key or its type here breaks loading unless that constructor changes with it.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            //Store the values so the path can be rebuilt later
            info.AddValue("Name", PathName);
            // Saved as angles rather than raw steps, matching the angleToStep conversion on load.
            info.AddValue("PanAngle", BELRINIXStatic.stepToAngle(panSteps, 'P'));
            info.AddValue("TiltAngle", BELRINIXStatic.stepToAngle(tiltSteps, 'T'));
            info.AddValue("DwellTime", dwellTime);
            info.AddValue("PanSlack", PanSlack);
            info.AddValue("TiltSlack", TiltSlack);
            info.AddValue("Horizon", Horizon);
            info.AddValue("Vertical", Vertical);
            info.AddValue("Reflector", pathRef);
        }

        #endregion Serialization

        #region Properties

        internal searchTypeEnum AutoSearchType
        {
            get { return autoSearchType; }
            set { autoSearchType = value; }
        }

        internal autoSearchDirecion AutoSearchDirection
        {
            get { return autoSearchDirection; }
            set { autoSearchDirection = value;}
        }

        public bool AutoAim
        {
            get { return autoAim; }
            set { autoAim = value; }
        }

        public int MinLight
        {
            get { return minLight; }
            set { minLight = value; }
        }

        public int MaxLight
        {
            get { return maxLight; }
            set { maxLight = value; }
        }

        public int Devider
        {
            get { return devider; }
            set { devider = value; }
        }

        public double Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        public String PathName
        {
            get { return pathName; }
            set { pathName = value; }
        }

        /// <summary>
        /// Side the teleoptometer is on
        /// </summary>
        public char Horizon
        {
            get { return horizon; }
            set { horizon = value; }
        }

        /// <summary>
        /// Is it connected from above our below
        /// </summary>
        public char Vertical
        {
            get { return vertical; }
            set { vertical = value; }
        }

        /// <summary>
        /// Add slack to pan
        /// </summary>
        public double PanSlack
        {
            get { return panSlack; }
            set { panSlack = value; }
        }

        /// <summary>
        /// Add slack to tilt
        /// </summary>
        public double TiltSlack
        {
            get { return tiltSlack; }
            set { tiltSlack = value; }
        }

        /// <summary>
        /// Stepvale that is used to switch between moving to target (1) or between targets (25)
        /// </summary>
        public static int StepValue
        {
            get { return stepValue; }
            set { stepValue = value; }
        }

        /// <summary>
        /// Pan offset from origin in steps
        /// </summary>
        public double PanSteps
        {
            get { return panSteps; }
            set { panSteps = value; }
        }

        /// <summary>
        /// Tilt offset from origin in steps
        /// </summary>
        public double TiltSteps
        {
            get { return tiltSteps; }
            set { tiltSteps = value; }
        }

        public TimeSpan DwellTime
        {
            get { return dwellTime; }
            set { dwellTime = value; }
        }

        public bool CanTarget
        {
            get { return canTarget; }
            set { canTarget = value; }
        }
        #endregion Properties

        #region Methods

        #region Data Recording

        public Reflector getReflector()
        {
            return pathRef;
        }

        /// <summary>
        /// type selects the buffer, 0 or 1; any other value throws. The returned array is the live
        /// one, so later additions and the lists swapped in by IsTarget show up through it.
        /// </summary>
        public List<Double>[] getData(int type)
        {
            return pathDataArray[type];
        }

        /// <summary>
        /// Returns the list itself; IsTarget replaces the index 0 list with a new one, so a
        /// reference taken before activation stops receiving timestamps.
        /// </summary>
        public List<DateTime> getTimeArray(int type)
        {
            return pathTimeArray[type];
        }

        /// <summary>
        /// Must run before any data is recorded, since it is the only place the data and time lists
        /// are created; calling it again replaces the menu and empties both buffers.
        /// </summary>
        public void setupTarget()
        {
            InitializeComponent();

            //Setup the info window that appears on rightclick
            PathLabel.Text = "Type : " + getReflector().Type;
            PathDist.Text = "Distance : " + getReflector().Distance;
            // The pan and tilt shown are offsets from the PanWidth and TiltHeight settings, not
            // raw counts; panSteps 1200 with PanWidth 1000 shows "Pan : 200".
            PathLocPan.Text = "Pan : " + (panSteps - Properties.BELRINIXSettings.Default.PanWidth);
            PathLocTilt.Text = "Tilt : " + (tiltSteps - Properties.BELRINIXSettings.Default.TiltHeight);

            //Create the new arrays needed to save path data
            for (int i = 0; i < pathDataArray.Length; i++)
            {
                // Each buffer gets three lists, one per value taken from a $GFDTA message, indexed
                // the same way as in addData.
                pathDataArray[i] = new List<double>[3];
                for (int j = 0; j < pathDataArray[i].Length; j++)
                {
                    pathDataArray[i][j] = new List<double>();
                }
            }

            //Create the new arrays needed to save path timestamps
            for (int i = 0; i < pathTimeArray.Length; i++)
            {
                pathTimeArray[i] = new List<DateTime>();
            }

            //Setup the path circle
            Width = size;
            Height = size;
            BorderWidth = 0;
            FillStyle = FillStyle.Solid;

            // A freshly built path still has isTarget false and so is drawn red.
            if (isTarget)
            {
                FillColor = System.Drawing.Color.Green;
            }
            else
            {
                FillColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Converts GFDTA messages to Doubles
        /// </summary>
        public void addData(String[] data)
        {
            // Only messages whose first field is exactly "$GFDTA" are recorded; others are
            // ignored. The message needs at least five fields, and each used field must parse with
            // invariant culture, a dot as decimal separator, or Double.Parse throws partway
            // through.
            if (data[0].Equals("$GFDTA"))
            {
                // The same reading goes into both buffers, so buffer 1 equals buffer 0 plus
                // whatever history came before the last activation.
                for (int i = 0; i < pathDataArray.Length; i++)
                {
                    pathTimeArray[i].Add(DateTime.UtcNow);
                    // Slot 0 takes field 1, slot 1 takes field 4 and slot 2 takes field 2; field 3
                    // is not stored, so slot order differs from message order.
                    pathDataArray[i][0].Add(Double.Parse(data[1], System.Globalization.CultureInfo.InvariantCulture));
                    pathDataArray[i][1].Add(Double.Parse(data[4], System.Globalization.CultureInfo.InvariantCulture));
                    pathDataArray[i][2].Add(Double.Parse(data[2], System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        public void checkReflector()
        {
        }

        #endregion Data Recording

        /// <summary>
        /// Takes the path coords in degrees and gets the screen coords in XY (pixels)
        /// </summary>
        public void DegreesToXY(Point origin, double MaxDist, int width)
        {
            // Worked example: a pan of 90 degrees with an OffSet of 0 gives PanRad = 0. Cos is 1
            // and Sin is 0, so the marker sits dist pixels to the right of origin.
            double PanDeg = BELRINIXStatic.stepToAngle(PanSteps - Properties.BELRINIXSettings.Default.PanWidth, 'P');
            // Subtracting 90 shifts the pan angle into screen angle and OffSet rotates the whole
            // view; PanDeg 180 with OffSet 0 gives PanRad pi/2, so cos is 0, sin is 1 and the
            // circle sits dist pixels below origin, as screen Y grows downward.
            double PanRad = (PanDeg - 90 + BELRINIXStatic.OffSet) * Math.PI / 180;
            // Distance is scaled linearly so that MaxDist maps to width pixels; width 200,
            // Distance 50 and MaxDist 100 give 100 pixels.
            double dist = width * getReflector().Distance / MaxDist;
            // Cos(-x) equals Cos(x), so the negation leaves X unchanged; X follows the cosine and
            // Y the sine of the same angle.
            centerX = (int)((float)Math.Cos(-PanRad) * dist + origin.X);
            centerY = (int)((float)Math.Sin(PanRad) * dist + origin.Y);
            // Location is the top-left corner, so half the circle size is subtracted to centre it
            // on the computed point; getCoords does the reverse.
            Location = new System.Drawing.Point(centerX - (this.Width / 2), centerY - (this.Height / 2));
        }

        /// <summary>
        /// Change the color of the path circle to red or green
        /// </summary>
        public void changeColor()
        {
            // Flips only the drawn colour, and only when CanTarget is true; isTarget is left
            // alone, so the colour can differ from IsTarget until that property is set.
            if (CanTarget == true)
            {
                if (this.FillColor == System.Drawing.Color.Red)
                {
                    FillColor = System.Drawing.Color.Green;
                }
                else
                {
                    FillColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// Gets the path circle coordinates
        /// </summary>
        public Point getCoords()
        {
            // Adds half the size back to the top-left corner using integer division; with the
            // default size 10 that is 5 pixels each way.
            return new Point(((this.Location.X + (this.Width / 2))), ((this.Location.Y + (this.Height / 2))));
        }

        /// <summary>
        /// Sets isTarget and starts/stops measurement
        /// </summary>
        public bool IsTarget
        {
            get { return isTarget; }
            set
            {
                // When CanTarget is false the assignment is ignored, leaving isTarget and the
                // colour as they were.
                if (CanTarget == true)
                {
                    this.isTarget = value;
                    if (value == true)
                    {
                        FillColor = System.Drawing.Color.Green;
                        // Activation empties buffer 0 so it holds only this activation's readings,
                        // and appends a NaN to each history list in buffer 1 as a break; the loop
                        // covers the three lists setupTarget created.
                        for (int j = 0; j < pathDataArray[0].Length; j++)
                        {
                            pathDataArray[0][j] = new List<double>();
                            pathDataArray[1][j].Add(double.NaN);
                        }
                        // One timestamp goes with the NaN row so the history time list stays as
                        // long as the value lists: after four readings and an activation, each has
                        // five entries. Buffer 0's time list is replaced to match its emptied
                        // value lists.
                        pathTimeArray[1].Add(DateTime.UtcNow);
                        pathTimeArray[0] = new List<DateTime>();
                    }
                    else
                    {
                        FillColor = System.Drawing.Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Rescales stored positions after a pan or tilt ratio setting changes, multiplying by the
        /// previous value over the current one; any other event string leaves the path unchanged.
        /// </summary>
        public void changedPRorTR(String evnt)
        {
            double Ratio;
            switch (evnt)
            {
                case "PR":
                    // PRdegPrev 0.9 and PRdeg 1.8 give Ratio 0.5, so panSteps 401 becomes 200.5,
                    // and Math.Round, which rounds halves to even, stores 200.
                    Ratio = (Properties.BELRINIXSettings.Default.PRdegPrev / Properties.BELRINIXSettings.Default.PRdeg);
                    panSteps = (Math.Round((panSteps * Ratio)));
                    panSlack = (Math.Round((panSlack * Ratio)));
                    break;

                case "TR":
                    Ratio = (Properties.BELRINIXSettings.Default.TRdegPrev / Properties.BELRINIXSettings.Default.TRdeg);
                    tiltSteps = (Math.Round((tiltSteps * Ratio)));
                    tiltSlack = (Math.Round((tiltSlack * Ratio)));
                    break;
            }
            
        }

        #region Designer generated code

        /// <summary>
        /// Designer support - required by designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pathInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PathLabel = new System.Windows.Forms.ToolStripTextBox();
            this.PathDist = new System.Windows.Forms.ToolStripTextBox();
            this.PathLocPan = new System.Windows.Forms.ToolStripTextBox();
            this.PathLocTilt = new System.Windows.Forms.ToolStripTextBox();
            this.pathInfo.SuspendLayout();
            // 
            // pathInfo
            // 
            this.pathInfo.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pathInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PathLabel,
            this.PathDist,
            this.PathLocPan,
            this.PathLocTilt});
            this.pathInfo.Name = "pathInfo";
            this.pathInfo.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.pathInfo.Size = new System.Drawing.Size(162, 192);
            // 
            // PathLabel
            // 
            this.PathLabel.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PathLabel.Name = "PathLabel";
            this.PathLabel.ReadOnly = true;
            this.PathLabel.Size = new System.Drawing.Size(200, 35);
            // 
            // PathDist
            // 
            this.PathDist.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PathDist.Name = "PathDist";
            this.PathDist.ReadOnly = true;
            this.PathDist.Size = new System.Drawing.Size(200, 35);
            // 
            // PathLocPan
            // 
            this.PathLocPan.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PathLocPan.Name = "PathLocPan";
            this.PathLocPan.ReadOnly = true;
            this.PathLocPan.Size = new System.Drawing.Size(200, 35);
            // 
            // PathLocTilt
            // 
            this.PathLocTilt.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PathLocTilt.Name = "PathLocTilt";
            this.PathLocTilt.ReadOnly = true;
            this.PathLocTilt.Size = new System.Drawing.Size(200, 35);
            // 
            // pathInfo.Item
            // 
            this.ContextMenuStrip = this.pathInfo;
            this.pathInfo.ResumeLayout(false);
            this.pathInfo.PerformLayout();
        }
        #endregion Designer generated code
        #endregion Methods
    }
}
