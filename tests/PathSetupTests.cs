/*
 * Builds three paths through the Path setup window at head positions fed in as replies, removes
 * one, and saves. It then restarts and loads the saved file to check each stored field. The first
 * start's project folder is put back after the second start, because each start resets the
 * settings and makes a new log folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;
using Xunit;

namespace BELRINIX.Tests
{
    public class PathSetupTests
    {
        /// <summary>
        /// Fills the setup form and clicks Add. The dwell is 5 + name seconds and the reflector is
        /// an index into refCbo, so path 1 gets a 6 s dwell.
        /// </summary>
        static void AddPath(PathSetup setup, int name, int reflector, int distance)
        {
            Support.Field<NumericUpDown>(setup, "nameNum").Value = name;
            Support.Field<NumericUpDown>(setup, "dwellNum").Value = 5 + name;
            Support.Field<ComboBox>(setup, "refCbo").SelectedIndex = reflector;
            Support.Field<NumericUpDown>(setup, "distNum").Value = distance;
            Support.Call(setup, "addBtn_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void PathsAreMadeAtTheHeadRemovedSavedAndLoadedBack()
        {
            Interface window = Support.Start();
            string project = Log.Default.currentProjectFolder;
            Support.Ui(() =>
            {
                Support.Call(window, "pathBtn_Click", null, EventArgs.Empty);
                PathSetup setup = Support.Field<PathSetup>(window, "pathSetup");
                // The head position arrives as PP/TP replies, so path 1 is stored at 6000 + 200 =
                // 6200 and 1500 - 50 = 1450.
                BELRINIXStatic.updateBELRINIXStatic("PP,200");
                BELRINIXStatic.updateBELRINIXStatic("TP,-50");
                AddPath(setup, 1, 1, 80);
                BELRINIXStatic.updateBELRINIXStatic("PP,-300");
                AddPath(setup, 2, 2, 120);
                AddPath(setup, 3, 0, 40);

                Assert.Equal(3, Support.Field<ComboBox>(window, "PathCbo").Items.Count);
                Assert.True(Support.Field<Control>(window, "StartButton").Enabled);
                // Index 2 of the setup list is path 3, so removing it leaves home path 0 plus
                // paths 1 and 2.
                Support.Field<ComboBox>(setup, "pathCbo").SelectedIndex = 2;
                Support.Call(setup, "removeBtn_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "0", "1", "2" }, BELRINIXStatic.PathList.Select(p => p.PathName));
                Support.Call(setup, "saveBtn_Click", null, EventArgs.Empty);
            });

            window = Support.Start();
            Log.Default.currentProjectFolder = project;
            Support.Ui(() =>
            {
                Support.Call(Support.Field<PathSetup>(window, "pathSetup"), "loadBtn_Click", null, EventArgs.Empty);
                Path first = BELRINIXStatic.PathList[1], second = BELRINIXStatic.PathList[2];
                Assert.Equal(3, BELRINIXStatic.PathList.Count);
                // 'R' and 'D' match the reported moves of pan 0 to 200 and tilt 0 to -50. Path 2
                // gets 'L' from pan 200 to -300.
                Assert.Equal(("1", 6200.0, 1450.0, 6.0, 'R', 'D'), (first.PathName, Math.Round(first.PanSteps), Math.Round(first.TiltSteps), first.DwellTime.TotalSeconds, first.Horizon, first.Vertical));
                Assert.Equal(("Medium", 80.0, 2000.0, 8000.0, 90.0), (first.getReflector().Type, first.getReflector().Distance, first.getReflector().MinLight, first.getReflector().MaxLight, first.getReflector().R2));
                Assert.Equal(("2", 5700.0, 'L', "Large", 120.0), (second.PathName, Math.Round(second.PanSteps), second.Horizon, second.getReflector().Type, second.getReflector().Distance));
            });
        }
    }
}
