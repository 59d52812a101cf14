/*
 * Checks the pan-tilt head link against the Devices head: the range it reports, how moves become
 * PP/TP commands with slack, how a new resolution rescales stored paths, and how a new range is
 * applied without moving the head. Commands carry offsets from the head's zero point, which with a
 * 6000 by 1500 range is 6000, 1500. For example, a move to 5750, 1600 is sent as PP-250 TP100.
 * Waits go through Support.Pump so serial replies are handled on the UI thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;

namespace BELRINIX.Tests
{
    public class HeadTests
    {
        [Fact]
        public void ConnectedHeadReportsItsRangeAndAMoveShowsTheSpinnerUntilItArrives()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    // A TP,0 line in the received log is used in every head test here as the sign
                    // that setup has finished talking to the head.
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TP,0") && window.belrinixCBox.Checked));
                    // The stand-in's PN -3000 / PX 3000 and TN -900 / TX 600.
                    Assert.Equal(6000, BELRINIXSettings.Default.PanWidth);
                    Assert.Equal(1500, BELRINIXSettings.Default.TiltHeight);

                    // The link's private moving form is fetched so its Visible state can be polled
                    // to see the move start and then end.
                    Form spinner = Support.Field<Form>(BELRINIXStatic.BelrinixSerial, "moving");
                    BELRINIXStatic.moveBELRINIX(6000 - 250, 1500 + 100, false);
                    Assert.Contains("PP-250 TP100 ", ComLink.BELRINIXSend);
                    Assert.True(Support.Pump(() => spinner.Visible));
                    Assert.True(Support.Pump(() => !spinner.Visible && !BELRINIXStatic.IsMoving));
                    // CurrentPan is the target 5750; the pan direction is 'L' because 5750 is
                    // below the previous 6000, and the tilt direction is 'U' because 1600 is above
                    // 1500.
                    Assert.Equal(5750, BELRINIXStatic.CurrentPan);
                    Assert.Equal('L', BELRINIXStatic.PanDirection);
                    Assert.Equal('U', BELRINIXStatic.TiltDirection);
                });
            }
        }

        [Fact]
        public void NewResolutionRescalesThePathsButNotHome()
        {
            Support.Start();
            Support.Ui(() =>
            {
                Path path = new Path("1", 6100, 1600, TimeSpan.FromSeconds(5), 4, 2, 'R', 'U', new Reflector());
                BELRINIXStatic.PathList.Add(path);
                BELRINIXStatic.updateBELRINIXStatic("PR,0.0257");
                // After the update PRdegPrev holds 0.0514, and pan values scale by 0.0514 / 0.0257
                // = 2: PanSteps goes from 6100 to 12200 and PanSlack from 4 to 8, while TiltSteps
                // stays 1600.
                Assert.Equal(0.0514, BELRINIXSettings.Default.PRdegPrev);
                Assert.Equal(12200, path.PanSteps);
                Assert.Equal(8, path.PanSlack);
                Assert.Equal(1600, path.TiltSteps);
                // PathList[0] is the home path, which keeps its 6000 pan steps while the added
                // path is rescaled.
                Assert.Equal(6000, BELRINIXStatic.PathList[0].PanSteps);
                // Sending the same resolution again leaves 12200 unchanged, so scaling happens
                // only when the value differs.
                BELRINIXStatic.updateBELRINIXStatic("PR,0.0257");
                Assert.Equal(12200, path.PanSteps);
            });
        }

        [Fact]
        public void PathMoveTakesUpTheSlackOnlyWhereItReversesAnAxis()
        {
            Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TP,0")));
                    BELRINIXStatic.moveBELRINIX(6200, 1600, false);
                    // The head now sits right of and above home, so the next move through home
                    // reverses both axes.
                    Assert.True(Support.Pump(() => BELRINIXStatic.CurrentTilt == 1600 && !BELRINIXStatic.IsMoving));
                    // Chosen in the Path box: the home move sent just before already turns both axes.
                    BELRINIXStatic.PathList.Add(new Path("1", 5700, 1400, TimeSpan.FromSeconds(5), 10, 5, 'L', 'D', new Reflector()));
                    // Path 1's offsets are 5700 - 6000 = -300 and 1400 - 1500 = -100, with none of
                    // its 10 and 5 slack steps added.
                    Assert.Equal(new[] { "PP0 TP0 ", "PP-300 TP-100 " }, ComLink.BELRINIXSend.Skip(ComLink.BELRINIXSend.Count - 2));
                    Assert.True(Support.Pump(() => BELRINIXStatic.CurrentTilt == 1400 && !BELRINIXStatic.IsMoving));
                    // Reached rightwards, pan reverses; tilt goes on down.
                    BELRINIXStatic.PathList.Add(new Path("2", 5800, 1300, TimeSpan.FromSeconds(5), 10, 5, 'R', 'D', new Reflector()));
                    // Pan: 5800 - 6000 = -200, plus the 10-step pan slack, gives -190. Tilt: 1300
                    // - 1500 = -200, with no slack because tilt keeps going down.
                    Assert.Equal("PP-190 TP-200 ", ComLink.BELRINIXSend.Last());
                });
            }
        }

        [Fact]
        public void NewRangeKeepsTheHeadWhereItIsAndWidensTheWedgeAtOnce()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TP,0")));
                    ShapeContainer layout = Support.Field<ShapeContainer>(window, "circleLayout");
                    // The wedge is measured as the largest X2 among the red lines in circleLayout,
                    // so a wider pan range gives a larger value.
                    Func<int> wedge = () => layout.Shapes.OfType<LineShape>().Where(line => line.BorderColor == Color.Red).Max(line => line.X2);
                    int width = wedge();
                    BELRINIXStatic.BelrinixSerial.sendMessage("PN-2000 PX2500 TN-1000 TX800");
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TX,800") && wedge() > width));
                    // 4500 and 1800 are the new spans, 2500 - (-2000) and 800 - (-1000); the
                    // current position takes them so the head's offsets stay at zero.
                    Assert.Equal((4500.0, 1800.0), (BELRINIXStatic.CurrentPan, BELRINIXStatic.CurrentTilt));
                    Support.Call(Support.Field<Coordinates>(window, "controlSystem"), "upBtn_Click", null, EventArgs.Empty);
                    // Up is one tilt step from the kept position, sent as TP1 with pan left at
                    // PP0.
                    Assert.Equal("PP0 TP1 ", ComLink.BELRINIXSend.Last());
                });
            }
        }
    }
}
