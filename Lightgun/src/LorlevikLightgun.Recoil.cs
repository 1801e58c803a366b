using System;
using System.Threading;
using System.Windows.Forms;

namespace Lightgun
{
    public partial class LorlevikLightgun
    {
        /// <summary>
        /// Not known from the gun: neither program has a command that makes the gun fire from the
        /// PC, so the recoil tests and the recoil server's commands use this number: byte 2 is 1
        /// for one pulse, 2 to start automatic recoil and 0 to stop it.
        /// </summary>
        const int RecoilPulseCommand = 168;

        /// <summary>
        /// With recoil enabled and its terms ticked, sends the Recoil tab's settings as
        /// LightgunMono's AssignRecoil does, 100 ms apart; otherwise switches recoil off as its
        /// SwitchOffRecoil does. The tab's strength (0-10, player B's own one when set) becomes
        /// LightgunMono's RecoilStrength (0-100); the automatic strength (40-80), start delay (0-16)
        /// and delay between pulses (0-50) lie within LightgunMono's 0-200 and go as they are.
        /// </summary>
        public void UpdateRecoilForm()
        {
            if (!(form.chkEnableRecoil.Checked && form.chkRecoilTerms.Checked))
            {
                SendRecoil(161, 0, 0, 0, 0);
                return;
            }
            int strength = form.trkRecoilStrength.Value, strengthB;
            if (lightgunOwner == Owner.LightgunB && int.TryParse(form.txtRecoilStrengthLightgunB.Text, out strengthB))
            {
                strength = strengthB;
            }
            SendRecoil(162, form.trkRecoilSlider.Value, form.trkStartDelay.Value, form.trkRecoilSlider.Value, form.trkDelayBetweenPulses.Value);
            SendRecoil(161, 1, 0, 0, 0);
            SendRecoil(167, Math.Min(strength * 10, 100), 0, 0, 0);
            SendRecoil(163, form.radTriggerRecoilRepeat.Checked ? 1 : 0, 0, 0, 0);
            SendRecoil(164, On(form.chkRecoilTrigger), On(form.chkRecoilTriggerOffscreen), On(form.chkRecoilPumpActionOnEvent), On(form.chkRecoilPumpActionOffEvent));
            SendRecoil(165, On(form.chkRecoilFrontLeft), On(form.chkRecoilBackLeft), On(form.chkRecoilFrontRight), On(form.chkRecoilBackRight));
            SendRecoil(171, 4, 4, 4, 0);
        }

        public void TestSingleShotRecoil()
        {
            SendCommand(RecoilPulseCommand, 1, 0, 0, 0);
        }

        public void TestAutomaticRecoilStart()
        {
            SendCommand(RecoilPulseCommand, 2, 0, 0, 0);
        }

        public void TestAutomaticRecoilStop()
        {
            SendCommand(RecoilPulseCommand, 0, 0, 0, 0);
        }

        void SendRecoil(int command, int b2, int b3, int b4, int b5)
        {
            SendCommand(command, b2, b3, b4, b5);
            Thread.Sleep(100);
        }

        static int On(CheckBox box)
        {
            return box.Checked ? 1 : 0;
        }
    }
}
