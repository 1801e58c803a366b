using System;
using System.IO.Ports;

namespace Lightgun
{
    /// <summary>
    /// One connected lightgun in slot A or B (Form1.listLightguns): its port, its setup when it
    /// connects, and its sleep and wake (LorlevikLightgun.Connection.cs); its camera and aim
    /// (.Camera.cs), button assignments (.Buttons.cs) and recoil (.Recoil.cs).
    /// </summary>
    public partial class LorlevikLightgun
    {
        /// <summary>
        /// The slot a gun fills. The values start at 1 so that an unset owner is neither slot.
        /// </summary>
        public enum Owner
        {
            LightgunA = 1,
            LightgunB = 2
        }

        public enum LightgunType
        {
            None,
            Generic,
            Blue,
            Red,
            Black,
            Player2
        }

        public Owner lightgunOwner;
        public LightgunType lgtype;
        public string stringComPort;
        public string stringTargetCamera = "";
        public volatile bool boolLightgunKilled = false;
        public volatile bool LightgunSleeping = false;
        public string stringCameraBrightness = "";
        public string stringCameraContrast = "";
        public string stringCameraExposure = "";
        public string stringUniqueID = "";
        public string stringManufactureDate = "";
        public int intMainVersion = 0;
        public int intMainVersionSub = 0;
        public int joystickhardware = 0;

        /// <summary>
        /// Not known from the gun, as RecoilPulseCommand: neither program names these commands, so
        /// the setup uses these numbers, byte 2 being 1 for on and 0 for off.
        /// </summary>
        const int JoystickMovementCommand = 181;
        const int DpadUpRecoilToggleCommand = 182;

        /// <summary>
        /// Opens the gun's port and sets the gun up from the form's settings, as LightgunMono's
        /// SetupLightgunSettings does, then sends its buttons and recoil. A new gun sleeps unless
        /// its slot's last gun was awake. A gun that does not answer keeps the defaults; the next
        /// refresh kills it if its port has gone.
        /// </summary>
        public LorlevikLightgun(LightgunType type, string comPort, string pnpId, Owner owner, bool joystickModeForce)
        {
            lgtype = type;
            stringComPort = comPort;
            lightgunOwner = owner;

            form = Form1.Instance;
            LightgunSleeping = !(owner == Owner.LightgunA ? form.LightgunAWasAwake : form.LightgunBWasAwake);

            ComPort = new SerialPort(comPort, 115200);
            ComPort.DtrEnable = true;
            ComPort.RtsEnable = true;
            ComPort.ReadTimeout = 500;
            ComPort.WriteTimeout = 500;
            try
            {
                ComPort.Open();

                // Offscreen reload mode: 54 on, 55 off.
                SendCommand(form.chkNewOffscreen.Checked ? 54 : 55, 0, 0, 0, 0);

                byte[] answer = Ask(102, 15);
                if (answer.Length == 15)
                {
                    stringTargetCamera = System.Text.Encoding.ASCII.GetString(answer).TrimEnd();
                }

                UpdateButtons();
                UpdateRecoilForm();

                // Hold Dpad Left for 3 seconds to calibrate: 180 [1] on, [0] off.
                SendCommand(180, form.chkEnableCalibration.Checked ? 1 : 0, 0, 0, 0);

                // Joystick movement instead of mouse, and hold Dpad Up for 5 seconds to toggle recoil.
                SendCommand(JoystickMovementCommand, form.chkEnableJoystick.Checked || joystickModeForce ? 1 : 0, 0, 0, 0);
                SendCommand(DpadUpRecoilToggleCommand, form.chkToggleRecoil.Checked ? 1 : 0, 0, 0, 0);

                // The gun's stored calibration; player A's goes to Form1's txtAdjustX/Y, which the
                // aim pipeline reads for A's frames. The gun answers value * 100 + 10000 as high
                // and low byte.
                if (form.chkReadCalibration.Checked)
                {
                    CalibrationX = ReadCalibration(104);
                    CalibrationY = ReadCalibration(105);
                    if (owner == Owner.LightgunA)
                    {
                        form.txtAdjustX.Text = CalibrationX.ToString();
                        form.txtAdjustY.Text = CalibrationY.ToString();
                    }
                }

                answer = Ask(101, 2);
                if (answer.Length == 2)
                {
                    intMainVersion = answer[0];
                    intMainVersionSub = answer[1];
                }
            }
            catch (Exception)
            {
                // The port could not be opened or has gone: the next refresh kills the gun.
            }

            StartWorker();
        }
    }
}
