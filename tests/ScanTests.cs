/*
 * Covers a running scan and the window's life cycle. This means cycling two paths and stopping,
 * showing a reading on the bars and status window, asking before close and then shutting the laser
 * and ports, and letting the program exit with hidden child windows. Tests needing the devices run
 * the Devices processes, while the reading test feeds $GFDTA lines straight to updateUI. The close
 * test checks after the window's message loop has ended, so it waits with SpinWait on the test
 * thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Forms;
using BELRINIX.Misc;
using BELRINIX.StatusWindow;
using Xunit;

namespace BELRINIX.Tests
{
    public class ScanTests
    {
        [Fact]
        public void ScanCyclesThePathsAndStopEndsIt()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    BELRINIXStatic.GasFinderSerial.setup(devices.GasFinder, 9600, "GasFinder");
                    // Both paths dwell 1 s, so a whole cycle through home fits in the 15 s waits;
                    // the distances 50 and 80 tell the two paths apart in readings.
                    Path first = new Path("1", 5900, 1500, TimeSpan.FromSeconds(1), 'R', 'U', new Reflector("Small", 1000, 6000, 90) { Distance = 50 });
                    Path second = new Path("2", 6100, 1500, TimeSpan.FromSeconds(1), 'R', 'U', new Reflector("Small", 1000, 6000, 90) { Distance = 80 });
                    BELRINIXStatic.PathList.Add(first);
                    BELRINIXStatic.PathList.Add(second);
                    // Adding the paths moves the head to the last one, at 6100; Start is clicked
                    // only once the head is still.
                    Assert.True(Support.Pump(() => !BELRINIXStatic.IsMoving && BELRINIXStatic.CurrentPan == 6100, 15000));

                    Support.Call(window, "StartButton_Click", null, EventArgs.Empty);
                    Assert.True(BELRINIXStatic.IsScanning);
                    Assert.False(Support.Field<Control>(window, "pathBtn").Enabled);
                    // After the last path's dwell the head goes home, then to the first path.
                    Assert.True(Support.Pump(() => first.IsTarget, 15000));
                    Assert.False(second.IsTarget);
                    Assert.Contains("PP0 TP0 ", ComLink.BELRINIXSend);
                    // The GasFinder took the path's distance: its readings carry it.
                    Assert.True(Support.Pump(() => ComLink.GasFinderRecieve.Any(line => line.StartsWith("$GFDTA,") && line.Split(',')[3] == "50"), 15000));
                    Assert.True(Support.Pump(() => second.IsTarget, 15000));
                    // Only the tens-of-seconds digit is fixed, so any run shorter than 10 s
                    // passes.
                    Assert.StartsWith("Elapsed time: 00:00:0", Support.Field<Label>(window, "elapsedTimeLlabel").Text);

                    Support.Call(window, "StartButton_Click", null, EventArgs.Empty);
                    Assert.False(BELRINIXStatic.IsScanning);
                    Assert.Equal("Start", Support.Field<Control>(window, "StartButton").Text);
                    Assert.Equal("00:00:01", Support.Field<Control>(window, "TimerTextBox").Text);
                    Assert.True(Support.Field<Control>(window, "pathBtn").Enabled);
                });
            }
        }

        [Fact]
        public void ReadingsFillTheBarsAgainstTheReflectorAndTheStatusWindow()
        {
            Interface window = Support.Start();
            Support.Ui(() =>
            {
                BELRINIXStatic.PathList.Add(new Path("1", 6000, 1500, TimeSpan.FromSeconds(5), 'R', 'U', new Reflector("Small", 1000, 6000, 90) { Distance = 50 }));
                Controls.ProgressBar ppm = Support.Field<Controls.ProgressBar>(window, "ppmBar");
                Controls.ProgressBar light = Support.Field<Controls.ProgressBar>(window, "lightBar");
                Controls.ProgressBar r2 = Support.Field<Controls.ProgressBar>(window, "r2bar");

                // A light reading with a fraction is taken as well.
                window.updateUI("$GFDTA,12.5,97,50,5000.5,2026/12/13 10:00:00,SN0001,0012*00");
                Assert.Equal("PPMM : 12.5", ppm.CustomText);
                // Both bars are lime because 5000.5 lies inside 1000 to 6000 and 97 is above 90.
                Assert.Equal((Color.Lime, Color.Lime), (light.ForeColor, r2.ForeColor));
                // Equal to the threshold counts as out of range.
                window.updateUI("$GFDTA,3,90,50,6000,2026/12/13 10:00:01,SN0001,0100*00");
                Assert.Equal((Color.Red, Color.Red), (light.ForeColor, r2.ForeColor));

                StatusForm status = Support.Field<StatusForm>(window, "stat");
                DataTable codes = status.errorInfo;
                // The newest code is listed first, so 0100 from the second reading comes before
                // 0012.
                Assert.Equal(new[] { "0100", "0012" }, codes.Rows.Cast<DataRow>().Select(row => (string)row[0]));
                Support.Call(window, "statusBtn_Click", null, EventArgs.Empty);
                // The grid and the bits list belong to the status form's statusWindowParent and
                // are reached by reflection after the status button has shown it.
                DataGridView grid = Support.Field<DataGridView>(Support.Field(status, "statusWindowParent"), "statusGrid");
                // Sorted by Status, the clicked row shows its own bits.
                grid.Sort(grid.Columns[0], ListSortDirection.Ascending);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                ListBox bits = Support.Field<ListBox>(Support.Field(status, "statusWindowParent"), "bitsLBox");
                Assert.Equal(new[] { "Bit 1", "Bit 4" }, bits.Items.Cast<string>());
            });
        }
    
        [Fact]
        public void ClosingAsksThenTurnsTheLaserOffAndClosesThePorts()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    BELRINIXStatic.GasFinderSerial.setup(devices.GasFinder, 9600, "GasFinder");
                    // A condition that never holds makes Pump a fixed 500 ms wait for the devices'
                    // first traffic.
                    Support.Pump(() => false, 500);
                    // PPMM is chosen on the Graph page before closing, so the reload below can
                    // show that it was saved.
                    Support.Field<RadioButton>(Support.Field(Support.Field(window, "settings"), "graphSetting"), "PPMM").Checked = true;
                    // Yes ends the message loop (Application.ExitThread); Support starts another.
                    window.Close();
                });
                // The Yes answer comes from Support's dialog timer on the UI thread; its text is
                // recorded in Messages.
                Assert.Contains("Are you sure you want to close this program", Support.Messages);
                Assert.False(BELRINIXStatic.GasFinderSerial.LivePort.IsOpen || BELRINIXStatic.BelrinixSerial.LivePort.IsOpen);
                // Polls what the device script printed for up to 5 s; no pumping is needed because
                // nothing here waits on a window.
                Assert.True(SpinWait(() => devices.Output.Contains("gasfinder: laser off")));
                // The choice and the untouched defaults come back at the next start.
                Properties.MiscSet.Default.Reload();
                Properties.Log.Default.Reload();
                Assert.Equal(("PPMM", "GVL"), (Properties.MiscSet.Default.ScanType, Properties.Log.Default.logType));
            }
        }

        [Fact]
        public void ExitingTheProgramClosesTheHiddenWindowsToo()
        {
            Interface window = Support.Start();
            Support.Ui(() =>
            {
                // The six child windows of the main form, fetched by their field names.
                Form[] windows = new[] { "settings", "pathSetup", "comlink", "stat", "chartForm", "BELRINIXControlForm" }
                    .Select(name => Support.Field<Form>(window, name)).ToArray();
                foreach (Form form in windows)
                {
                    form.Show();
                    form.Close();
                }
                // The user's close only hides each window; the program's exit is not held up by them.
                Assert.All(windows, form => Assert.False(form.Visible || form.IsDisposed));
                CancelEventArgs exit = new CancelEventArgs();
                Application.Exit(exit);
                Assert.False(exit.Cancel);
            });
        }

        /// <summary>
        /// Spins on the calling thread for up to 5000 ms and returns whether the condition came
        /// true in that time.
        /// </summary>
        static bool SpinWait(Func<bool> until)
        {
            return System.Threading.SpinWait.SpinUntil(until, 5000);
        }
    }
}
