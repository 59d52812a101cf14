/*
 * Drives the running main window against simulated head and GasFinder serial devices. It presses
 * the aim buttons and arrow keys and reads back the pan, tilt and moving state kept in
 * BELRINIXStatic. It checks when the laser check box becomes usable and the device output when the
 * laser is switched on and off. The last test lets auto aim search for a reflector and checks
 * where the head settles.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELRINIX.Forms;
using BELRINIX.Misc;
using Xunit;

namespace BELRINIX.Tests
{
    public class AimTests
    {
        [Fact]
        public void ButtonsMoveTheHeadAndTheLaserFollowsItsBoxAndTheAimWindow()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    BELRINIXStatic.GasFinderSerial.setup(devices.GasFinder, 9600, "GasFinder");
                    Coordinates aim = Support.Field<Coordinates>(window, "controlSystem");
                    // No button is pressed until the head's received lines hold "TP,0", so the
                    // clicks act on a head that has already answered.
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TP,0")));
                    Support.Call(aim, "upBtn_Click", null, EventArgs.Empty);
                    // With tilt 1501 after one up click here, and 1503 after three up presses in
                    // the next test, each press moves one step from a tilt of 1500.
                    Assert.True(Support.Pump(() => BELRINIXStatic.CurrentTilt == 1501 && !BELRINIXStatic.IsMoving));
                    Support.Call(aim, "rightBtn_Click", null, EventArgs.Empty);
                    Assert.True(Support.Pump(() => BELRINIXStatic.CurrentPan == 6001 && !BELRINIXStatic.IsMoving));

                    CheckBox laser = Support.Field<CheckBox>(aim, "laserCBox");
                    Assert.False(laser.Enabled);
                    // Any command confirmed by the GasFinder makes the laser usable.
                    BELRINIXStatic.GasFinderSerial.sendMessage("gfpl=100");
                    Assert.True(Support.Pump(() => laser.Enabled));
                    // The handler is called directly and does not toggle the box, so Checked is
                    // first set to the state a real click would give.
                    laser.Checked = true;
                    Support.Call(aim, "laserCBox_Click", laser, EventArgs.Empty);
                    Assert.True(Support.Pump(() => devices.Output.Contains("gasfinder: laser on")));

                    Support.Call(window, "aimBtn_Click", null, EventArgs.Empty);
                    Form aimWindow = Support.Field<Form>(window, "BELRINIXControlForm");
                    // Closing the aim window leaves it hidden rather than closed, and it also
                    // switches the laser off on the GasFinder.
                    aimWindow.Close();
                    Assert.False(aimWindow.Visible);
                    Assert.True(Support.Pump(() => devices.Output.Contains("gasfinder: laser off")));
                });
            }
        }

        [Fact]
        public void QuickArrowKeysAddUpAndTheAimWindowKeepsTheKeys()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices())
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TP,0")));
                    Support.Call(window, "aimBtn_Click", null, EventArgs.Empty);
                    Form aimWindow = Support.Field<Form>(window, "BELRINIXControlForm");
                    Coordinates aim = Support.Field<Coordinates>(window, "controlSystem");
                    // With keyCBox checked, ProcessCmdKey must report Up as handled, which the
                    // loop below asserts.
                    Support.Field<CheckBox>(aim, "keyCBox").Checked = true;
                    // "moving" is the serial object's private form, checked below to be hidden
                    // once the move has ended.
                    Form spinner = Support.Field<Form>(BELRINIXStatic.BelrinixSerial, "moving");
                    // The presses are only 100 apart, so they come faster than a move ends; all
                    // three must still count, which brings the tilt to 1503.
                    for (int press = 0; press < 3; press++)
                    {
                        Assert.True((bool)Support.Call(aim, "ProcessCmdKey", new Message(), Keys.Up));
                        Support.Pump(() => false, 100);
                    }
                    Assert.True(Support.Pump(() => BELRINIXStatic.CurrentTilt == 1503 && !spinner.Visible));
                    // After the spinner has closed, the focus must be back in the aim window and
                    // not in the spinner.
                    Support.Pump(() => false, 300);
                    Assert.True(aimWindow.ContainsFocus && !spinner.ContainsFocus);
                });
            }
        }

        [Fact]
        public void AutoAimPathOutOfRangeSettlesWhereTheLightIs()
        {
            Interface window = Support.Start();
            using (Devices devices = new Devices(reflector: "200,50"))
            {
                Support.Ui(() =>
                {
                    BELRINIXStatic.BelrinixSerial.setup(devices.Head, 9600);
                    BELRINIXStatic.GasFinderSerial.setup(devices.GasFinder, 9600, "GasFinder");
                    Assert.True(Support.Pump(() => ComLink.BELRINIXRecieve.Contains("TP,0")));
                    // 60 steps from the reflector the light is 0; one box step (20) nearer it is in 1000..6000.
                    Path path = new Path("1", 6260, 1550, TimeSpan.FromSeconds(60), 'R', 'U', new Reflector("Small", 1000, 6000, 90) { Distance = 50 });
                    path.AutoAim = true;
                    // The reflector lies 60 steps to the left of the path's pan of 6260, so the
                    // search has to move the head for the light to come into range.
                    path.AutoSearchType = searchTypeEnum.OneBox;
                    BELRINIXStatic.PathList.Add(path);
                    // This wait has a much longer limit than the others, because auto aim must
                    // first move the path's pan away from 6260.
                    Assert.True(Support.Pump(() => path.PanSteps != 6260, 60000));
                    // The stand-in's light is 9000 - 150 * distance from the reflector.
                    double distance = Math.Sqrt(Math.Pow(path.PanSteps - 6200, 2) + Math.Pow(path.TiltSteps - 1550, 2));
                    // The reflector's range of 1000 to 6000 fits 9000 - 150 * d for d from 20 to
                    // about 53 steps; for example, 40 steps away gives 9000 - 6000 = 3000.
                    Assert.InRange(9000 - 150 * distance, 1000, 6000);
                });
            }
        }
    }
}
