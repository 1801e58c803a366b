/*
 * Builds the option lists for the button-mapping combo boxes, saves the A set of mappings to the
 * profile configuration, and handles several smaller form actions: storing a licence key, showing
 * an embedded licence document, exiting, resetting alignment text and reading or writing camera
 * hue, saturation and white balance. FillButtonComboBoxes creates shared lists of ButtonAssignment
 * entries, each a label and a numeric code, and loads the same entries in the same order into
 * every mapping box of the A and B sets, on-screen and offscreen. The save handler stores only
 * each box's SelectedIndex, so a stored number is a position in that shared order. After saving it
 * calls UpdateButtons on live LightgunA guns while btnStop2 is enabled. The camera methods all go
 * through videoSource1, and the raw-video checkbox swaps the player's source.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Lightgun
{
    partial class Form1
    {
        /// <summary>
        /// Fills every mapping box from one combined list: all 94 keyboard and mouse entries come
        /// first, then the 22 joystick entries, for 116 items. Positions are fixed by the order of
        /// the Add calls below: 0 to 7 are the named specials, 8 to 17 the digits, 18 to 43
        /// lowercase, 44 to 69 uppercase, 70 to 81 the named keys and punctuation, 82 to 93 F1 to
        /// F12, 94 to 113 joystick buttons 1 to 20, 114 and 115 the last two. Inserting or
        /// reordering entries shifts what every saved index and every default SelectedIndex below
        /// points to.
        /// </summary>
        private void FillButtonComboBoxes()
        {
            // Each code in this list and the joystick list is distinct, so a code alone identifies
            // one entry across both lists.
            List<ButtonAssignment> mouse_Keyboard = new List<ButtonAssignment>();
            mouse_Keyboard.Add(new ButtonAssignment("None", 0));
            // The mouse and special actions use codes counting down from 255 to 249, which lie
            // above every other keyboard code in the list.
            mouse_Keyboard.Add(new ButtonAssignment("MouseLeft", 255));
            mouse_Keyboard.Add(new ButtonAssignment("MouseMiddle", 254));
            mouse_Keyboard.Add(new ButtonAssignment("MouseRight", 253));
            mouse_Keyboard.Add(new ButtonAssignment("Pause Movement", 252));
            mouse_Keyboard.Add(new ButtonAssignment("Turbo Fire MouseLeft", 251));
            mouse_Keyboard.Add(new ButtonAssignment("Turbo Fire/Reload MouseLeft/Right", 250));
            mouse_Keyboard.Add(new ButtonAssignment("Border On/Off (Alt B)", 249));
            // Casting i to char makes the label the character with that code, so 48 to 57 give the
            // labels 0 to 9 with the same numbers as codes.
            for (int i = 48; i <= 57; i++)
            {
                mouse_Keyboard.Add(new ButtonAssignment(((char)i).ToString(), i));
            }
            // Codes 97 to 122 give the lowercase labels a to z; these sit at positions 18 to 43.
            for (int i = 97; i <= 122; i++)
            {
                mouse_Keyboard.Add(new ButtonAssignment(((char)i).ToString(), i));
            }
            // Codes 65 to 90 give the uppercase labels A to Z, listed separately from lowercase so
            // both cases can be mapped, at positions 44 to 69.
            for (int i = 65; i <= 90; i++)
            {
                mouse_Keyboard.Add(new ButtonAssignment(((char)i).ToString(), i));
            }
            // Named keys carry their own codes rather than the character code, for example Return
            // is 176 while Space keeps 32.
            mouse_Keyboard.Add(new ButtonAssignment("Return", 176));
            mouse_Keyboard.Add(new ButtonAssignment("Space", 32));
            mouse_Keyboard.Add(new ButtonAssignment("Escape", 177));
            mouse_Keyboard.Add(new ButtonAssignment("Tab", 179));
            mouse_Keyboard.Add(new ButtonAssignment("Up", 218));
            mouse_Keyboard.Add(new ButtonAssignment("Down", 217));
            mouse_Keyboard.Add(new ButtonAssignment("Left", 216));
            mouse_Keyboard.Add(new ButtonAssignment("Right", 215));
            mouse_Keyboard.Add(new ButtonAssignment("+", 43));
            mouse_Keyboard.Add(new ButtonAssignment(",", 44));
            mouse_Keyboard.Add(new ButtonAssignment("-", 45));
            mouse_Keyboard.Add(new ButtonAssignment(".", 46));
            // The label number is derived from the code: 194 minus 193 gives F1, and 205 gives
            // F12, so the twelve entries run from 194 to 205.
            for (int i = 194; i <= 205; i++)
            {
                mouse_Keyboard.Add(new ButtonAssignment("F" + (i - 193), i));
            }
            // Joystick buttons use codes 1 to 20, which no keyboard entry uses, so a code alone
            // tells them apart; they follow the keyboard list, so Joystick Button 1 is at index
            // 94.
            List<ButtonAssignment> joystick = new List<ButtonAssignment>();
            // Move joystick buttons into list 
            joystick.Add(new ButtonAssignment("Joystick Button 1", 1));
            joystick.Add(new ButtonAssignment("Joystick Button 2", 2));
            joystick.Add(new ButtonAssignment("Joystick Button 3", 3));
            joystick.Add(new ButtonAssignment("Joystick Button 4", 4));
            joystick.Add(new ButtonAssignment("Joystick Button 5", 5));
            joystick.Add(new ButtonAssignment("Joystick Button 6", 6));
            joystick.Add(new ButtonAssignment("Joystick Button 7", 7));
            joystick.Add(new ButtonAssignment("Joystick Button 8", 8));
            joystick.Add(new ButtonAssignment("Joystick Button 9", 9));
            joystick.Add(new ButtonAssignment("Joystick Button 10", 10));
            joystick.Add(new ButtonAssignment("Joystick Button 11", 11));
            joystick.Add(new ButtonAssignment("Joystick Button 12", 12));
            joystick.Add(new ButtonAssignment("Joystick Button 13", 13));
            joystick.Add(new ButtonAssignment("Joystick Button 14", 14));
            joystick.Add(new ButtonAssignment("Joystick Button 15", 15));
            joystick.Add(new ButtonAssignment("Joystick Button 16", 16));
            joystick.Add(new ButtonAssignment("Joystick Button 17", 17));
            joystick.Add(new ButtonAssignment("Joystick Button 18", 18));
            joystick.Add(new ButtonAssignment("Joystick Button 19", 19));
            joystick.Add(new ButtonAssignment("Joystick Button 20", 20));
            // These two mouse entries are kept with the joystick group, so they land at indexes
            // 114 and 115, after the joystick buttons rather than with the other mouse entries.
            joystick.Add(new ButtonAssignment("MouseFour", 248));
            joystick.Add(new ButtonAssignment("MouseFive", 247));

            // Fill command combo boxes for A
            cbButtonTrigger.Items.AddRange(mouse_Keyboard.ToArray());
            // Each box receives its own new array from ToArray, but the ButtonAssignment objects
            // in it are the same instances shared by every box.
            cbButtonTrigger.Items.AddRange(joystick.ToArray());
            // Index 1 is MouseLeft in the combined order, so the trigger starts mapped to the left
            // mouse button.
            cbButtonTrigger.SelectedIndex = 1;
            cbButtonFrontLeft.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonFrontLeft.Items.AddRange(joystick.ToArray());
            // Default mappings by index: 3 is MouseRight, 2 MouseMiddle, 4 Pause Movement and 5
            // Turbo Fire MouseLeft.
            cbButtonFrontLeft.SelectedIndex = 3;
            cbButtonRearLeft.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRearLeft.Items.AddRange(joystick.ToArray());
            cbButtonRearLeft.SelectedIndex = 2;
            cbButtonFrontRight.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonFrontRight.Items.AddRange(joystick.ToArray());
            cbButtonFrontRight.SelectedIndex = 4;
            cbButtonRearRight.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRearRight.Items.AddRange(joystick.ToArray());
            cbButtonRearRight.SelectedIndex = 5;
            cbButtonLeft.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonLeft.Items.AddRange(joystick.ToArray());
            // Left, right, up, down, pump action and pedal all start at index 3, MouseRight, like
            // the front-left button.
            cbButtonLeft.SelectedIndex = 3;
            cbButtonRight.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRight.Items.AddRange(joystick.ToArray());
            cbButtonRight.SelectedIndex = 3;
            cbButtonUp.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonUp.Items.AddRange(joystick.ToArray());
            cbButtonUp.SelectedIndex = 3;
            cbButtonDown.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonDown.Items.AddRange(joystick.ToArray());
            cbButtonDown.SelectedIndex = 3;
            cbButtonPumpAction.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonPumpAction.Items.AddRange(joystick.ToArray());
            cbButtonPumpAction.SelectedIndex = 3;
            cbButtonPedal.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonPedal.Items.AddRange(joystick.ToArray());
            cbButtonPedal.SelectedIndex = 3;
            // The modifier boxes get no items in this method, so each must already hold at least
            // one item, or setting index 0 throws ArgumentOutOfRangeException.
            cbTriggerMod.SelectedIndex = 0;
            cbPumpActionMod.SelectedIndex = 0;
            cbFrontLeftMod.SelectedIndex = 0;
            cbFrontRightMod.SelectedIndex = 0;
            cbRearLeftMod.SelectedIndex = 0;
            cbRearRightMod.SelectedIndex = 0;
            cbUpMod.SelectedIndex = 0;
            cbDownMod.SelectedIndex = 0;
            cbRightMod.SelectedIndex = 0;
            cbLeftMod.SelectedIndex = 0;

            // Offscreen

            cbButtonTriggerOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            // The offscreen trigger defaults to index 3, MouseRight; every other offscreen box
            // below starts at 0, None.
            cbButtonTriggerOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonTriggerOffscreen.SelectedIndex = 3;
            cbButtonFrontLeftOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonFrontLeftOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonFrontLeftOffscreen.SelectedIndex = 0;
            cbButtonRearLeftOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRearLeftOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonRearLeftOffscreen.SelectedIndex = 0;
            cbButtonFrontRightOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonFrontRightOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonFrontRightOffscreen.SelectedIndex = 0;
            cbButtonRearRightOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRearRightOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonRearRightOffscreen.SelectedIndex = 0;
            cbButtonLeftOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonLeftOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonLeftOffscreen.SelectedIndex = 0;
            cbButtonRightOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRightOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonRightOffscreen.SelectedIndex = 0;
            cbButtonUpOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonUpOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonUpOffscreen.SelectedIndex = 0;
            cbButtonDownOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonDownOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonDownOffscreen.SelectedIndex = 0;
            cbButtonPumpActionOffscreen.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonPumpActionOffscreen.Items.AddRange(joystick.ToArray());
            cbButtonPumpActionOffscreen.SelectedIndex = 0;
            cbTriggerOffscreenMod.SelectedIndex = 0;
            cbPumpActionOffscreenMod.SelectedIndex = 0;
            cbFrontLeftOffscreenMod.SelectedIndex = 0;
            cbFrontRightOffscreenMod.SelectedIndex = 0;
            cbRearLeftOffscreenMod.SelectedIndex = 0;
            cbRearRightOffscreenMod.SelectedIndex = 0;
            cbUpOffscreenMod.SelectedIndex = 0;
            cbDownOffscreenMod.SelectedIndex = 0;
            cbRightOffscreenMod.SelectedIndex = 0;
            cbLeftOffscreenMod.SelectedIndex = 0;

            // Fill command combo boxes for B
            cbButtonTriggerB.Items.AddRange(mouse_Keyboard.ToArray());
            // The B set is filled from the same lists with the same default indexes as the A set,
            // so both players start with identical mappings.
            cbButtonTriggerB.Items.AddRange(joystick.ToArray());
            cbButtonTriggerB.SelectedIndex = 1;
            cbButtonFrontLeftB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonFrontLeftB.Items.AddRange(joystick.ToArray());
            cbButtonFrontLeftB.SelectedIndex = 3;
            cbButtonRearLeftB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRearLeftB.Items.AddRange(joystick.ToArray());
            cbButtonRearLeftB.SelectedIndex = 2;
            cbButtonFrontRightB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonFrontRightB.Items.AddRange(joystick.ToArray());
            cbButtonFrontRightB.SelectedIndex = 4;
            cbButtonRearRightB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRearRightB.Items.AddRange(joystick.ToArray());
            cbButtonRearRightB.SelectedIndex = 5;
            cbButtonLeftB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonLeftB.Items.AddRange(joystick.ToArray());
            cbButtonLeftB.SelectedIndex = 3;
            cbButtonRightB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRightB.Items.AddRange(joystick.ToArray());
            cbButtonRightB.SelectedIndex = 3;
            cbButtonUpB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonUpB.Items.AddRange(joystick.ToArray());
            cbButtonUpB.SelectedIndex = 3;
            cbButtonDownB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonDownB.Items.AddRange(joystick.ToArray());
            cbButtonDownB.SelectedIndex = 3;
            cbButtonPumpActionB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonPumpActionB.Items.AddRange(joystick.ToArray());
            cbButtonPumpActionB.SelectedIndex = 3;
            cbButtonPedalB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonPedalB.Items.AddRange(joystick.ToArray());
            cbButtonPedalB.SelectedIndex = 3;
            cbTriggerModB.SelectedIndex = 0;
            cbPumpActionModB.SelectedIndex = 0;
            cbFrontLeftModB.SelectedIndex = 0;
            cbFrontRightModB.SelectedIndex = 0;
            cbRearLeftModB.SelectedIndex = 0;
            cbRearRightModB.SelectedIndex = 0;
            cbUpModB.SelectedIndex = 0;
            cbDownModB.SelectedIndex = 0;
            cbRightModB.SelectedIndex = 0;
            cbLeftModB.SelectedIndex = 0;

            // Offscreen

            cbButtonTriggerOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            // The B offscreen defaults match the A offscreen ones: MouseRight for the trigger,
            // None for the rest.
            cbButtonTriggerOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonTriggerOffscreenB.SelectedIndex = 3;
            cbButtonFrontLeftOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonFrontLeftOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonFrontLeftOffscreenB.SelectedIndex = 0;
            cbButtonRearLeftOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRearLeftOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonRearLeftOffscreenB.SelectedIndex = 0;
            cbButtonFrontRightOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonFrontRightOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonFrontRightOffscreenB.SelectedIndex = 0;
            cbButtonRearRightOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRearRightOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonRearRightOffscreenB.SelectedIndex = 0;
            cbButtonLeftOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonLeftOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonLeftOffscreenB.SelectedIndex = 0;
            cbButtonRightOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonRightOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonRightOffscreenB.SelectedIndex = 0;
            cbButtonUpOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonUpOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonUpOffscreenB.SelectedIndex = 0;
            cbButtonDownOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonDownOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonDownOffscreenB.SelectedIndex = 0;
            cbButtonPumpActionOffscreenB.Items.AddRange(mouse_Keyboard.ToArray());
            cbButtonPumpActionOffscreenB.Items.AddRange(joystick.ToArray());
            cbButtonPumpActionOffscreenB.SelectedIndex = 0;
            cbTriggerOffscreenModB.SelectedIndex = 0;
            cbPumpActionOffscreenModB.SelectedIndex = 0;
            cbFrontLeftOffscreenModB.SelectedIndex = 0;
            cbFrontRightOffscreenModB.SelectedIndex = 0;
            cbRearLeftOffscreenModB.SelectedIndex = 0;
            cbRearRightOffscreenModB.SelectedIndex = 0;
            cbUpOffscreenModB.SelectedIndex = 0;
            cbDownOffscreenModB.SelectedIndex = 0;
            cbRightOffscreenModB.SelectedIndex = 0;
            cbLeftOffscreenModB.SelectedIndex = 0;

            // The border key list has its own order, unrelated to the mapping boxes: None at 0, a
            // to z at 1 to 26, digits at 27 to 36.
            List<ButtonAssignment> keys = new List<ButtonAssignment>();
            keys.Add(new ButtonAssignment("None", 0));
            for (int i = 65; i <= 90; i++)
            {
                // The label is lowercased, but the stored code stays the uppercase character code,
                // so the entry labelled b carries 66.
                keys.Add(new ButtonAssignment(((char)i).ToString().ToLower(), i));
            }
            for (int i = 48; i <= 57; i++)
            {
                keys.Add(new ButtonAssignment(((char)i).ToString(), i));
            }

            // Border key
            cbBorderKey.Items.AddRange(keys.ToArray());
            // Index 2 selects b with code 66; together with the Alt modifier chosen below this
            // matches the Alt B shown in the Border On/Off entry label.
            cbBorderKey.SelectedIndex = 2;

            // Each modifier value is a separate bit, 1, 2 or 4, with 0 meaning none; the box
            // allows only one of them to be selected.
            List<ButtonAssignment> borderkeymods = new List<ButtonAssignment>();
            borderkeymods.Add(new ButtonAssignment("No Modifier", 0x0000));
            borderkeymods.Add(new ButtonAssignment("Alt", 0x0001));
            borderkeymods.Add(new ButtonAssignment("Control", 0x0002));
            borderkeymods.Add(new ButtonAssignment("Shift", 0x0004));
            cbBorderKeyMod.Items.AddRange(borderkeymods.ToArray());
            // Index 1 is Alt with value 0x0001.
            cbBorderKeyMod.SelectedIndex = 1;
        }

        /// <summary>
        /// Writes the A set of mapping and modifier choices, on-screen and offscreen, to the
        /// profile's appSettings as index strings, for example MouseLeft is saved as 1 and Joystick
        /// Button 1 as 94.
        /// </summary>
        private void btnSaveButtonAssignments_Click(object sender, EventArgs e)
        {
            // Every key written below must already exist in the profile's appSettings, because the
            // indexer returns null for a missing key and reading Value on it throws before
            // anything is saved.
            System.Configuration.Configuration config = ProfileConfig;
            // The index is saved, not the ButtonAssignment code, so reading it back depends on the
            // combo box holding the same list in the same order.
            config.AppSettings.Settings["cbButtonTrigger"].Value = cbButtonTrigger.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonPumpAction"].Value = cbButtonPumpAction.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonFrontLeft"].Value = cbButtonFrontLeft.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRearLeft"].Value = cbButtonRearLeft.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonFrontRight"].Value = cbButtonFrontRight.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRearRight"].Value = cbButtonRearRight.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonUp"].Value = cbButtonUp.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonDown"].Value = cbButtonDown.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonLeft"].Value = cbButtonLeft.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRight"].Value = cbButtonRight.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonPedal"].Value = cbButtonPedal.SelectedIndex.ToString();
            config.AppSettings.Settings["cbTriggerMod"].Value = cbTriggerMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbPumpActionMod"].Value = cbPumpActionMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbFrontLeftMod"].Value = cbFrontLeftMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRearLeftMod"].Value = cbRearLeftMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbFrontRightMod"].Value = cbFrontRightMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRearRightMod"].Value = cbRearRightMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbUpMod"].Value = cbUpMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbDownMod"].Value = cbDownMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbLeftMod"].Value = cbLeftMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRightMod"].Value = cbRightMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonTriggerOffscreen"].Value = cbButtonTriggerOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonPumpActionOffscreen"].Value = cbButtonPumpActionOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonFrontLeftOffscreen"].Value = cbButtonFrontLeftOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRearLeftOffscreen"].Value = cbButtonRearLeftOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonFrontRightOffscreen"].Value = cbButtonFrontRightOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRearRightOffscreen"].Value = cbButtonRearRightOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonUpOffscreen"].Value = cbButtonUpOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonDownOffscreen"].Value = cbButtonDownOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonLeftOffscreen"].Value = cbButtonLeftOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbButtonRightOffscreen"].Value = cbButtonRightOffscreen.SelectedIndex.ToString();
            config.AppSettings.Settings["cbTriggerOffscreenMod"].Value = cbTriggerOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbPumpActionOffscreenMod"].Value = cbPumpActionOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbFrontLeftOffscreenMod"].Value = cbFrontLeftOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRearLeftOffscreenMod"].Value = cbRearLeftOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbFrontRightOffscreenMod"].Value = cbFrontRightOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRearRightOffscreenMod"].Value = cbRearRightOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbUpOffscreenMod"].Value = cbUpOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbDownOffscreenMod"].Value = cbDownOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbLeftOffscreenMod"].Value = cbLeftOffscreenMod.SelectedIndex.ToString();
            config.AppSettings.Settings["cbRightOffscreenMod"].Value = cbRightOffscreenMod.SelectedIndex.ToString();

            // Modified mode writes only the settings that were changed to the configuration file.
            config.Save(ConfigurationSaveMode.Modified);

            // MessageBox.Show is modal, so the guns below are updated only after the user closes
            // the message.
            MessageBox.Show("PlayerA Button Assignments Saved");
            // Running guns are updated only while btnStop2 is enabled; otherwise the saved values
            // are only written to the configuration.
            if (btnStop2.Enabled == true)
            {
                foreach (LorlevikLightgun gun in listLightguns)
                {
                    if (gun.boolLightgunKilled == false)
                    {
                        // Only guns that are not killed and whose owner is LightgunA get
                        // UpdateButtons, matching the A set that was just saved.
                        if (gun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                        {
                            gun.UpdateButtons();
                        }
                    }
                }
            }

        }

        #region Licence Key
        private void btnGenerateKeys_Click(object sender, EventArgs e)
        {
        }

        private void btnGenerateSignature_Click(object sender, EventArgs e)
        {
        }

        private void btnCheckSignature_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the licence key text exactly as typed under LicenceKey, which must already exist
        /// in the profile's appSettings for the assignment to succeed.
        /// </summary>
        private void btnSaveLicenceKey_Click(object sender, EventArgs e)
        {
            System.Configuration.Configuration config = ProfileConfig;
            config.AppSettings.Settings["LicenceKey"].Value = txtLicenceKey.Text;
            config.Save(ConfigurationSaveMode.Modified);
        }
        #endregion
        /// <summary>
        /// Shows the licence box first, then loads the RTF document embedded in the assembly under
        /// the name Lightgun.License.rtf.
        /// </summary>
        private void lnkLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Load *.rtf file and display
            rchLicense.Visible = true;
            // GetManifestResourceStream returns null when no resource has this exact name, and the
            // box then stays visible with its previous contents.
            Stream licenseStream = this.GetType().Assembly.GetManifestResourceStream("Lightgun.License.rtf");
            if (licenseStream != null)
            {
                StreamReader textReader = new StreamReader(licenseStream);
                // LoadFile reads the RTF directly from the resource stream.
                rchLicense.LoadFile(licenseStream, RichTextBoxStreamType.RichText);
                // Closing the reader also closes the resource stream it wraps, which LoadFile has
                // finished reading by this point.
                textReader.Close();
            }
        }

        /// <summary>
        /// Start being disabled is treated as the state that needs CloseDown, the timer stopped and
        /// the Start and Stop buttons reset before the form closes; otherwise the form just closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (btnStart.Enabled == false)
            {
                CloseDown();
                btnStop.Enabled = false;
                btnStart.Enabled = true;
                timer1.Stop();
                Close();
            }
            else
            {
                Close();
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the four adjustment fields to the text 0 on screen only; nothing is saved or
        /// applied by this method.
        /// </summary>
        private void btnResetAlignment_Click(object sender, EventArgs e)
        {
            txtAdjustX.Text = "0";
            txtAdjustY.Text = "0";
            txtAlignX.Text = "0";
            txtAlignY.Text = "0";
        }

        /// <summary>
        /// Writes a fixed set of values into the four offset and ratio fields as text; leading
        /// zeros such as 02 are part of the text and parse to the same numbers as 2 and 1.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            txtXOffset.Text = "02";
            txtXRatio.Text = "0.97";
            txtYOffset.Text = "00";
            txtYRatio.Text = "01";
        }
        #region tabCamera
        private void btnGetHue_Click(object sender, EventArgs e)
        {
            GetHue();
        }

        /// <summary>
        /// Reads the camera's current hue into txtHue; videoSource1 must be set, as this method
        /// does not check it for null.
        /// </summary>
        private void GetHue()
        {
            int value;
            AForge.Video.DirectShow.VideoProcAmpFlags flag;
            // The flag output, which reports the property's control mode, is read but not used.
            this.videoSource1.GetVideoProperty(AForge.Video.DirectShow.VideoProcAmpProperty.Hue, out value, out flag);
            txtHue.Text = value.ToString();
        }

        private void SetHue()
        {
            // Text that is empty, not a number or out of range is not sent.
            short HueSet;
            // short.TryParse allows -32768 to 32767, so text such as 40000 or 1.5 fails and
            // nothing is sent, while -10 is sent as -10.
            if (short.TryParse(txtHue.Text, out HueSet))
            {
                // The Manual flag sets the value directly instead of leaving the camera in
                // automatic mode.
                this.videoSource1.SetVideoProperty(AForge.Video.DirectShow.VideoProcAmpProperty.Hue, HueSet ,AForge.Video.DirectShow.VideoProcAmpFlags.Manual);
            }
        }

        private void btnSetHue_Click(object sender, EventArgs e)
        {
            SetHue();
        }

        private void btnGetSaturation_Click(object sender, EventArgs e)
        {
            GetSaturation();
        }

        /// <summary>
        /// Follows the same pattern as GetHue for saturation and has the same requirement that
        /// videoSource1 is set.
        /// </summary>
        private void GetSaturation()
        {
            int value;
            AForge.Video.DirectShow.VideoProcAmpFlags flag;
            videoSource1.GetVideoProperty(AForge.Video.DirectShow.VideoProcAmpProperty.Saturation, out value, out flag);
            txtSaturation.Text = value.ToString();
        }

        /// <summary>
        /// Same parse-then-send pattern as SetHue, applied to saturation with the Manual flag.
        /// </summary>
        private void SetSaturation()
        {
            // Text that is empty, not a number or out of range is not sent.
            short SatSet;
            if (short.TryParse(txtSaturation.Text, out SatSet))
            {
                videoSource1.SetVideoProperty(AForge.Video.DirectShow.VideoProcAmpProperty.Saturation, SatSet, AForge.Video.DirectShow.VideoProcAmpFlags.Manual);
            }
        }

        private void btnSetSaturation_Click(object sender, EventArgs e)
        {
            SetSaturation();
        }

        private void btnGetWhiteBal_Click(object sender, EventArgs e)
        {
            GetWhiteBal();
        }

        /// <summary>
        /// Reads white balance into txtWhiteBal the same way; the returned flag is again not used.
        /// </summary>
        private void GetWhiteBal()
        {
            int value;
            AForge.Video.DirectShow.VideoProcAmpFlags flag;
            videoSource1.GetVideoProperty(AForge.Video.DirectShow.VideoProcAmpProperty.WhiteBalance, out value, out flag);
            txtWhiteBal.Text = value.ToString();
        }

        /// <summary>
        /// Same parse-then-send pattern for white balance; text that fails to parse leaves the
        /// camera's setting as it is.
        /// </summary>
        private void SetWhiteBal()
        {
            // Text that is empty, not a number or out of range is not sent.
            short WhiteBalSet;
            if (short.TryParse(txtWhiteBal.Text, out WhiteBalSet))
            {
                videoSource1.SetVideoProperty(AForge.Video.DirectShow.VideoProcAmpProperty.WhiteBalance, WhiteBalSet, AForge.Video.DirectShow.VideoProcAmpFlags.Manual);
            }
        }

        private void btnSetWhiteBal_Click(object sender, EventArgs e)
        {
            SetWhiteBal();
        }

        /// <summary>
        /// Changes take effect only while the source exists and is running; toggling the checkbox
        /// at other times does not change the player.
        /// </summary>
        private void chkShowRawVideo_CheckedChanged(object sender, EventArgs e)
        {
            if (videoSource1 != null && videoSource1.IsRunning)
            {
                if (chkShowRawVideo.Checked)
                {
                    // Attaching the running source to the player shows its frames in the form.
                    videoSourcePlayer1.VideoSource = this.videoSource1;
                }
                else
                {
                    // A null source detaches the player from the camera without stopping
                    // videoSource1.
                    videoSourcePlayer1.VideoSource = null;
                }
            }
        }
        #endregion
    }
}
