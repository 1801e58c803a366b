using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SerialDevice;
using Xunit;

namespace Lightgun.Tests
{
    [Collection("Form1")]
    public class ButtonAssignmentTests
    {
        /// <summary>
        /// Ticks the terms and waits until both guns run (the profile's sleep is off) and have
        /// taken their setup, which ends with the version query (101).
        /// </summary>
        static void StartGuns(RunningForm app, params StandInDevice[] guns)
        {
            app.Ui(f => f.chkLicense.Checked = true);
            Assert.True(app.WaitUntil(() => app.Ui(f => f.lblLightgunA.Text + f.lblLightgunB.Text) == "Connected - RunningConnected - Running", 10000));
            Assert.All(guns, gun => Assert.True(gun.WaitForFrame(frame => frame[1] == 101, 3000)));
        }

        /// <summary>The stand-in of the gun that fills the slot.</summary>
        static StandInDevice InSlot(RunningForm app, LorlevikLightgun.Owner owner, params StandInDevice[] guns)
        {
            string port = app.Ui(f => ((List<LorlevikLightgun>)typeof(Form1).GetField("listLightguns", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(f)).Single(g => g.lightgunOwner == owner).stringComPort);
            return guns.Single(g => g.PortName == port);
        }

        /// <summary>Clicks as a user does and closes the message box the click shows.</summary>
        static void ClickAndConfirm(RunningForm app, Action<Form1> click)
        {
            app.Form.BeginInvoke(new Action(() => click(app.Form)));
            app.CloseMessage();
        }

        static bool Sent(StandInDevice gun, int from, int slot, int value)
        {
            return gun.Frames.Skip(from).Any(frame => frame[1] == 60 && frame[3] == slot && frame[5] == value);
        }

        /// <summary>
        /// Each tab's save sends its assignments (command 60: slot, value) to its own slot's gun
        /// only: A's trigger "a" and front left "Joystick Button 3", B's trigger "b" and trigger
        /// modifier Ctrl (the Arduino KEY_LEFT_CTRL).
        /// </summary>
        [Fact]
        public void EachTabsSaveReachesOnlyItsSlotsGun()
        {
            using (var blue = new StandInDevice("Blue", 92))
            using (var red = new StandInDevice("Red", 93))
            using (var app = new RunningForm("6"))
            {
                StartGuns(app, blue, red);
                StandInDevice a = InSlot(app, LorlevikLightgun.Owner.LightgunA, blue, red), b = a == blue ? red : blue;
                int fromA = a.Frames.Count, fromB = b.Frames.Count;
                app.Ui(f => { f.tabMain.SelectedTab = f.tabButtons; f.cbButtonTrigger.SelectedIndex = 18; f.cbButtonFrontLeft.SelectedIndex = 96; });
                ClickAndConfirm(app, f => f.btnSaveButtonAssignments.PerformClick());
                Assert.True(a.WaitForFrame(frame => Sent(a, fromA, 139, 0), 3000));
                Assert.True(Sent(a, fromA, 100, 97) && Sent(a, fromA, 101, 3));
                Assert.Equal(fromB, b.Frames.Count);

                fromA = a.Frames.Count;
                app.Ui(f => { f.tabMain.SelectedTab = f.tabButtons2; f.cbButtonTriggerB.SelectedIndex = 19; f.cbTriggerModB.SelectedIndex = 2; });
                ClickAndConfirm(app, f => f.btnSaveButtonAssignmentsB.PerformClick());
                Assert.True(b.WaitForFrame(frame => Sent(b, fromB, 139, 0), 3000));
                Assert.True(Sent(b, fromB, 100, 98) && Sent(b, fromB, 120, 128));
                Assert.Equal(fromA, a.Frames.Count);
            }
        }
    }
}
