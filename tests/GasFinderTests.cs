/*
 * Drives the GasFinder link against the Devices processes. A new serial key gets its own reflector
 * file, a scan writes readings into size-limited .gvl logs, and the Both log type also fills the
 * test database. Each test builds a fresh window through Support.Start and adds one path so a scan
 * has a target. It then opens the GasFinder port on a Devices pseudo-terminal and asserts on the
 * UI thread, while Support.Pump lets replies from the port be handled.
 */
using System;
using System.IO;
using System.Linq;
using BELRINIX.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;
using MySql.Data.MySqlClient;
using Xunit;

namespace BELRINIX.Tests
{
    public class GasFinderTests
    {
        /// <summary>
        /// Starts the program with one path (channel 1, reflector at 50 m) chosen in the Path box.
        /// </summary>
        static Interface StartWithPath()
        {
            Interface window = Support.Start();
            Support.Ui(() =>
            {
                // The distance of 50 set here is what the logging test later expects at field 4 of
                // every logged reading.
                Reflector reflector = new Reflector("Small", 1000, 6000, 90) { Distance = 50 };
                // Runs inside Support.Ui so the list change, and whatever the window does in
                // response, happen on the thread that owns the window.
                BELRINIXStatic.PathList.Add(new Path("1", 6000, 1500, TimeSpan.FromSeconds(30), 'R', 'U', reflector));
            });
            return window;
        }

        /// <summary>
        /// Invokes the private Start handler directly, so the scan begins on the UI thread exactly
        /// as a click would begin it.
        /// </summary>
        static void StartScan(Interface window)
        {
            Support.Ui(() => Support.Call(window, "StartButton_Click", null, EventArgs.Empty));
        }

        [Fact]
        public void NewSerialKeyMakesItsReflectorFileCurrent()
        {
            Interface window = StartWithPath();
            using (Devices devices = new Devices(key: "SNNEW"))
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.GasFinderSerial.setup(devices.GasFinder, 9600, "GasFinder");
                    string file = Properties.Reflector.Default.refLoc + "SNNEW Reflector.txt";
                    // The file name joins the reflector folder prepared by Support with the
                    // reported key, giving <refLoc>SNNEW Reflector.txt. Pump is needed because the
                    // key only arrives over the serial link.
                    Assert.True(Support.Pump(() => window.RefLoc == file));
                    Assert.Equal(Resources.defaultReflector.Trim(), File.ReadAllText(file).Trim());
                    Assert.Equal("SNNEW", MiscSet.Default.GfType);
                    // The box is read once and then only expected to change, so the test does not
                    // depend on which state it starts in.
                    bool ticked = window.gfCBox.Checked;
                    Assert.True(Support.Pump(() => window.gfCBox.Checked != ticked));
                    Assert.Contains(ComLink.GasFinderRecieve, line => line.StartsWith("$GFDTA,"));
                });
            }
        }

        [Fact]
        public void ScanLogsReadingsWithPathAndDistanceAndStartsNewFilesPastTheSize()
        {
            Interface window = StartWithPath();
            string folder = Log.Default.currentProjectFolder;
            // A FileSize of 0 makes every written log exceed the limit, so new files keep being
            // started; waiting for two files proves the rollover.
            Log.Default.FileSize = 0;
            using (Devices devices = new Devices())
            {
                Support.Ui(() => BELRINIXStatic.GasFinderSerial.setup(devices.GasFinder, 9600, "GasFinder"));
                StartScan(window);
                Support.Ui(() =>
                {
                    Assert.True(Support.Pump(() => Directory.GetFiles(folder, "GasFinder *.gvl").Length >= 2, 15000));
                });
            }
            // The logs are read after the Devices block, whose Dispose closes the ports, so no
            // reading is being written while they are read.
            string[] readings = Directory.GetFiles(folder, "GasFinder *.gvl").SelectMany(File.ReadAllLines)
                .Where(line => line.StartsWith("$GFDTA")).ToArray();
            Assert.NotEmpty(readings);
            foreach (string reading in readings)
            {
                string[] fields = reading.Split(',');
                // Logged lines hold the path channel at field 1 and the distance at field 4, while
                // the device's own $GFDTA lines hold the distance at field 3 (ScanTests checks it
                // there), so logging places the channel ahead of the device fields.
                Assert.Equal(("1", "50"), (fields[1], fields[4]));
            }
        }

        [Fact]
        public void BothLogsEachKindOfLineToTheDatabaseUnderTheProjectsSetup()
        {
            string connection = Environment.GetEnvironmentVariable("BELRINIX_TEST_DB");
            // Fails at once with a message when the variable is unset, instead of failing later
            // inside the database calls.
            Assert.False(String.IsNullOrEmpty(connection), "BELRINIX_TEST_DB names the test database (tests/run.sh)");
            Interface window = StartWithPath();
            Log.Default.logType = "Both";
            using (Devices devices = new Devices())
            {
                Support.Ui(() => Assert.True(BELRINIXStatic.connectDatabase(connection)));
                Support.Ui(() => BELRINIXStatic.GasFinderSerial.setup(devices.GasFinder, 9600, "GasFinder"));
                StartScan(window);
                // DbID is read straight after Start, so the click itself must have created the
                // setup row; 0 means no row was made.
                int setup = BELRINIXStatic.GasFinderSerial.DbID;
                Assert.NotEqual(0, setup);
                using (MySqlConnection db = new MySqlConnection(connection))
                {
                    db.Open();
                    // Every query is bound to the same setup id through @setup and must return a
                    // single count.
                    Func<string, long> rows = sql =>
                    {
                        MySqlCommand command = new MySqlCommand(sql, db);
                        command.Parameters.AddWithValue("@setup", setup);
                        return Convert.ToInt64(command.ExecuteScalar());
                    };
                    Assert.Equal(1, rows("select count(*) from setup where setup_name = 'Default' and id_setup = @setup"));
                    Support.Ui(() => Assert.True(Support.Pump(() =>
                        rows("select count(*) from gfdac where id_setup = @setup and dac_1 is not null") > 0, 15000)));
                    Assert.True(rows("select count(*) from gfdta where id_setup = @setup and Channel_path = 1 and Distance > 0") > 0);
                    Assert.True(rows("select count(*) from gfdbg where id_setup = @setup") > 0);
                    // A command's acknowledgement, which has no table, still counts as feedback.
                    Support.Ui(() =>
                    {
                        BELRINIXStatic.GasFinderSerial.sendMessage("gflaser=on");
                        Assert.True(Support.Pump(() => BELRINIXStatic.GasFinderSerial.FeedBack && ComLink.GasFinderRecieve.Any(line => line.StartsWith("$GFCOK"))));
                    });
                }
            }
            // Closes the program's shared connection on the UI thread after the devices are gone,
            // so a later test does not find it open.
            Support.Ui(() => BELRINIXStatic.SqlCon.Close());
        }
    }
}
