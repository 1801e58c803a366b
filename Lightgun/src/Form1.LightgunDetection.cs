/*
 * Finds Lorlevik lightguns attached as USB serial ports and assigns them to two player slots, A
 * and B. Detection uses a WMI query of Win32_SerialPort, or, once that query has been slow, a read
 * of the USB enumeration keys in the registry. RefreshLightguns calls GetLightguns to get a map
 * from device id to COM port name. It creates a LorlevikLightgun for each new device that a slot's
 * type box accepts, kills objects whose port has gone, and then repaints each slot's panel, labels
 * and the start and stop buttons. listLightguns, the slot owner flags, the was-awake flags and
 * BlueToothIssue carry state from one refresh to the next. The other methods fill lstCom and
 * lstArduino in the same two ways, read and compare USB location strings, and guard the firmware
 * update button.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge.Imaging.Filters;
using System.Drawing.Imaging;
using System.Configuration;
using Microsoft.Win32;


namespace Lightgun
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        int Count = 0;

        /// <summary>
        /// Passed unchanged to the constructor of every LorlevikLightgun that RefreshLightguns
        /// creates, so changing it affects only guns created after the change.
        /// </summary>
        public bool JoystickModeForce = false;

        /// <summary>
        /// Chooses GetLightguns' lookup path: false runs the WMI query, true reads the registry.
        /// GetLightguns sets it once a WMI query takes longer than 2000 ms, and it is not reset in
        /// this code, so the registry path is used from then on.
        /// </summary>
        private bool BlueToothIssue = false;
        /// <summary>
        /// One flag shared by all four duplicate-type warnings in RefreshLightguns: after the first
        /// warning is shown, none of the four messages appears again.
        /// </summary>
        private bool ColourWarning = false;
        /// <summary>
        /// Read by the same-camera check in RefreshLightguns; the check must see it false before
        /// its dialog can appear.
        /// </summary>
        private bool HideSameCameraWarning = false;
        /// <summary>
        /// The profile configuration that the same-camera dialog writes to, saved with
        /// ConfigurationSaveMode.Full when the user presses OK.
        /// </summary>
        System.Configuration.Configuration ProfileConfig;
        /// <summary>
        /// Port of the lightgun chosen for firmware work; btnUpdate_Click_1 refuses to start while
        /// it equals the empty string.
        /// </summary>
        string SelectedLightgunComPort;


        bool RefreshLock = false; // Prevents multiple launches of the refresh Thread sub.

        /// <summary>
        /// Every LorlevikLightgun created by RefreshLightguns, in creation order. Entries are not
        /// removed here; objects whose boolLightgunKilled is true stay in the list, and every loop
        /// in RefreshLightguns filters them out by that flag, so a replugged gun gets a new object.
        /// </summary>
        List<LorlevikLightgun> listLightguns = new List<LorlevikLightgun>();

        /// <summary>
        /// True only until the first RefreshLightguns call, which uses it to seed the two was-awake
        /// flags once.
        /// </summary>
        bool FirstRefresh = true;

        /// <summary>
        /// Reconciles listLightguns with the devices now attached, in one pass meant to be
        /// repeated. It does nothing unless chkLicense is checked, no refresh holds RefreshLock and
        /// btnStart2 is disabled. The steps run in a fixed order: camera name check, matching new
        /// devices to slots, killing objects whose port has gone, then repainting status and
        /// buttons. Removal runs before the repaint so an unplugged gun shows Disconnected in the
        /// same pass, and after matching so a freed slot is refilled only on the next call.
        /// </summary>
        void RefreshLightguns()
        {

            if (FirstRefresh == true)
            {
                // With sleep enabled both slots start as not awake; with the box unchecked they
                // start as awake. In this method the flags are rewritten later only when a gun's
                // port disappears.
                LightgunAWasAwake = !chkSleepEnabled.Checked;
                LightgunBWasAwake = !chkSleepEnabled.Checked;
                FirstRefresh = false;
            }

            // When the license box is unchecked or the lock is held, the call returns at once and
            // the UI is left unchanged.
            if (RefreshLock == false && chkLicense.Checked == true)
            {

                // Released only at the end of this block, so everything below, message boxes
                // included, runs while the lock is held.
                RefreshLock = true;

                // Only refresh lightguns if start button is disabled.
                if (btnStart2.Enabled == false)
                {

                    // Only refresh lightguns if stop button is disabled ie they have not started yet.
                    if (btnStop2.Enabled == false)
                    {
                        // Check for same camera warning - as checking cameras requires a lock.

                        HideSameCameraWarning = true;

                        // AForge lists the DirectShow video input devices; only those whose name
                        // contains "lorlevik" in any letter case are checked.
                        FilterInfoCollection videoDevices;
                        videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

                        // Local to this call, so cameras with the same name are detected only
                        // within one refresh, not across refreshes.
                        string CameraList = "";

                        // Loop through all cameras and check for a camera that is one already present - i.e. the same camera.
                        for (int i = 0; i < videoDevices.Count; i++)
                        {
                            // ToLower makes the match case-insensitive, so "LORLEVIK Cam" and
                            // "Lorlevik cam" both pass.
                            if (videoDevices[i].Name.ToLower().Contains("lorlevik"))
                            {
                                // Names are stored with a "*" separator, so Contains finds an
                                // earlier camera with the same full name followed by the
                                // separator. For example, "Lorlevik Cam*Lorlevik Cam*" holds two
                                // cameras with the same name.
                                if (CameraList.Contains(videoDevices[i].Name + "*") && HideSameCameraWarning == false)
                                {
                                    // OK stores "1" for HideSameCameraWarning and saves the
                                    // profile. Cancel changes nothing, so the dialog can appear
                                    // again for the next duplicate name.
                                    if (System.Windows.Forms.MessageBox.Show("It appears that you have 2 lightguns with the same cameraID, this is not meant to happen with a double lightgun pack.  This will not affect windows but could cause issues on Linux and Android versions.  Click OK to continue and not show this message again, or cancel to continue showing this message each time you start.  Please contact support@vendor.example for assistance in resolving the issue for Linux and Android if required otherwise 2 player will not work correctly.", "", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                                    {
                                        System.Configuration.Configuration config = ProfileConfig;
                                        // The key must already exist in AppSettings: the Settings
                                        // indexer returns null for a missing key, and Value cannot
                                        // then be set.
                                        config.AppSettings.Settings["HideSameCameraWarning"].Value = "1";
                                        config.Save(ConfigurationSaveMode.Full);
                                    }
                                }

                                // Appended after the test, so each name is compared only with
                                // earlier cameras and never matches itself.
                                CameraList = CameraList + videoDevices[i].Name + "*";
                            }
                        }
                    }


                    System.Array.Sort(SerialPort.GetPortNames());
                    // Keys are device ids that hold the VID_16C0&PID_ text; values are port names
                    // such as COM5. Both the WMI and the registry form of the key contain the id
                    // text that the tests below look for.
                    NameValueCollection LightgunPorts = GetLightguns();

                    // Per-type counts of the keys seen in this pass; they start again at zero on
                    // every refresh.
                    int BlueFoundCount = 0;
                    int BlackFoundCount = 0;
                    int RedFoundCount = 0;
                    int Player2FoundCount = 0;

                    // Reset before each type's search; true means a live object of the same type
                    // already owns this key's port.
                    bool FOUND = false;

                    // Enumerating a NameValueCollection yields its keys, one per distinct device
                    // id. Each key is tested against the four ids in turn, but the continue after
                    // a slot A assignment skips the remaining tests for that key.
                    foreach (string key in LightgunPorts)
                    {

                        // This branch handles product id 0F01 as the Blue type.
                        if (key.Contains("VID_16C0&PID_0F01"))
                        {
                            BlueFoundCount += 1;

                            //If more than 100 lightguns connected skip does not affect functionality just faster
                            if (BlueFoundCount > 100)
                            {
                                if (ColourWarning == false)
                                {
                                    System.Windows.Forms.MessageBox.Show("You appear to have 2 lightguns with the same ID of Blue, please update on the Firmware Upgrade tab the firmware on one lightgun to Player2 to prevent issues.");
                                }

                                ColourWarning = true;
                                continue; // No more than 100 lightguns set in code as comports change during run.
                            }

                            FOUND = false;

                            foreach (LorlevikLightgun knownLightgun in listLightguns)
                            {
                                // A device counts as known only if a live object has the same type
                                // and the same port. The & operator evaluates all three tests,
                                // which gives the same result as && for these bools.
                                if (knownLightgun.lgtype == LorlevikLightgun.LightgunType.Blue & knownLightgun.stringComPort == LightgunPorts[key] & knownLightgun.boolLightgunKilled == false)
                                {
                                    FOUND = true;
                                }
                            }

                            // A device that no live object claims goes to slot A first and then to
                            // slot B. If neither slot accepts it, nothing is created, and it is
                            // tried again on the next refresh.
                            if (FOUND == false)
                            {

                                // Slot A accepts the device when its type box shows Blue or Auto.
                                // SelectedItem must not be null, because ToString is called on it.
                                if ((comboLightgunAType.SelectedItem.ToString() == "Blue" || comboLightgunAType.SelectedItem.ToString() == "Auto"))
                                {
                                    // The owner flag keeps one gun per slot; with A already taken,
                                    // the device falls through to the slot B test.
                                    if (LightgunAHasOwner == false)
                                    {
                                        LightgunAHasOwner = true;

                                        // Built from the type, the port name, the device id, the
                                        // owner and the joystick flag; the owner is then set on
                                        // the field as well.
                                        LorlevikLightgun sLightgun = new LorlevikLightgun(LorlevikLightgun.LightgunType.Blue, LightgunPorts[key], key, LorlevikLightgun.Owner.LightgunA, JoystickModeForce);
                                        sLightgun.lightgunOwner = LorlevikLightgun.Owner.LightgunA;

                                        // This orange "Sleeping" state is provisional: the status
                                        // pass later in the same call repaints it from
                                        // LightgunSleeping.
                                        pnlLightgunAStatus.BackColor = System.Drawing.Color.Orange;
                                        lblLightgunA.Text = "Connected - Sleeping (Pull trigger to wake)";
                                        // Writing the found type into the box replaces Auto with a
                                        // fixed type. Example: with Auto selected and a Red gun
                                        // found, the box stays Red after that gun is unplugged, so
                                        // slot A then accepts only Red.
                                        comboLightgunAType.SelectedItem = "Blue";
                                        listLightguns.Add(sLightgun);

                                        // When the object reports no target camera, the camera
                                        // label keeps whatever text it had.
                                        if (sLightgun.stringTargetCamera != null)
                                        {
                                            lblCamTypeA.Text = sLightgun.stringTargetCamera;
                                        }

                                        // Goes on to the next key, so a gun placed in slot A
                                        // cannot also take slot B.
                                        continue;
                                    }
                                }
                                // Reached when slot A's box names another type or A is owned. No
                                // continue follows this branch, so the key goes through the other
                                // type tests, which do not match this id.
                                if (comboLightgunBType.SelectedItem.ToString() == "Blue" || comboLightgunBType.SelectedItem.ToString() == "Auto")
                                {
                                    if (LightgunBHasOwner == false)
                                    {
                                        LightgunBHasOwner = true;

                                        LorlevikLightgun sLightgun = new LorlevikLightgun(LorlevikLightgun.LightgunType.Blue, LightgunPorts[key], key, LorlevikLightgun.Owner.LightgunB, JoystickModeForce);
                                        sLightgun.lightgunOwner = LorlevikLightgun.Owner.LightgunB;

                                        pnlLightgunBStatus.BackColor = System.Drawing.Color.Orange;
                                        lblLightgunB.Text = "Connected - Sleeping (Pull trigger to wake)";
                                        comboLightgunBType.SelectedItem = "Blue";
                                        listLightguns.Add(sLightgun);

                                        if (sLightgun.stringTargetCamera != null)
                                        {
                                            lblCamTypeB.Text = sLightgun.stringTargetCamera;
                                        }
                                    }
                                }

                            }
                        }

                        // Same flow as the Blue branch, for product id 0F38, which the code treats
                        // as the Black/Gray type.
                        if (key.Contains("VID_16C0&PID_0F38"))
                        {
                            BlackFoundCount += 1;

                            //If more than 100 lightguns connected skip does not affect functionality just faster
                            if (BlackFoundCount > 100)
                            {
                                if (ColourWarning == false)
                                {
                                    System.Windows.Forms.MessageBox.Show("You appear to have 2 lightguns with the same ID of Black, please update on the Firmware Upgrade tab the firmware on one lightgun to Player2 to prevent issues.");
                                }

                                ColourWarning = true;

                                continue; // No more than 100 lightguns set in code as comports change during run.
                            }

                            FOUND = false;

                            foreach (LorlevikLightgun knownLightgun in listLightguns)
                            {
                                // The type test keeps a Black object from hiding a new device of
                                // another type that uses the same port name.
                                if (knownLightgun.lgtype == LorlevikLightgun.LightgunType.Black & knownLightgun.stringComPort == LightgunPorts[key] & knownLightgun.boolLightgunKilled == false)
                                {
                                    FOUND = true;
                                }
                            }

                            if (FOUND == false)
                            {

                                // The box text for this type is "Black/Gray", the same string that
                                // is written back into the box when slot A takes the gun.
                                if ((comboLightgunAType.SelectedItem.ToString() == "Black/Gray" || comboLightgunAType.SelectedItem.ToString() == "Auto"))
                                {
                                    if (LightgunAHasOwner == false)
                                    {
                                        LightgunAHasOwner = true;

                                        LorlevikLightgun sLightgun = new LorlevikLightgun(LorlevikLightgun.LightgunType.Black, LightgunPorts[key], key, LorlevikLightgun.Owner.LightgunA, JoystickModeForce);

                                        pnlLightgunAStatus.BackColor = System.Drawing.Color.Orange;
                                        lblLightgunA.Text = "Connected - Sleeping (Pull trigger to wake)";
                                        comboLightgunAType.SelectedItem = "Black/Gray";
                                        listLightguns.Add(sLightgun);

                                        if (sLightgun.stringTargetCamera != null)
                                        {
                                            lblCamTypeA.Text = sLightgun.stringTargetCamera;
                                        }
                                        continue;
                                    }
                                }
                                // Slot B is tried whenever slot A did not take the device.
                                // Example: with A set to Red and B on Auto, a Black gun goes to B.
                                if ((comboLightgunBType.SelectedItem.ToString() == "Black/Gray" || comboLightgunBType.SelectedItem.ToString() == "Auto"))
                                {
                                    if (LightgunBHasOwner == false)
                                    {
                                        LightgunBHasOwner = true;

                                        LorlevikLightgun sLightgun = new LorlevikLightgun(LorlevikLightgun.LightgunType.Black, LightgunPorts[key], key, LorlevikLightgun.Owner.LightgunB, JoystickModeForce);
                                        sLightgun.lightgunOwner = LorlevikLightgun.Owner.LightgunB;

                                        pnlLightgunBStatus.BackColor = System.Drawing.Color.Orange;
                                        lblLightgunB.Text = "Connected - Sleeping (Pull trigger to wake)";
                                        comboLightgunBType.SelectedItem = "Black/Gray";
                                        listLightguns.Add(sLightgun);

                                        if (sLightgun.stringTargetCamera != null)
                                        {
                                            lblCamTypeB.Text = sLightgun.stringTargetCamera;
                                        }
                                    }
                                }

                            }
                        }

                        // Same flow again, for product id 0F02, which the code treats as the Red
                        // type.
                        if (key.Contains("VID_16C0&PID_0F02"))
                        {
                            RedFoundCount += 1;

                            //If more than 100 lightguns connected skip does not affect functionality just faster
                            if (RedFoundCount > 100)
                            {
                                if (ColourWarning == false)
                                {
                                    System.Windows.Forms.MessageBox.Show("You appear to have 2 lightguns with the same ID of Red, please update on the Firmware Upgrade tab the firmware on one lightgun to Player2 to prevent issues.");
                                }
                                ColourWarning = true;
                                continue; // No more than 100 lightguns set in code as comports change during run.
                            }

                            FOUND = false;

                            foreach (LorlevikLightgun knownLightgun in listLightguns)
                            {
                                if (knownLightgun.lgtype == LorlevikLightgun.LightgunType.Red & knownLightgun.stringComPort == LightgunPorts[key] & knownLightgun.boolLightgunKilled == false)
                                {
                                    FOUND = true;
                                }
                            }

                            if (FOUND == false)
                            {

                                // Example: both boxes on Auto with two Red guns attached. The
                                // first key fills A and continues; the second finds A owned and
                                // goes to B.
                                if ((comboLightgunAType.SelectedItem.ToString() == "Red" || comboLightgunAType.SelectedItem.ToString() == "Auto"))
                                {
                                    if (LightgunAHasOwner == false)
                                    {
                                        LightgunAHasOwner = true;

                                        LorlevikLightgun sLightgun = new LorlevikLightgun(LorlevikLightgun.LightgunType.Red, LightgunPorts[key], key, LorlevikLightgun.Owner.LightgunA, JoystickModeForce);

                                        sLightgun.lightgunOwner = LorlevikLightgun.Owner.LightgunA;
                                        lblLightgunA.Text = "Connected - Sleeping (Pull trigger to wake)";
                                        pnlLightgunAStatus.BackColor = System.Drawing.Color.Orange;
                                        comboLightgunAType.SelectedItem = "Red";
                                        listLightguns.Add(sLightgun);

                                        if (sLightgun.stringTargetCamera != null)
                                        {
                                            lblCamTypeA.Text = sLightgun.stringTargetCamera;
                                        }

                                        continue;
                                    }
                                }
                                // Red is offered to B only if A's box did not accept it or A was
                                // already owned.
                                if (comboLightgunBType.SelectedItem.ToString() == "Red" || comboLightgunBType.SelectedItem.ToString() == "Auto")
                                {
                                    if (LightgunBHasOwner == false)
                                    {
                                        LightgunBHasOwner = true;

                                        LorlevikLightgun sLightgun = new LorlevikLightgun(LorlevikLightgun.LightgunType.Red, LightgunPorts[key], key, LorlevikLightgun.Owner.LightgunB, JoystickModeForce);

                                        sLightgun.lightgunOwner = LorlevikLightgun.Owner.LightgunB;
                                        pnlLightgunBStatus.BackColor = System.Drawing.Color.Orange;
                                        lblLightgunB.Text = "Connected - Sleeping (Pull trigger to wake)";
                                        comboLightgunBType.SelectedItem = "Red";
                                        listLightguns.Add(sLightgun);

                                        if (sLightgun.stringTargetCamera != null)
                                        {
                                            lblCamTypeB.Text = sLightgun.stringTargetCamera;
                                        }
                                    }
                                }

                            }

                        }

                        // Same flow, for product id 0F39, which the code treats as the Player2
                        // type, with the same limit of 100 keys per pass.
                        if (key.Contains("VID_16C0&PID_0F39"))
                        {
                            Player2FoundCount += 1;

                            if (Player2FoundCount > 100)
                            {
                                if (ColourWarning == false)
                                {
                                    System.Windows.Forms.MessageBox.Show("You appear to have 2 lightguns with the same ID of Player2, please update on the Firmware Upgrade tab the firmware on one lightgun to Player2 to prevent issues.");
                                }
                                ColourWarning = true;
                                continue; // No more than 100 lightguns set in code as comports change during run.
                            }

                            FOUND = false;

                            foreach (LorlevikLightgun knownLightgun in listLightguns)
                            {
                                if (knownLightgun.lgtype == LorlevikLightgun.LightgunType.Player2 & knownLightgun.stringComPort == LightgunPorts[key] & knownLightgun.boolLightgunKilled == false)
                                {
                                    FOUND = true;
                                }
                            }

                            if (FOUND == false)
                            {

                                // The box string must be exactly "Player2", matching the text
                                // written back into the box below.
                                if ((comboLightgunAType.SelectedItem.ToString() == "Player2" || comboLightgunAType.SelectedItem.ToString() == "Auto"))
                                {
                                    if (LightgunAHasOwner == false)
                                    {
                                        LightgunAHasOwner = true;

                                        LorlevikLightgun sLightgun = new LorlevikLightgun(LorlevikLightgun.LightgunType.Player2, LightgunPorts[key], key, LorlevikLightgun.Owner.LightgunA, JoystickModeForce);

                                        sLightgun.lightgunOwner = LorlevikLightgun.Owner.LightgunA;
                                        pnlLightgunAStatus.BackColor = System.Drawing.Color.Orange;
                                        lblLightgunA.Text = "Connected - Sleeping (Pull trigger to wake)";
                                        comboLightgunAType.SelectedItem = "Player2";
                                        listLightguns.Add(sLightgun);

                                        if (sLightgun.stringTargetCamera != null)
                                        {
                                            lblCamTypeA.Text = sLightgun.stringTargetCamera;
                                        }
                                         continue;
                                    }
                                }
                                // With A owned and B's box on another type, a Player2 device is
                                // left unassigned until a slot frees.
                                if (comboLightgunBType.SelectedItem.ToString() == "Player2" || comboLightgunBType.SelectedItem.ToString() == "Auto")
                                {
                                    if (LightgunBHasOwner == false)
                                    {
                                        LightgunBHasOwner = true;

                                        LorlevikLightgun sLightgun = new LorlevikLightgun(LorlevikLightgun.LightgunType.Player2, LightgunPorts[key], key, LorlevikLightgun.Owner.LightgunB, JoystickModeForce);

                                        sLightgun.lightgunOwner = LorlevikLightgun.Owner.LightgunB;
                                        pnlLightgunBStatus.BackColor = System.Drawing.Color.Orange;
                                        lblLightgunB.Text = "Connected - Sleeping (Pull trigger to wake)";
                                        comboLightgunBType.SelectedItem = "Player2";
                                        listLightguns.Add(sLightgun);

                                        if (sLightgun.stringTargetCamera != null)
                                        {
                                            lblCamTypeB.Text = sLightgun.stringTargetCamera;
                                        }
                                    }
                                }

                            }

                        }
                    }
                    

                    // Check for deleted lightguns

                    foreach (LorlevikLightgun lg in listLightguns)
                    {

                        // Only live objects are tested; killed ones already freed their slot when
                        // they were killed.
                        if (lg.boolLightgunKilled == false)
                        {
                            bool LightgunFound = false;

                            // Searches the port values, not the keys, so a gun counts as present
                            // while any device still maps to its port, whatever that device's id
                            // or type.
                            foreach (string LightgunID in LightgunPorts)
                            {
                                if (LightgunPorts[LightgunID] == lg.stringComPort)
                                {
                                    LightgunFound = true;
                                }
                            }

                            // Example: a gun on COM5 is killed once no entry in the new map has
                            // the value COM5.
                            if (LightgunFound == false)
                            {
                                // The kill comes before the slot is freed. The freed slot can be
                                // claimed only on the next refresh, because new devices were
                                // already matched earlier in this pass.
                                lg.KillLightgun();

                                if (lg.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                                {
                                    // Remembers whether the removed gun was awake; a gun running
                                    // when unplugged stores true for slot A.
                                    LightgunAWasAwake = !lg.LightgunSleeping;
                                    LightgunAHasOwner = false;
                                }
                                // A separate if, not else: the two owner tests are independent,
                                // though each object has one owner.
                                if (lg.lightgunOwner == LorlevikLightgun.Owner.LightgunB)
                                {
                                    LightgunBWasAwake = !lg.LightgunSleeping;
                                    LightgunBHasOwner = false;
                                }
                            }
                        }
                    }

                    // Set during the scan below; after the loop, a slot with no live owner is
                    // painted Disconnected.
                    bool LightgunALive = false;
                    bool LightgunBLive = false;

                    // Update form status
                    foreach (LorlevikLightgun lg in listLightguns)
                    {

                        // Each live object repaints its slot on every pass: orange while
                        // LightgunSleeping is true, green otherwise.
                        if (lg.lightgunOwner == LorlevikLightgun.Owner.LightgunA & lg.boolLightgunKilled == false)
                        {
                            LightgunALive = true;

                            if (lg.LightgunSleeping == true)
                            {
                                pnlLightgunAStatus.BackColor = System.Drawing.Color.Orange;
                                lblLightgunA.Text = "Connected - Sleeping (Pull trigger to wake)";
                            }
                            else
                            {
                                pnlLightgunAStatus.BackColor = System.Drawing.Color.Green;
                                lblLightgunA.Text = "Connected - Running";
                            }

                            // Choosing None kills the slot's gun and frees the slot. LightgunALive
                            // is already true by then, so the None test after the loop is what
                            // paints the slot Disconnected.
                            if (comboLightgunAType.SelectedItem.ToString() == "None")
                            {
                                lg.KillLightgun();
                                LightgunAHasOwner = false;
                            }

                        }
                        // Same repaint and None handling for slot B's owner.
                        if (lg.lightgunOwner == LorlevikLightgun.Owner.LightgunB & lg.boolLightgunKilled == false)
                        {
                            LightgunBLive = true;

                            if (lg.LightgunSleeping == true)
                            {
                                pnlLightgunBStatus.BackColor = System.Drawing.Color.Orange;
                                lblLightgunB.Text = "Connected - Sleeping (Pull trigger to wake)";
                            }
                            else
                            {
                                pnlLightgunBStatus.BackColor = System.Drawing.Color.Green;
                                lblLightgunB.Text = "Connected - Running";
                            }

                            if (comboLightgunBType.SelectedItem.ToString() == "None")
                            {
                                lg.KillLightgun();
                                LightgunBHasOwner = false;
                            }

                        }

                    }

                    // The camera label goes back to its default text whenever the slot shows
                    // Disconnected.
                    if (LightgunALive == false || comboLightgunAType.SelectedItem.ToString() == "None")
                    {
                        pnlLightgunAStatus.BackColor = System.Drawing.Color.Red;
                        lblLightgunA.Text = "Disconnected";
                        lblCamTypeA.Text = "Lightgun Camera Type";
                    }
                    // Same rule for slot B, so each slot's panel, status and camera labels are
                    // reset together.
                    if (LightgunBLive == false || comboLightgunBType.SelectedItem.ToString() == "None")
                    {
                        pnlLightgunBStatus.BackColor = System.Drawing.Color.Red;
                        lblLightgunB.Text = "Disconnected";
                        lblCamTypeB.Text = "Lightgun Camera Type";
                    }

                    // Counted only after the removal and None steps, so it reflects the kills made
                    // in this pass.
                    bool LightgunAnyLive = false;

                    foreach (LorlevikLightgun lg in listLightguns)
                    {
                        if (lg.boolLightgunKilled == false)
                        {
                            LightgunAnyLive = true;
                        }
                    }

                    // Start stays disabled in both branches, which keeps the btnStart2 gate above
                    // open for later refreshes. Stop is enabled only while some gun is live, and
                    // while stop is enabled the camera check is skipped.
                    if (listLightguns.Count > 0 & LightgunAnyLive)
                    {
                        btnStart2.Enabled = false;
                        btnStop2.Enabled = true;
                    }
                    else
                    {
                        // With no live gun, both buttons end up disabled.
                        btnStart2.Enabled = false;
                        btnStop2.Enabled = false;
                    }

                }
                // The lock is cleared only here, after the whole body has finished.
                RefreshLock = false;
            }
        }


        /// <summary>
        /// Slot claim flags: set when a new object takes the slot, cleared when its port disappears
        /// or its type box is set to None.
        /// </summary>
        bool LightgunAHasOwner = false;
        bool LightgunBHasOwner = false;

        /// <summary>
        /// Awake state of each slot's most recently removed gun, seeded from the sleep checkbox on
        /// the first refresh.
        /// </summary>
        internal bool LightgunAWasAwake = false;
        internal bool LightgunBWasAwake = false;

        /// <summary>
        /// Reads the LocationInformation string of a device's enumeration key through the WMI
        /// StdRegProv provider on the local machine, using the id given, such as a USB device id.
        /// It returns the empty string when the value is absent; WMI connection errors are not
        /// caught and reach the caller.
        /// </summary>
        private string GetLocationInformationFromDeviceID(string inUsbDeviceID) 
        { 

        ConnectionOptions connectionOptions = new ConnectionOptions();
         ManagementScope scope = new ManagementScope(@"\\localhost\root\cimv2", connectionOptions);
         scope.Connect();
         ManagementClass registry = new ManagementClass(scope, new ManagementPath("StdRegProv"), null);
         ManagementBaseObject inParams = registry.GetMethodParameters("GetStringValue");
         // 0x80000002 is the HKEY_LOCAL_MACHINE hive constant, so the path below is read under
         // that hive.
         inParams["hDefKey"] = 0x80000002;
         inParams["sSubKeyName"] = @"SYSTEM\ControlSet001\Enum\" + inUsbDeviceID;
         inParams["sValueName"] = "LocationInformation";
         // GetStringValue leaves sValue null when the key or the value does not exist, which leads
         // to the empty-string result.
         ManagementBaseObject outParams = registry.InvokeMethod("GetStringValue", inParams, null);

         if (outParams.Properties["sValue"].Value != null) 
         {
             return outParams.Properties["sValue"].Value.ToString();
         } else
         {
             return "";
         }
	} 



        /// <summary>
        /// Returns true when two USB location strings, once trailing zeros and dots are trimmed,
        /// have the same length and match up to their last '.'. Example:
        /// "0000.0014.0000.002.003.000" and "0000.0014.0000.002.004.000" trim to "...002.003" and
        /// "...002.004", both cut to "0000.0014.0000.002.", so the result is true.
        /// </summary>
        private bool CompareUSBLocationInformation(string inUsbLocA, string inUsbLocB)
        {
             // Strip off trailing 0 and .
             string UsbLocA = inUsbLocA;
             
            
             // Removes the trailing zero digits and dots together, so "0000.0014.0000.002.000.000"
             // becomes "0000.0014.0000.002".
             while ((UsbLocA.EndsWith("0")) || (UsbLocA.EndsWith(".")))
             {
             	  UsbLocA = UsbLocA.TrimEnd("0.".ToCharArray());
             }

            
             string UsbLocB = inUsbLocB;
             while ((UsbLocB.EndsWith("0")) || (UsbLocB.EndsWith(".")))
             {
               UsbLocB = UsbLocB.TrimEnd("0.".ToCharArray());
             }


             // Strings of different lengths return false before any part is compared, so
             // "...002.3" and "...002.13" never match.
             if (UsbLocA.Length != UsbLocB.Length)
             {
                 return false;	
             }
             // Removes the last segment by dropping characters until a '.' ends the string; the
             // trimmed input must contain a '.' for this loop to stop.
             while (UsbLocA.EndsWith(".") == false) 
             {
                 UsbLocA = UsbLocA.Substring(0, UsbLocA.Length - 1);
             }
            
             while (UsbLocB.EndsWith(".") == false) 
             {
                 UsbLocB = UsbLocB.Substring(0, UsbLocB.Length - 1);
             }

             if (UsbLocA == UsbLocB)
             {
                 return true;    
             } else
             {
                 return false;    
             }
        }

        /// <summary>
        /// Returns a map from device id to COM port name for the attached lightguns of the four
        /// product ids. When BlueToothIssue is set, it reads the USB enumeration keys in the
        /// registry; otherwise it queries Win32_SerialPort through WMI. On either path the result
        /// is a new collection, empty when nothing matches.
        /// </summary>
        private NameValueCollection GetLightguns()
        {
            NameValueCollection CompDevices;

            if (BlueToothIssue == true)
            {
                // Only ports that exist now count; a registry instance whose PortName is not in
                // this list is left out, as happens when the device's key remains after
                // unplugging.
                string[] ComPorts = System.IO.Ports.SerialPort.GetPortNames();

                Microsoft.Win32.RegistryKey RegSubKey = Microsoft.Win32.Registry.LocalMachine;
                // Keys built below take the form USB\VID_16C0&PID_xxxx&MI_00\instance and still
                // contain the id text matched by RefreshLightguns.
                CompDevices = new NameValueCollection();

                // An instance with no "Device Parameters" key or PortName value gives no port and
                // is skipped; any other failure inside this try skips the remaining instances of
                // this id only, and the other ids are still scanned.
                try
                {
                    // Each product id has its own key under Enum\USB with the MI_00 interface
                    // suffix; when that key does not exist, the block adds nothing.
                    RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F01&MI_00");
                    if (RegSubKey != null)
                    {
                        string[] subKeyNames = RegSubKey.GetSubKeyNames();
                        foreach (string keyName in subKeyNames)
                        {
                            string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
                            foreach (string com in ComPorts)
                            {
                                if (com == strComPort)
                                { CompDevices.Add("USB\\VID_16C0&PID_0F01&MI_00\\" + keyName, strComPort); }
                            }
                        }
                    }
                }
                catch
                { }
                // Reset to the hive root before each lookup, because the previous block replaced
                // RegSubKey with a subkey or with null.
                RegSubKey = Microsoft.Win32.Registry.LocalMachine;
                try
                {
                    RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F02&MI_00");

                    if (RegSubKey != null)
                    {
                        string[] subKeyNames = RegSubKey.GetSubKeyNames();
                        foreach (string keyName in subKeyNames)
                        {
                            string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
                            foreach (string com in ComPorts)
                            {
                                if (com == strComPort)
                                { CompDevices.Add("USB\\VID_16C0&PID_0F02&MI_00\\" + keyName, strComPort); }
                            }
                        }
                    }
                }
                catch
                { }

                RegSubKey = Microsoft.Win32.Registry.LocalMachine;
                try
                {
                    RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F38&MI_00");

                    if (RegSubKey != null)
                    {
                        string[] subKeyNames = RegSubKey.GetSubKeyNames();
                        foreach (string keyName in subKeyNames)
                        {
                            string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
                            foreach (string com in ComPorts)
                            {
                                if (com == strComPort)
                                { CompDevices.Add("USB\\VID_16C0&PID_0F38&MI_00\\" + keyName, strComPort); }
                            }
                        }
                    }
                }
                catch
                { }

                RegSubKey = Microsoft.Win32.Registry.LocalMachine;
                try
                {
                    RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F39&MI_00");

                    if (RegSubKey != null)
                    {
                        string[] subKeyNames = RegSubKey.GetSubKeyNames();
                        foreach (string keyName in subKeyNames)
                        {
                            string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
                            foreach (string com in ComPorts)
                            {
                                if (com == strComPort)
                                { CompDevices.Add("USB\\VID_16C0&PID_0F39&MI_00\\" + keyName, strComPort); }
                            }
                        }
                    }
                }
                catch
                { }
                // Returns here, so the WMI query below is not run on this path.
                return CompDevices;
            }
            // If the WMI search, its results included, takes more than 2000 ms, the flag is set for
            // every later call, and this call still finishes with WMI.
            DateTime QueryStart = System.DateTime.Now;
            // The WQL LIKE pattern %USB% keeps only serial ports whose PNP id contains USB; only
            // the port name and the PNP id are selected.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select DeviceID,PNPDeviceID from WIN32_SerialPort where PNPDeviceID like '%USB%'");
           
            CompDevices = new NameValueCollection();

            // Get runs the query; each returned row is one serial port.
            foreach (ManagementObject queryObj in searcher.Get())
            {
                {

                    string strDesc = queryObj.GetPropertyValue("DeviceID").ToString();
                    string strPNP = queryObj.GetPropertyValue("PNPDeviceID").ToString();

                    // Only the four lightgun product ids are kept; other USB serial devices are
                    // dropped.
                    if (strPNP.Contains("VID_16C0&PID_0F01") || strPNP.Contains("VID_16C0&PID_0F02") || strPNP.Contains("VID_16C0&PID_0F38") || strPNP.Contains("VID_16C0&PID_0F39"))
                    {
                        // The key is the full PNP id and the value is DeviceID, such as COM5, the
                        // same key and value layout as the registry path.
                        CompDevices.Add(strPNP, strDesc);
                    }
                }
            }

            if ((System.DateTime.Now - QueryStart).TotalMilliseconds > 2000)
            {
                BlueToothIssue = true;
            }


            return CompDevices;

        }

     
        /// <summary>
        /// Fills lstCom from the registry rather than WMI, adding one SerialLorlevik for each
        /// instance of the four product ids whose PortName is an existing port. Each product id is
        /// scanned in its own try, so a failure in one leaves the entries already added and the
        /// later ids are still scanned.
        /// </summary>
        private void GetLightgunsBT()
        {

            string[] ComPorts = System.IO.Ports.SerialPort.GetPortNames();

            // Cleared first; the four blocks then append in the order Blue, Red, Black/Gray,
            // Player2.
            lstCom.Items.Clear();

            Microsoft.Win32.RegistryKey RegSubKey = Microsoft.Win32.Registry.LocalMachine;

            try
            {
                RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F01&MI_00");
                if (RegSubKey != null)
                {
                    string[] subKeyNames = RegSubKey.GetSubKeyNames();
                    foreach (string keyName in subKeyNames)
                    {
                        // A missing "Device Parameters" key or PortName value gives no port, so
                        // only that instance is skipped.
                        string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
                        foreach (string com in ComPorts)
                        {
                            // The display text is the type plus the port, such as
                            // "LorlevikLightgun-Blue COM5"; the second argument holds the bare
                            // port.
                            if (com == strComPort)
                                lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Blue " + strComPort,strComPort));
                        }
                    }
                }
            }
            catch
            { }
            // Reset to the hive root, because the previous block left RegSubKey pointing at a
            // subkey or at null.
            RegSubKey = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F02&MI_00");

                if (RegSubKey != null)
                {
                    string[] subKeyNames = RegSubKey.GetSubKeyNames();
                    foreach (string keyName in subKeyNames)
                    {
                        string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
                        foreach (string com in ComPorts)
                        {
                            if (com == strComPort)
                                lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Red " + strComPort, strComPort));
                        }
                    }
                }
            }
            catch
            { }

            RegSubKey = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F38&MI_00");

                if (RegSubKey != null)
                {
                    string[] subKeyNames = RegSubKey.GetSubKeyNames();
                    foreach (string keyName in subKeyNames)
                    {
                        string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
                        foreach (string com in ComPorts)
                        {
                            if (com == strComPort)
                                lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Black/Gray " + strComPort, strComPort));
                        }
                    }
                }
            }
            catch
            { }

            RegSubKey = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F39&MI_00");

                if (RegSubKey != null)
                {
                    string[] subKeyNames = RegSubKey.GetSubKeyNames();
                    foreach (string keyName in subKeyNames)
                    {
                        string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
                        foreach (string com in ComPorts)
                        {
                            if (com == strComPort)
                                lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Player2 " + strComPort, strComPort));
                        }
                    }
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Does the same registry scan as GetLightgunsBT. The display names are "Blue", "Red",
        /// "Black/Gray" and "Player2", as in the WMI version.
        /// </summary>
        private void RefreshLightgunBoxBT()
        {
        	string[] ComPorts = System.IO.Ports.SerialPort.GetPortNames();

        	// Cleared before scanning, so after a call the list holds only ports found in this
        	// call.
        	lstCom.Items.Clear();

        	Microsoft.Win32.RegistryKey RegSubKey = Microsoft.Win32.Registry.LocalMachine;

        	try
        	{
        		RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F01&MI_00");
        		if (RegSubKey != null)
        		{
        			string[] subKeyNames = RegSubKey.GetSubKeyNames();
        			foreach (string keyName in subKeyNames)
        			{
        				string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
        				foreach (string com in ComPorts)
        				{
        					if (com == strComPort)
        						lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Blue " + strComPort,strComPort));
        				}
        			}
        		}
        	}
        	catch
        	{}
        	// Each product id has its own try, so a failure scanning Blue still lets the Red,
        	// Black/Gray and Player2 blocks run.
        	RegSubKey = Microsoft.Win32.Registry.LocalMachine;
        	try
        	{
        		RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F02&MI_00");

        		if (RegSubKey != null)
        		{
        			string[] subKeyNames = RegSubKey.GetSubKeyNames();
        			foreach (string keyName in subKeyNames)
        			{
        				string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
        				foreach (string com in ComPorts)
        				{
        					if (com == strComPort)
        						lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Red " + strComPort, strComPort));
        				}
        			}
        		}
        	}
        	catch
        	{}

        	RegSubKey = Microsoft.Win32.Registry.LocalMachine;
        	try
        	{
        		RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F38&MI_00");

        		if (RegSubKey != null)
        		{
        			string[] subKeyNames = RegSubKey.GetSubKeyNames();
        			foreach (string keyName in subKeyNames)
        			{
        				string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
        				foreach (string com in ComPorts)
        				{
        					if (com == strComPort)
        						lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Black/Gray " + strComPort, strComPort));
        				}
                        }
        		}
        	}
        	catch
        	{}

        	RegSubKey = Microsoft.Win32.Registry.LocalMachine;
        	try
        	{
        		RegSubKey = RegSubKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_16C0&PID_0F39&MI_00");

        		if (RegSubKey != null)
        		{
        			string[] subKeyNames = RegSubKey.GetSubKeyNames();
        			foreach (string keyName in subKeyNames)
        			{
        				string strComPort = RegSubKey.OpenSubKey(keyName).OpenSubKey("Device Parameters")?.GetValue("PortName")?.ToString();
        				foreach (string com in ComPorts)
        				{
        					if (com == strComPort)
        						lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Player2 " + strComPort, strComPort));
        				}
                        }
        		}
        	}
        	catch
        	{}

        }

        /// <summary>
        /// WMI counterpart of RefreshLightgunBoxBT. It rebuilds lstCom with one SerialLorlevik for
        /// each lightgun serial port, and lstArduino with Arduino ports. The same searcher is
        /// enumerated twice, once per list, and each Get runs the query again.
        /// </summary>
        private void RefreshLightgunBox()
        {
            string[] ComPorts = System.IO.Ports.SerialPort.GetPortNames();

            lstCom.Items.Clear();

            if (ComPorts.Length > 0)
            {
                Array.Sort(ComPorts);
            }

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select DeviceID,PNPDeviceID from WIN32_SerialPort where PNPDeviceID like '%USB%'");

            // Each SerialLorlevik stores a display text plus the bare port name. The port name is
            // the second argument.
            foreach (ManagementObject queryObj in searcher.Get())
            {
                {

                    string strDesc = queryObj.GetPropertyValue("DeviceID").ToString();
                    string strPNP = queryObj.GetPropertyValue("PNPDeviceID").ToString();

                    // The tests are separate ifs, not else-ifs, but one PNP id holds one product
                    // id, so each port adds at most one entry.
                    if (strPNP.Contains("VID_16C0&PID_0F01"))
                    {
                        lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Blue " + strDesc,strDesc));
                    }
                    if (strPNP.Contains("VID_16C0&PID_0F02"))
                    {
                        lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Red " + strDesc,strDesc));
                    }
                    if (strPNP.Contains("VID_16C0&PID_0F38"))
                    {
                        lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Black/Gray " + strDesc,strDesc));
                    }
                    if (strPNP.Contains("VID_16C0&PID_0F39"))
                    {
                        lstCom.Items.Add(new SerialLorlevik("LorlevikLightgun-Player2 " + strDesc,strDesc));
                    }

                }
            }

            // Cleared between the two enumerations, so the list is rebuilt even when no Arduino is
            // found.
            lstArduino.Items.Clear();
            
            foreach (ManagementObject queryObj in searcher.Get())
            {
                {

                    string strDesc2 = queryObj.GetPropertyValue("DeviceID").ToString();
                    string strPNP2 = queryObj.GetPropertyValue("PNPDeviceID").ToString();

                    // Matches vendor 2341 ids; ids with the same label give the same text.
                    // Example: 0036 and 8036 on COM7 both give "COM7 Arduino Leonardo".
                    if (strPNP2.Contains("VID_2341&PID_0037"))
                    {
                        lstArduino.Items.Add(strDesc2 + " Arduino/Genuino Micro");
                    }

                    if (strPNP2.Contains("VID_2341&PID_8037"))
                    {
                        lstArduino.Items.Add(strDesc2 + " Arduino/Genuino Micro");
                    }
                    if (strPNP2.Contains("VID_2341&PID_0036"))
                    {
                        lstArduino.Items.Add(strDesc2 + " Arduino Leonardo");
                    }
                    if (strPNP2.Contains("VID_2341&PID_8036"))
                    {
                        lstArduino.Items.Add(strDesc2 + " Arduino Leonardo");
                    }
                    if (strPNP2.Contains("VID_2341&PID_0043"))
                    {
                        lstArduino.Items.Add(strDesc2 + " Arduino/Genuino Uno");
                    }

                }
            }
        }

       
        /// <summary>
        /// Starts a firmware update only when stop is disabled, meaning no gun is running, and both
        /// SelectedLightgunComPort and txtSelectedLightgun are non-empty. Otherwise it shows one
        /// message that covers both reasons.
        /// </summary>
        private void btnUpdate_Click_1(object sender, EventArgs e)
        {
            if (btnStop2.Enabled == false && SelectedLightgunComPort != "" && txtSelectedLightgun.Text != "")
            {
                UpdateLightgun(true, null);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please stop Lightgun running before upgrading firmware and make sure you have selected a Lightgun.");
            }
        }
    }
}
