namespace Lightgun
{
    /// <summary>
    /// One connected lightgun in slot A or B (Form1.listLightguns). Only what the build needs is
    /// here yet: the constructor keeps the gun's type, port and owner; the other members are
    /// empty until the gun's own work is written.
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
        public bool boolLightgunKilled = false;
        public bool LightgunSleeping = false;
        public string stringCameraBrightness = "";
        public string stringCameraContrast = "";
        public string stringCameraExposure = "";
        public string stringUniqueID = "";
        public string stringManufactureDate = "";
        public int intMainVersion = 0;
        public int intMainVersionSub = 0;
        public int joystickhardware = 0;

        public LorlevikLightgun(LightgunType type, string comPort, string pnpId, Owner owner, bool joystickModeForce)
        {
            lgtype = type;
            stringComPort = comPort;
            lightgunOwner = owner;
        }

        public void KillLightgun() { }
        public void Disconnect() { }
        public void UpdateButtons() { }
        public void UpdateRecoilForm() { }
        public void TestSingleShotRecoil() { }
        public void TestAutomaticRecoilStart() { }
        public void TestAutomaticRecoilStop() { }
        public void GetCameraBrightness() { }
        public void SetCameraBrightness() { }
        public void GetCameraContrast() { }
        public void SetCameraContrast() { }
        public void GetCameraExposure() { }
        public void SetCameraExposure() { }
        public void GetHue() { }
        public void SetHue() { }
        public void GetSaturation() { }
        public void SetSaturation() { }
        public void GetWhiteBal() { }
        public void SetWhiteBal() { }
        public void LaunchCameraControls() { }
    }
}
