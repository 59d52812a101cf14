/*
 * Exercises the settings window's pages and the controls they drive. The Connection page opens
 * both serial ports and sets the log type, and the Reflector page follows the current reflector
 * file. Chosen buttons and ticked boxes must paint differently, and the Project page makes and
 * chooses project folders. Private controls are reached through Support.Field and handlers run
 * through Support.Call on the UI thread, so each click acts as it would from the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;
using BELRINIX.Settings;
using Xunit;

namespace BELRINIX.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ConnectionPageOpensBothPortsAndKeepsTheirNames()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    SettingMain settings = Support.Field<SettingMain>(window, "settings");
                    ListBox pages = Support.Field<ListBox>(settings, "pageList");
                    // The list must hold exactly these four pages in this order, identified by
                    // DisplayName.
                    Assert.Equal(new[] { "Graph", "Project", "Reflector", "Connection" }, pages.Items.Cast<OptionsPanel>().Select(page => page.DisplayName));
                    ConnectionSettings connection = Support.Field<ConnectionSettings>(settings, "connectionSettings");
                    Support.Field<TextBox>(connection, "gfPortTBox").Text = devices.GasFinder;
                    Support.Field<TextBox>(connection, "belrinixPortTBox").Text = devices.Head;
                    // Each connect handler reads its port from the text box, so the Devices
                    // pseudo-terminal paths are typed in first.
                    Support.Call(connection, "gfConnectBtn_Click", null, EventArgs.Empty);
                    Support.Call(connection, "belrinixConnectBtn_Click", null, EventArgs.Empty);
                    Assert.True(Support.Pump(() => window.belrinixCBox.Checked));
                    bool ticked = window.gfCBox.Checked;
                    // The GasFinder box is expected to change from the value it had, not to reach
                    // a fixed state.
                    Assert.True(Support.Pump(() => window.gfCBox.Checked != ticked));
                    // Once connected, both port names are kept in the settings.
                    Assert.Equal((devices.GasFinder, devices.Head), (MiscSet.Default.GfComPort, BELRINIXSettings.Default.ComPort));

                    Support.Field<RadioButton>(connection, "Both").Checked = true;
                    // Ticking the Both radio button writes logType at once, without a save step.
                    Assert.Equal("Both", Log.Default.logType);

                    // A lost link ends both readers.
                    devices.Kill();
                    // Kill leaves the ports open, so each reader must notice the lost link itself;
                    // both LiveThreads are polled until they stop.
                    Assert.True(Support.Pump(() => !BELRINIXStatic.GasFinderSerial.LiveThread.IsAlive && !BELRINIXStatic.BelrinixSerial.LiveThread.IsAlive));

                    Support.Field<TextBox>(connection, "gfPortTBox").Text = "/tmp/no-such-port";
                    // A path that does not exist makes the connect fail, and the message shown
                    // names the port that was tried.
                    Support.Call(connection, "gfConnectBtn_Click", null, EventArgs.Empty);
                    Assert.Contains("The /tmp/no-such-port port could not be opened. Please check if it is available and not being used by another program", Support.Messages);
                    // No reader is left running on the port that did not open.
                    Assert.True(Support.Pump(() => !BELRINIXStatic.GasFinderSerial.LiveThread.IsAlive));
                });
            }
        }

        [Fact]
        public void ReflectorPageAndPathSetupShowTheCurrentFileAndANewOneAtOnce()
        {
            Interface window = Support.Start();
            Support.Ui(() =>
            {
                SettingMain settings = Support.Field<SettingMain>(window, "settings");
                DataGridView table = Support.Field<DataGridView>(settings.RefTable, "refGrid");
                // An empty RefLoc falls back to the built-in table of three reflectors.
                window.RefLoc = "";
                Assert.Equal(new[] { "Small", "Medium", "Large" }, table.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value));
                string file = Properties.Reflector.Default.refLoc + "SN7 Reflector.txt";
                // The file is tab-separated with a header row and one reflector, Tiny, with light
                // 500 to 900 and R2 80.
                File.WriteAllText(file, "Type\tMinLight\tMaxLight\tR2\nTiny\t500\t900\t80\n");
                window.RefLoc = file;
                // The cells hold numbers as doubles, so the row is compared with 500.0, 900.0 and
                // 80.0.
                Assert.Equal(new object[] { "Tiny", 500.0, 900.0, 80.0 }, table.Rows[0].Cells.Cast<DataGridViewCell>().Select(cell => cell.Value));
                ComboBox choice = Support.Field<ComboBox>(Support.Field(window, "pathSetup"), "refCbo");
                // Path setup's reflector choice is refreshed from the same file as soon as RefLoc
                // changes.
                Assert.Equal(new[] { "Tiny" }, choice.Items.Cast<Reflector>().Select(r => r.Type));
            });
        }

        [Fact]
        public void ChosenButtonsAndTickedBoxesLookDifferentAndRepaintInPlace()
        {
            Interface window = Support.Start();
            Support.Ui(() =>
            {
                GraphSetting graph = Support.Field<GraphSetting>(Support.Field(window, "settings"), "graphSetting");
                RadioButton ppm = Support.Field<RadioButton>(graph, "PPM");
                // Interface's private OnPaint(object, PaintEventArgs) is called below with a
                // standalone CheckBox as sender, so the tick state alone decides what it draws.
                System.Reflection.MethodInfo boxPaint = typeof(Interface).GetMethod("OnPaint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(object), typeof(PaintEventArgs) }, null);
                Func<Action<PaintEventArgs>, Bitmap> draw = paint =>
                {
                    // Every drawing goes into a fresh 100 by 35 bitmap, and the paint arguments
                    // clip to the whole of it.
                    Bitmap image = new Bitmap(100, 35);
                    using (Graphics g = Graphics.FromImage(image)) paint(new PaintEventArgs(g, new Rectangle(0, 0, 100, 35)));
                    return image;
                };
                // Compares all 3500 pixels, index i mapping to column i % 100 and row i / 100; for
                // example, 150 maps to (50, 1).
                Func<Bitmap, Bitmap, bool> same = (a, b) => Enumerable.Range(0, 100 * 35).All(i => a.GetPixel(i % 100, i / 100) == b.GetPixel(i % 100, i / 100));
                Bitmap chosen = draw(e => Support.Call(ppm, "OnPaint", e));
                // Repainting only the right half draws the button where a whole repaint does.
                Assert.True(same(chosen, draw(e => Support.Call(ppm, "OnPaint", new PaintEventArgs(e.Graphics, new Rectangle(50, 0, 50, 35))))));
                Support.Field<RadioButton>(graph, "PPMM").Checked = true;
                // Choosing PPMM unticks PPM, so the same button must now draw differently.
                Assert.False(same(chosen, draw(e => Support.Call(ppm, "OnPaint", e))));
                Bitmap ticked = draw(e => boxPaint.Invoke(window, new object[] { new CheckBox { Checked = true }, e }));
                // A ticked and an unticked box must not produce the same image.
                Assert.False(same(ticked, draw(e => boxPaint.Invoke(window, new object[] { new CheckBox(), e }))));
            });
        }

        [Fact]
        public void NewProjectGetsAFolderAndChoosingItSetsWhereLogsGo()
        {
            Interface window = Support.Start();
            Support.Ui(() =>
            {
                ProjectsSettings projects = Support.Field<ProjectsSettings>(Support.Field(window, "settings"), "projectsSettings");
                Support.Field<TextBox>(projects, "projNameTBox").Text = "Site A";
                Support.Call(projects, "addProjBtn_Click", null, EventArgs.Empty);
                // The project becomes a folder named exactly as typed, under LogLoc + Projects.
                Assert.True(Directory.Exists(Log.Default.LogLoc + "Projects/Site A"));
                ListBox list = Support.Field<ListBox>(projects, "projLBox");
                list.SelectedItem = list.Items.Cast<DirectoryInfo>().First(folder => folder.Name == "Site A");
                // Choosing the project sets currentProjectFolder, with a trailing slash, as the
                // folder logs go to.
                Assert.Equal(Log.Default.LogLoc + "Projects/Site A/", Log.Default.currentProjectFolder);
            });
        }
    }
}
