/*
 * Sends commands through the communication window to the simulated head and GasFinder and checks
 * the replies kept in ComLink's static logs. It checks that an empty command sends nothing, and
 * that the received list follows the log and ends with the newest line. A list whose scroll thumb
 * is being dragged must not take new lines.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELRINIX.Forms;
using BELRINIX.Misc;
using Xunit;

namespace BELRINIX.Tests
{
    public class ComLinkTests
    {
        [Fact]
        public void TypedCommandsReachTheDevicesAndTheListsShowTheNewestLines()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    BELRINIXStatic.GasFinderSerial.setup(devices.GasFinder, 9600, "GasFinder");
                    Support.Call(window, "comBtn_Click", null, EventArgs.Empty);
                    ComLink comlink = Support.Field<ComLink>(window, "comlink");
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TP,0")));

                    TextBox command = Support.Field<TextBox>(comlink, "CommandLine");
                    command.Text = "PN";
                    Support.Call(comlink, "CommandLine_KeyDown", command, new KeyEventArgs(Keys.Enter));
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Count(line => line == "PN,-3000") == 2));
                    // An empty command line must add nothing to the send log, so the count is
                    // taken before the click and compared after it.
                    int sent = ComLink.BELRINIXSend.Count();
                    command.Text = "";
                    Support.Call(comlink, "SendCommand_Click", null, EventArgs.Empty);
                    Assert.Equal(sent, ComLink.BELRINIXSend.Count());

                    TextBox gfCommand = Support.Field<TextBox>(comlink, "commandLineGF");
                    gfCommand.Text = "gfpl=70";
                    Support.Call(comlink, "SendGFCommand_Click", null, EventArgs.Empty);
                    // StartsWith is used because more text follows the "*" in the GasFinder's
                    // confirmation.
                    Assert.True(Support.Pump(() => ComLink.GasFinderRecieve.Any(line => line.StartsWith("$GFCOK,gfpl=70*"))));

                    // This is the program's own ListBox type, not the WinForms one.
                    Controls.ListBox received = Support.Field<Controls.ListBox>(comlink, "BelrinixRecieve");
                    // The shown list can lag behind the log, so this waits until both hold the
                    // same number of lines.
                    Assert.True(Support.Pump(() => received.Items.Count == ComLink.BELRINIXRecieve.Count(), 3000));
                    // The newest line is shown last.
                    Assert.Equal("PN,-3000", received.Items[received.Items.Count - 1]);

                    // While its scroll thumb is dragged a list is left as it is.
                    ScrollBar bar = (ScrollBar)typeof(ListBox).GetField("vscrollbar", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(received);
                    // The list's inner scroll bar is read by reflection and given a ThumbTrack
                    // scroll, as dragging its thumb would do.
                    typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbTrack, 0) });
                    int shown = received.Items.Count;
                    command.Text = "TN";
                    Support.Call(comlink, "SendCommand_Click", null, EventArgs.Empty);
                    // Gives the reply to "TN" time to arrive and reach the log before the shown
                    // count is compared.
                    Support.Pump(() => false, 2500);
                    Assert.Equal(shown, received.Items.Count);
                });
            }
        }
    }
}
