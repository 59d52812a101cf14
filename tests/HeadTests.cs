using System;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Forms;
using BELRINIX.Misc;
using BELRINIX.Properties;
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
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TP,0") && window.belrinixCBox.Checked));
                    // The stand-in's PN -3000 / PX 3000 and TN -900 / TX 600.
                    Assert.Equal(6000, BELRINIXSettings.Default.PanWidth);
                    Assert.Equal(1500, BELRINIXSettings.Default.TiltHeight);

                    Form spinner = Support.Field<Form>(BELRINIXStatic.BelrinixSerial, "moving");
                    BELRINIXStatic.moveBELRINIX(6000 - 250, 1500 + 100, false);
                    Assert.Contains("PP-250 TP100 ", ComLink.BELRINIXSend);
                    Assert.True(Support.Pump(() => spinner.Visible));
                    Assert.True(Support.Pump(() => !spinner.Visible && !BELRINIXStatic.IsMoving));
                    Assert.Equal(5750, BELRINIXStatic.CurrentPan);
                    Assert.Equal('L', BELRINIXStatic.PanDirection);
                    Assert.Equal('U', BELRINIXStatic.TiltDirection);
                    GearSlackInfo gear = BELRINIXStatic.BelrinixSerial.GearInfo;
                    // The tracker took the move left to 5750: going right now reverses the axis.
                    Assert.Equal(5810, gear.slackTarget(5800, 10, 'R', true));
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
                Assert.Equal(0.0514, BELRINIXSettings.Default.PRdegPrev);
                Assert.Equal(12200, path.PanSteps);
                Assert.Equal(8, path.PanSlack);
                Assert.Equal(1600, path.TiltSteps);
                Assert.Equal(6000, BELRINIXStatic.PathList[0].PanSteps);
                BELRINIXStatic.updateBELRINIXStatic("PR,0.0257");
                Assert.Equal(12200, path.PanSteps);
            });
        }

    }
}
