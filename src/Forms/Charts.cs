using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BELRINIX.Misc;
using ZedGraph;

namespace BELRINIX.Forms
{
    /// <summary>
    /// Window that plots the readings of one path against time: ppm (in PPM or PPMM, as the
    /// Graph settings page says) on the Y axis, light and R² on two Y2 axes. It receives every
    /// GasFinder reading through updateUI and redraws while it is shown.
    /// </summary>
    public partial class Charts : AnalyseParent
    {
        #region Variables

        /// <summary>
        /// Points of the three curves, refilled by drawChart.
        /// </summary>
        private PointPairList ppmPoints = new PointPairList();
        private PointPairList lightPoints = new PointPairList();
        private PointPairList r2Points = new PointPairList();

        private LineItem ppmCurve;
        private LineItem lightCurve;
        private LineItem r2Curve;

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Builds the window and sets up the axes and the three curves, which start empty.
        /// </summary>
        public Charts()
        {
            InitializeComponent();
            this.Cursor = BELRINIXStatic.CreateCursor();
            setupGraph();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Fills the path choice from BELRINIXStatic.PathList, without the home entry 0. The
        /// chosen path stays chosen if it is still in the list; otherwise the first one is
        /// chosen. The chart is redrawn, and left empty when there are no paths.
        /// </summary>
        public void loadPaths()
        {
            object chosen = pathCbo.SelectedItem;
            pathCbo.Items.Clear();
            for (int i = 1; i < BELRINIXStatic.PathList.Count; i++)
            {
                pathCbo.Items.Add(BELRINIXStatic.PathList[i]);
            }
            if (chosen != null && pathCbo.Items.Contains(chosen))
            {
                pathCbo.SelectedItem = chosen;
            }
            else if (pathCbo.Items.Count > 0)
            {
                pathCbo.SelectedIndex = 0;
            }
            drawChart();
        }

        /// <summary>
        /// Takes one GasFinder reading. The path has already stored it (Interface.updateUI runs
        /// first), so the chart only has to be redrawn, and only while the window is shown.
        /// </summary>
        public override void updateUI(string[] fields)
        {
            if (this.Visible)
            {
                drawChart();
            }
        }

        /// <summary>
        /// Sets the titles, the time axis and the three curves with their axes.
        /// </summary>
        private void setupGraph()
        {
            GraphPane pane = zedGraph.GraphPane;
            pane.Title.Text = "";
            pane.XAxis.Title.Text = "Time";
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = "HH:mm:ss";
            pane.XAxis.MajorGrid.IsVisible = true;

            pane.Y2Axis.IsVisible = true;
            pane.Y2Axis.Title.Text = "Light";
            pane.Y2Axis.MajorTic.IsOpposite = false;
            pane.Y2Axis.MinorTic.IsOpposite = false;
            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;
            Y2Axis r2Axis = new Y2Axis("R²");
            r2Axis.IsVisible = true;
            r2Axis.MajorTic.IsOpposite = false;
            r2Axis.MinorTic.IsOpposite = false;
            pane.Y2AxisList.Add(r2Axis);

            // The lists are refilled on every redraw; the curves keep pointing at them.
            ppmCurve = pane.AddCurve("ppm", ppmPoints, Color.Red, SymbolType.Circle);
            ppmCurve.Symbol.Size = 4;
            ppmCurve.Symbol.Fill = new Fill(Color.Red);
            lightCurve = pane.AddCurve("Light", lightPoints, Color.Blue, SymbolType.None);
            lightCurve.IsY2Axis = true;
            lightCurve.YAxisIndex = 0;
            r2Curve = pane.AddCurve("R²", r2Points, Color.Green, SymbolType.None);
            r2Curve.IsY2Axis = true;
            r2Curve.YAxisIndex = 1;
        }

        /// <summary>
        /// Replots the chosen path from its current session (set 0) or its whole history (set 1).
        /// Times are stored in UTC and shown in local time. The ppm values are shown as recorded
        /// (PPMM) or divided by the reflector distance (PPM), as MiscSet.ScanType says now. The
        /// NaN entries between sessions are missing points to ZedGraph, so the lines break there.
        /// The time axis spans at least a minute from the first timestamp.
        /// </summary>
        private void drawChart()
        {
            ppmPoints.Clear();
            lightPoints.Clear();
            r2Points.Clear();

            bool ppmm = Properties.MiscSet.Default.ScanType == "PPMM";
            zedGraph.GraphPane.YAxis.Title.Text = ppmm ? "PPMM" : "PPM";

            Path path = (Path)pathCbo.SelectedItem;
            if (path != null)
            {
                int set = historyRBtn.Checked ? 1 : 0;
                List<double>[] data = path.getData(set);
                List<DateTime> times = path.getTimeArray(set);
                double distance = path.getReflector().Distance;
                for (int i = 0; i < times.Count; i++)
                {
                    double x = new XDate(times[i].ToLocalTime());
                    ppmPoints.Add(x, ppmm ? data[0][i] : data[0][i] / distance);
                    lightPoints.Add(x, data[1][i]);
                    r2Points.Add(x, data[2][i]);
                }
            }

            // The time axis ends no sooner than a minute after the first timestamp, so the curves
            // grow to the right and a single reading does not get an axis years wide.
            Scale xScale = zedGraph.GraphPane.XAxis.Scale;
            if (ppmPoints.Count > 0)
            {
                xScale.Max = Math.Max(ppmPoints[ppmPoints.Count - 1].X, ppmPoints[0].X + 1.0 / XDate.MinutesPerDay);
            }
            else
            {
                xScale.MaxAuto = true;
            }

            zedGraph.AxisChange();
            zedGraph.Invalidate();
        }

        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Another path was chosen: redraw.
        /// </summary>
        private void pathCbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            drawChart();
        }

        /// <summary>
        /// Session or history was chosen: redraw. Both radio buttons share this handler, so
        /// only the one that became checked redraws.
        /// </summary>
        private void dataRBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                drawChart();
            }
        }

        /// <summary>
        /// Closing by the user hides the window, so it can be shown again with its choices; the
        /// owner or the program closing really closes it.
        /// </summary>
        private void Charts_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        #endregion Event Handlers
    }
}
