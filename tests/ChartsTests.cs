/*
 * Checks the ppm series of the Charts window for the target path. The series shows the current
 * session in the unit that MiscSet.Default.ScanType selects, or every session once history is
 * chosen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;
using Xunit;
using ZedGraph;

namespace BELRINIX.Tests
{
    public class ChartsTests
    {
        /// <summary>
        /// Reads the Y values of the chart's private ppmPoints list, which are the plotted values.
        /// </summary>
        static double[] Ppm(Charts chart)
        {
            return Support.Field<PointPairList>(chart, "ppmPoints").Select(point => point.Y).ToArray();
        }

        [Fact]
        public void ChartShowsTheSessionOrHistoryInTheChosenUnit()
        {
            Interface window = Support.Start();
            Support.Ui(() =>
            {
                Charts chart = Support.Field<Charts>(window, "chartForm");
                Support.Call(window, "graphBtn_Click", null, EventArgs.Empty);
                Assert.Empty(Ppm(chart));

                Path path = new Path("1", 6000, 1500, TimeSpan.FromSeconds(5), 'R', 'U', new Reflector("Small", 1000, 6000, 90) { Distance = 50 });
                // Chosen in the Path box, the new path becomes the target: a session starts.
                BELRINIXStatic.PathList.Add(path);
                path.addData(new[] { "$GFDTA", "12.5", "97", "50", "5000" });
                chart.loadPaths();
                path.addData(new[] { "$GFDTA", "25", "97", "50", "5000" });
                MiscSet.Default.ScanType = "PPM";
                chart.updateUI(new[] { "$GFDTA" });
                // With both readings at 50, the PPM values are the PPMM ones divided by 50: 12.5 /
                // 50 = 0.25 and 25 / 50 = 0.5.
                Assert.Equal(new[] { 0.25, 0.5 }, Ppm(chart));
                MiscSet.Default.ScanType = "PPMM";
                chart.updateUI(new[] { "$GFDTA" });
                Assert.Equal(new[] { 12.5, 25.0 }, Ppm(chart));

                // Turning IsTarget off and on again starts a new session, so only the reading
                // added after it, 10, is plotted.
                path.IsTarget = false;
                path.IsTarget = true;
                path.addData(new[] { "$GFDTA", "10", "97", "50", "5000" });
                chart.updateUI(new[] { "$GFDTA" });
                Assert.Equal(new[] { 10.0 }, Ppm(chart));
                // In history each session is preceded by a NaN, which breaks the line between
                // sessions: NaN, 12.5, 25, then NaN, 10.
                Support.Field<RadioButton>(chart, "historyRBtn").Checked = true;
                Assert.Equal(new[] { double.NaN, 12.5, 25.0, double.NaN, 10.0 }, Ppm(chart));
            });
        }
    }
}
