using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SerialDevice;
using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class LightgunConnectionTests
    {
        const string Sleeping = "Connected - Sleeping (Pull trigger to wake)";

        /// <summary>
        /// With the terms ticked, the check timer finds a plugged Blue gun through WMI, puts it in
        /// slot A asleep (sleep mode on) with its camera name and calibration, after the setup
        /// frames, joystick movement (181) as ticked; a trigger pull wakes it; unticked, Stop and
        /// Start set it up with joystick movement off.
        /// </summary>
        [Fact]
        public void APluggedGunFillsSlotAAsleepAndATriggerPullWakesIt()
        {
            using (var gun = new StandInDevice("Blue", 70) { CameraName = "BlueCam", CalibrationX = 1.5 })
            using (var app = new RunningForm("9", config => config
                .Replace("key=\"chkSleepEnabled\" value=\"0\"", "key=\"chkSleepEnabled\" value=\"1\"")
                .Replace("key=\"chkEnableJoystick\" value=\"0\"", "key=\"chkEnableJoystick\" value=\"1\"")))
            {
                app.Ui(f => f.chkLicense.Checked = true);
                Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) == Sleeping, 8000));
                Assert.Equal("BlueCam", app.Ui(f => f.lblCamTypeA.Text));
                Assert.Equal(1.5.ToString(), app.Ui(f => f.txtAdjustX.Text));
                foreach (int command in new[] { 54, 102, 180, 104, 105, 101 })
                {
                    Assert.Contains(gun.Frames, frame => frame[1] == command);
                }
                Assert.Contains(gun.Frames, frame => frame[1] == 181 && frame[2] == 1);
                Assert.Contains(gun.Frames, frame => frame[1] == 182 && frame[2] == 1);

                gun.PullTrigger();
                Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) == "Connected - Running", 5000));

                app.Ui(f => { f.chkEnableJoystick.Checked = false; f.btnStop2.PerformClick(); f.btnStart2.PerformClick(); });
                Assert.True(app.WaitUntil(() => gun.Frames.Any(frame => frame[1] == 181 && frame[2] == 0), 8000));
            }
        }

        /// <summary>
        /// A gun found through the registry (BlueToothIssue) and then unplugged is killed, its port
        /// closed, and its slot shows Disconnected.
        /// </summary>
        [Fact]
        public void AnUnpluggedGunIsKilledAndItsSlotShowsDisconnected()
        {
            using (var gun = new StandInDevice("Red", 71))
            using (var app = new RunningForm("9", config => config
                .Replace("key=\"BlueToothIssue\" value=\"0\"", "key=\"BlueToothIssue\" value=\"1\"")))
            {
                app.Ui(f => f.chkLicense.Checked = true);
                Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) == "Connected - Running", 8000));
                var lightgun = app.Ui(f => ((List<LorlevikLightgun>)typeof(Form1)
                    .GetField("listLightguns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Single());

                gun.Dispose();
                Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) == "Disconnected", 5000));
                Assert.True(lightgun.boolLightgunKilled);
                Assert.False(lightgun.ComPort.IsOpen);
            }
        }

        /// <summary>Stop, then a help "?" message box left open: the check timer does not start the guns again; Start does.</summary>
        [Fact]
        public void StopPlusAnOpenMessageBoxLeavesTheGunsStopped()
        {
            using (var gun = new StandInDevice("Blue", 72))
            using (var app = new RunningForm())
            {
                app.Ui(f => f.chkLicense.Checked = true);
                Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) == "Connected - Running", 8000));
                app.Ui(f => f.btnStop2.PerformClick());
                int frames = gun.Frames.Count;
                app.Form.BeginInvoke(new Action(() => RunningForm.Click(app.Form, "btnCalibrationHelp_Click_1")));
                Assert.False(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) != "Disconnected" || gun.Frames.Count > frames, 3000));
                app.CloseMessage();
                app.Ui(f => f.btnStart2.PerformClick());
                Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text) == "Connected - Running", 8000));
            }
        }
    }
}
