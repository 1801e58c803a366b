/*
 * Fills the main form from a settings profile and manages which profile is current.
 * LoadConfigSettings picks a configuration file by profile number: the exe's own config for 0, and
 * Profiles/ProfileN.Config otherwise. It keeps that file in the shared ProfileConfig field and
 * copies its appSettings values into checkboxes, text boxes, combo indices, sliders and a few
 * fields. It may also start the recoil server and enable the outputs timer. The select button
 * saves the chosen number to the exe config's profile key and reloads through LoadConfigSettings,
 * while the copy button writes whatever ProfileConfig holds into another profile's file.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using AForge.Controls;
using AForge.Video;
using AForge.Video.DirectShow;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using AForge.Imaging;
using AForge.Imaging.Filters;
using TurboJpegWrapper;
using System.Media;
using System.Net.Sockets;
using ArduinoUploader;
using ArduinoUploader.Hardware;
using System.Management;
using AForge.Math;
using AForge.Imaging.Textures;
using AForge.Math.Geometry;

namespace Lightgun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the active profile into the form. Pass true only on the first load, when the
        /// profile number may still come from the exe config; later calls reuse the Profile already
        /// set. Nearly every read indexes AppSettings.Settings by key and takes .Value directly. A
        /// key absent from the file yields null there and throws, which leaves every control after
        /// that point holding the previous profile's values.
        /// </summary>
        public void LoadConfigSettings(bool ConfigFirstRun)
        {

            // On a first run without ProfileOverride, the number comes from the app's "profile"
            // key; otherwise Profile keeps whatever was stored before the call.
            // ConfigurationManager.AppSettings is cached for the process, so it would not show a
            // value saved later by btnSelectProfile_Click, which is why that button passes false.
            if (!ProfileOverride & ConfigFirstRun)
                Profile = ConfigurationManager.AppSettings["profile"];

            // Profile must be a numeric string whose value is a valid index of cbProfile, or this
            // throws before any file is opened. For example, "3" selects item 3 and, below, the
            // file Profiles/Profile3.Config.
            cbProfile.SelectedIndex = Convert.ToInt16(Profile);
            // The copy target resets to item 0, the exe's own config, on every load.
            cbProfileCopyTo.SelectedIndex = 0;

            if (Profile != "0")
            {
                // The number is pasted into the file name, so "2" opens Profiles/Profile2.Config.
                var configMap = new ExeConfigurationFileMap { ExeConfigFilename = @"Profiles/Profile" + Profile + ".Config" };
                // ProfileConfig is the handle the rest of this method reads and
                // btnCopyProfile_Click copies from. It is replaced on every load, so nothing held
                // in the earlier profile's object carries over.
                ProfileConfig = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);

            }
            else
            { ProfileConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None); }

            if (Profile == "0") lblProfile.Text = "Current Profile is 0 (default)";
            else lblProfile.Text = "Current Profile is " + Profile;


            // Checkboxes store "1" for checked; any other text, including "0" or an empty value,
            // leaves the box unchecked.
            chkHideTaskbar.Checked = ProfileConfig.AppSettings.Settings["chkHideTaskbar"].Value == "1";
            chkShowPrimaryBorder.Checked = ProfileConfig.AppSettings.Settings["chkShowPrimaryBorder"].Value == "1";

            // Text values are copied as stored, with no parsing, so a malformed number here only
            // surfaces in whatever code later reads these boxes.
            txtColorPrimaryR.Text = ProfileConfig.AppSettings.Settings["txtColorPrimaryR"].Value;
            txtColorPrimaryG.Text = ProfileConfig.AppSettings.Settings["txtColorPrimaryG"].Value;
            txtColorPrimaryB.Text = ProfileConfig.AppSettings.Settings["txtColorPrimaryB"].Value;
            txtPrimaryBorderWidth.Text = ProfileConfig.AppSettings.Settings["txtPrimaryBorderWidth"].Value;

            // The key name differs from the control name, so the code that writes profiles has to
            // use this key, not the control's name.
            chkEnableSecondaryBorder.Checked = ProfileConfig.AppSettings.Settings["chkShowSecondaryBorder"].Value == "1";

            txtColorSecondaryR.Text = ProfileConfig.AppSettings.Settings["txtColorSecondaryR"].Value;
            txtColorSecondaryG.Text = ProfileConfig.AppSettings.Settings["txtColorSecondaryG"].Value;
            txtColorSecondaryB.Text = ProfileConfig.AppSettings.Settings["txtColorSecondaryB"].Value;
            txtSecondaryBorderWidth.Text = ProfileConfig.AppSettings.Settings["txtSecondaryBorderWidth"].Value;

            chkShowBorderImage.Checked = ProfileConfig.AppSettings.Settings["chkShowBorderImage"].Value == "1";
            txtBorderLocation.Text = ProfileConfig.AppSettings.Settings["txtBorderLocation"].Value;
            txtProcess.Text = ProfileConfig.AppSettings.Settings["txtProcess"].Value;
            txtBorderOffset.Text = ProfileConfig.AppSettings.Settings["txtBorderOffset"].Value;
            txtSelectMonitorForBorder.Text = ProfileConfig.AppSettings.Settings["txtSelectMonitorForBorder"].Value;
            txtFilterRadius.Text = ProfileConfig.AppSettings.Settings["txtFilterRadius"].Value;
            // Colour matching is switched on for every profile; no key controls it.
            chkLookForColour.Checked = true;
            chkAutoAdjustAlignmentBorder.Checked = ProfileConfig.AppSettings.Settings["chkAutoAdjustAlignmentBorder"].Value == "1";
            chkSleepEnabled.Checked = ProfileConfig.AppSettings.Settings["chkSleepEnabled"].Value == "1";
            chkAutoStart.Checked = ProfileConfig.AppSettings.Settings["chkAutoStart"].Value == "1";
            chkHideBorder.Checked = ProfileConfig.AppSettings.Settings["chkHideBorder"].Value == "1";
            chkForce43Border.Checked = ProfileConfig.AppSettings.Settings["chkForce43Border"].Value == "1";
            chkCycle43Border.Checked = ProfileConfig.AppSettings.Settings["chkCycle43Border"].Value == "1";
            chkEnableSightOffset.Checked = ProfileConfig.AppSettings.Settings["chkEnableSightOffset"].Value == "1";
            // Both unit radios come from the one radInches key: "1" checks inches, "0" checks cm,
            // and any other value leaves both unchecked through these two lines.
            radInches.Checked = ProfileConfig.AppSettings.Settings["radInches"].Value == "1";
            radCm.Checked = ProfileConfig.AppSettings.Settings["radInches"].Value == "0";
            txtTvDiag.Text = ProfileConfig.AppSettings.Settings["txtTvDiag"].Value;
            txtTvHeight.Text = ProfileConfig.AppSettings.Settings["txtTvHeight"].Value;
            // The label is the inverse of the sight offset box, shown only while the offset is
            // off.
            lblSightOffsetEnabled.Visible = !chkEnableSightOffset.Checked;
            txtSleepPeriod.Text = ProfileConfig.AppSettings.Settings["txtSleepPeriod"].Value;
            // Combo indices are parsed as 16-bit integers. -1 clears the selection, while a value
            // below -1, past the last item, or non-numeric throws and ends the load here.
            cbBorderKey.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbBorderKey"].Value);
            cbBorderKeyMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbBorderKeyMod"].Value);
            txtAdjustX.Text = ProfileConfig.AppSettings.Settings["txtAdjustX"].Value;
            txtAdjustY.Text = ProfileConfig.AppSettings.Settings["txtAdjustY"].Value;
            txtRes.Text = ProfileConfig.AppSettings.Settings["txtRes"].Value;
            txtExposure.Text = ProfileConfig.AppSettings.Settings["txtExposure"].Value;
            txtCameraZoom.Text = ProfileConfig.AppSettings.Settings["txtCameraZoom"].Value;
            txtCameraContrast.Text = ProfileConfig.AppSettings.Settings["txtCameraContrast"].Value;
            txtCameraBrightness.Text = ProfileConfig.AppSettings.Settings["txtCameraBrightness"].Value;
            txtBrightnessAdjust.Text = ProfileConfig.AppSettings.Settings["txtBrightnessAdjust"].Value;
            txtHue.Text = ProfileConfig.AppSettings.Settings["txtHue"].Value;
            txtSaturation.Text = ProfileConfig.AppSettings.Settings["txtSaturation"].Value;
            txtWhiteBal.Text = ProfileConfig.AppSettings.Settings["txtWhiteBal"].Value;

            // This block and the recoil strength slider are the only reads that tolerate missing
            // or malformed data. Any failure here, such as fewer than four comma-separated fields,
            // is swallowed. MP_USB and MP_Name may already hold new values while MP_Res keeps its
            // old one.
            try
            {
                string MP = "";
                // A missing MP key leaves MP empty and skips the block. This method only ever sets
                // MarkPlac to true, so loading a profile without MP after one with it leaves
                // MarkPlac and the MP_ fields as they were.
                if (ProfileConfig.AppSettings.Settings["MP"] != null)
                {
                    MP = ProfileConfig.AppSettings.Settings["MP"].Value;
                }
                if (MP != null)
                {
                    if (MP != "")
                    {
                        // The first two fields are joined with "&" and every part is lowercased.
                        // For example, "Ab,Cd,Camera1,X1" gives MP_USB "ab&cd", MP_Name "camera1"
                        // and MP_Res "x1".
                        MP_USB = MP.Split(',')[0].ToLower();
                        MP_USB = MP_USB + "&" + MP.Split(',')[1].ToLower();
                        MP_Name = MP.Split(',')[2].ToLower();
                        // The length check applies after joining, so MP_USB needs only five
                        // characters in total, "&" included: "a,bcd" gives "a&bcd", which is kept.
                        // Anything shorter is replaced by a fixed eight-letter uppercase string.
                        if (MP_USB.Length < 5) MP_USB = "ABCDEFGH";
                        if (MP_Name.Length < 5) MP_Name = "ABCDEFGH";
                        // The fourth field is read last, so a value with only three fields throws
                        // here after MP_USB and MP_Name are set and before MarkPlac changes.
                        MP_Res = MP.Split(',')[3].ToLower();
                        // A complete MP setting turns on its camera list and hotkey handling.
                        MarkPlac = true;
                    }
                }
            }
            catch
            {
                //Dont worry about it
            }

            chkEdgeClickReload.Checked = ProfileConfig.AppSettings.Settings["chkEdgeClickReload"].Value == "1";
            chkStartInTray.Checked = ProfileConfig.AppSettings.Settings["chkStartInTray"].Value == "1";
            chkMinimizeToTray.Checked = ProfileConfig.AppSettings.Settings["chkMinimizeToTray"].Value == "1";
            chkAutoDetect.Checked = ProfileConfig.AppSettings.Settings["chkAutoDetect"].Value == "1";
            ManualTargetCamera = ProfileConfig.AppSettings.Settings["SavedCameraName"].Value;
            chkNewOffscreen.Checked = ProfileConfig.AppSettings.Settings["chkNewOffscreen"].Value == "1";
            chkCloseMode.Checked = ProfileConfig.AppSettings.Settings["chkCloseMode"].Value == "1";
            chkOnlyMatchWherePointing.Checked = ProfileConfig.AppSettings.Settings["chkOnlyMatchWherePointing"].Value == "1";
            chkShowVideo.Checked = ProfileConfig.AppSettings.Settings["chkShowVideo"].Value == "1";
            chkShowRectangle.Checked = ProfileConfig.AppSettings.Settings["chkShowRectangle"].Value == "1";
            chkShowRawVideo.Checked = ProfileConfig.AppSettings.Settings["chkShowRawVideo"].Value == "1";
            chkEnableCalibration.Checked = ProfileConfig.AppSettings.Settings["chkEnableCalibration"].Value == "1";
            chkAutosaveCalibration.Checked = ProfileConfig.AppSettings.Settings["chkAutosaveCalibration"].Value == "1";
            chkAutosaveCalibrationOnLightgun.Checked = ProfileConfig.AppSettings.Settings["chkAutosaveCalibrationOnLightgun"].Value == "1";
            chkReadCalibration.Checked = ProfileConfig.AppSettings.Settings["chkReadCalibration"].Value == "1";
            // Parsed as Int16, so the value must be an integer from -32768 to 32767 or the load
            // throws here.
            ResetExposureDuration = Convert.ToInt16(ProfileConfig.AppSettings.Settings["ResetExposureDuration"].Value);

            chkEnableJoystick.Checked = ProfileConfig.AppSettings.Settings["chkEnableJoystick"].Value == "1";
            chkToggleRecoil.Checked = ProfileConfig.AppSettings.Settings["chkToggleRecoil"].Value == "1";
            HideSameCameraWarning = ProfileConfig.AppSettings.Settings["HideSameCameraWarning"].Value == "1";
            txtHueB.Text = ProfileConfig.AppSettings.Settings["txtHueB"].Value;
            txtSaturationB.Text = ProfileConfig.AppSettings.Settings["txtSaturationB"].Value;
            txtWhiteBalB.Text = ProfileConfig.AppSettings.Settings["txtWhiteBalB"].Value;
            // This flag drives the visibility block further down, which must stay after this read.
            boolShowExtraCamControls = ProfileConfig.AppSettings.Settings["ShowExtraCamControls"].Value == "1";

            chkAutoStartServer.Checked = ProfileConfig.AppSettings.Settings["chkAutoStartServer"].Value == "1";
            BlueToothIssue = ProfileConfig.AppSettings.Settings["BlueToothIssue"].Value == "1";
            // From here to the outputs checkboxes, keys are named differently from the controls
            // they fill. For example, txtPortMame reads RecoilOutputsPort and chkAutoConnectMame
            // reads chkAutoStartRecoilOutputs, so code that saves them has to use these same keys.
            txtTcpPort.Text = ProfileConfig.AppSettings.Settings["LorlevikTcpPort"].Value;
            txtPortMame.Text = ProfileConfig.AppSettings.Settings["RecoilOutputsPort"].Value;
            chkAutoConnectMame.Checked = ProfileConfig.AppSettings.Settings["chkAutoStartRecoilOutputs"].Value == "1";
            chkShowRelevantMame.Checked = ProfileConfig.AppSettings.Settings["chkShowRelevantOutputs"].Value == "1";
            chkShowAllMame.Checked = ProfileConfig.AppSettings.Settings["chkShowAllOutputs"].Value == "1";


            // GangstaMode 0 checks auto, 1 left, 2 right and 3 off. Any other value checks none of
            // them, leaving the group as it stood before the load, since no line here unchecks a
            // radio.
            if (ProfileConfig.AppSettings.Settings["GangstaMode"].Value == "0")
                radGangstaAuto.Checked = true;
            if (ProfileConfig.AppSettings.Settings["GangstaMode"].Value == "1")
                radGangstaLeft.Checked = true;
            if (ProfileConfig.AppSettings.Settings["GangstaMode"].Value == "2")
                radGangstaRight.Checked = true;
            if (ProfileConfig.AppSettings.Settings["GangstaMode"].Value == "3")
                radGangstaOff.Checked = true;

            // The server starts while loading, after its port (txtTcpPort) has been loaded into the
            // form, unless it is running already (a profile loaded again).
            if ((chkAutoStartServer.Checked || ForceStartTcpServer) && server == null)
            {
                StartRecoilServer();
            }

            // This only enables the timer. The connection itself is left to the timer's handler,
            // after its port (txtPortMame) has been loaded.
            if (chkAutoConnectMame.Checked || ForceStartMameServer)
            {
                timerMame.Enabled = true;
            }

            // All 24 of these controls, for both cameras, follow the one flag, so they are shown
            // or hidden together.
            txtWhiteBal.Visible = boolShowExtraCamControls;
            txtSaturation.Visible = boolShowExtraCamControls;
            txtHue.Visible = boolShowExtraCamControls;
            txtWhiteBalB.Visible = boolShowExtraCamControls;
            txtSaturationB.Visible = boolShowExtraCamControls;
            txtHueB.Visible = boolShowExtraCamControls;
            btnGetWhiteBal.Visible = boolShowExtraCamControls;
            btnSetWhiteBal.Visible = boolShowExtraCamControls;
            btnGetHue.Visible = boolShowExtraCamControls;
            btnSetHue.Visible = boolShowExtraCamControls;
            btnGetSaturation.Visible = boolShowExtraCamControls;
            btnSetSaturation.Visible = boolShowExtraCamControls;
            btnGetWhiteBalB.Visible = boolShowExtraCamControls;
            btnSetWhiteBalB.Visible = boolShowExtraCamControls;
            btnGetHueB.Visible = boolShowExtraCamControls;
            btnSetHueB.Visible = boolShowExtraCamControls;
            btnGetSaturationB.Visible = boolShowExtraCamControls;
            btnSetSaturationB.Visible = boolShowExtraCamControls;
            labWhiteBal.Visible = boolShowExtraCamControls;
            labHue.Visible = boolShowExtraCamControls;
            labSat.Visible = boolShowExtraCamControls;
            labWhiteBalB.Visible = boolShowExtraCamControls;
            labHueB.Visible = boolShowExtraCamControls;
            labSatB.Visible = boolShowExtraCamControls;

            // The B camera's exposure, contrast and brightness are loaded here but are not tied to
            // the visibility flag, unlike its hue, saturation and white balance.
            txtExposureB.Text = ProfileConfig.AppSettings.Settings["txtExposureB"].Value;
            txtCameraContrastB.Text = ProfileConfig.AppSettings.Settings["txtCameraContrastB"].Value;
            txtCameraBrightnessB.Text = ProfileConfig.AppSettings.Settings["txtCameraBrightnessB"].Value;



            // The gun type combos follow the same index rule as the other combos. If a change
            // handler is attached to either one, it runs in the middle of this load, before the
            // settings below are read.
            comboLightgunAType.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["comboLightgunAType"].Value);

            comboLightgunBType.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["comboLightgunBType"].Value);

            chkRecoilTerms.Checked = ProfileConfig.AppSettings.Settings["chkRecoilTerms"].Value == "1";
            chkEnableRecoil.Checked = ProfileConfig.AppSettings.Settings["chkEnableRecoil"].Value == "1";
            chkRecoilTrigger.Checked = ProfileConfig.AppSettings.Settings["chkRecoilTrigger"].Value == "1";
            chkRecoilTriggerOffscreen.Checked = ProfileConfig.AppSettings.Settings["chkRecoilTriggerOffscreen"].Value == "1";
            chkRecoilPumpActionOnEvent.Checked = ProfileConfig.AppSettings.Settings["chkRecoilPumpActionOnEvent"].Value == "1";
            chkRecoilPumpActionOffEvent.Checked = ProfileConfig.AppSettings.Settings["chkRecoilPumpActionOffEvent"].Value == "1";
            chkRecoilFrontLeft.Checked = ProfileConfig.AppSettings.Settings["chkRecoilFrontLeft"].Value == "1";
            chkRecoilFrontRight.Checked = ProfileConfig.AppSettings.Settings["chkRecoilFrontRight"].Value == "1";
            chkRecoilBackLeft.Checked = ProfileConfig.AppSettings.Settings["chkRecoilBackLeft"].Value == "1";
            chkRecoilBackRight.Checked = ProfileConfig.AppSettings.Settings["chkRecoilBackRight"].Value == "1";
            txtRecoilStrengthLightgunB.Text = ProfileConfig.AppSettings.Settings["RecoilStrengthLightgunB"].Value;
            // The recoil strength slider is the only slider given a fallback. If the saved value
            // is missing, unparsable or outside the TrackBar's Minimum..Maximum range, the slider
            // is set to 10 instead of aborting the load. The sliders read below have no such
            // guard and throw on a bad value.
            try { trkRecoilStrength.Value = Convert.ToInt16(ProfileConfig.AppSettings.Settings["trkRecoilStrength"].Value); } catch { trkRecoilStrength.Value = 10; }
            // Each trigger recoil radio has its own key, unlike the unit and GangstaMode radios,
            // so each is set from its own value in turn.
            radTriggerRecoilNormal.Checked = ProfileConfig.AppSettings.Settings["radTriggerRecoilNormal"].Value == "1";
            radTriggerRecoilRepeat.Checked = ProfileConfig.AppSettings.Settings["radTriggerRecoilRepeat"].Value == "1";

            trkRecoilSlider.Value = Convert.ToInt16(ProfileConfig.AppSettings.Settings["trkRecoilSlider"].Value);
            trkStartDelay.Value = Convert.ToInt16(ProfileConfig.AppSettings.Settings["trkStartDelay"].Value);
            trkDelayBetweenPulses.Value = Convert.ToInt16(ProfileConfig.AppSettings.Settings["trkDelayBetweenPulses"].Value);
            chkRecoilAlternative.Checked = ProfileConfig.AppSettings.Settings["chkRecoilAlternative"].Value == "1";

            // These are the active offsets and ratios, followed by six saved alignment slots. Each
            // slot has an X offset, X ratio, Y offset, Y ratio and a description, and all of them
            // are copied as unparsed text.
            txtXOffset.Text = ProfileConfig.AppSettings.Settings["txtXOffset"].Value;
            txtXRatio.Text = ProfileConfig.AppSettings.Settings["txtXRatio"].Value;
            txtYOffset.Text = ProfileConfig.AppSettings.Settings["txtYOffset"].Value;
            txtYRatio.Text = ProfileConfig.AppSettings.Settings["txtYRatio"].Value;
            txtYSightOffset.Text = ProfileConfig.AppSettings.Settings["txtYSightOffset"].Value;

            // Slots 1 to 6 follow one pattern. Adding a slot means adding its five keys to every
            // profile file, since each read here throws if its key is missing.
            txtOffsetX1.Text = ProfileConfig.AppSettings.Settings["txtOffsetX1"].Value;
            txtXRatio1.Text = ProfileConfig.AppSettings.Settings["txtXRatio1"].Value;
            txtOffsetY1.Text = ProfileConfig.AppSettings.Settings["txtOffsetY1"].Value;
            txtYRatio1.Text = ProfileConfig.AppSettings.Settings["txtYRatio1"].Value;
            txtAlignmentDescription1.Text = ProfileConfig.AppSettings.Settings["txtAlignmentDescription1"].Value;

            txtOffsetX2.Text = ProfileConfig.AppSettings.Settings["txtOffsetX2"].Value;
            txtXRatio2.Text = ProfileConfig.AppSettings.Settings["txtXRatio2"].Value;
            txtOffsetY2.Text = ProfileConfig.AppSettings.Settings["txtOffsetY2"].Value;
            txtYRatio2.Text = ProfileConfig.AppSettings.Settings["txtYRatio2"].Value;
            txtAlignmentDescription2.Text = ProfileConfig.AppSettings.Settings["txtAlignmentDescription2"].Value;

            txtOffsetX3.Text = ProfileConfig.AppSettings.Settings["txtOffsetX3"].Value;
            txtXRatio3.Text = ProfileConfig.AppSettings.Settings["txtXRatio3"].Value;
            txtOffsetY3.Text = ProfileConfig.AppSettings.Settings["txtOffsetY3"].Value;
            txtYRatio3.Text = ProfileConfig.AppSettings.Settings["txtYRatio3"].Value;
            txtAlignmentDescription3.Text = ProfileConfig.AppSettings.Settings["txtAlignmentDescription3"].Value;

            txtOffsetX4.Text = ProfileConfig.AppSettings.Settings["txtOffsetX4"].Value;
            txtXRatio4.Text = ProfileConfig.AppSettings.Settings["txtXRatio4"].Value;
            txtOffsetY4.Text = ProfileConfig.AppSettings.Settings["txtOffsetY4"].Value;
            txtYRatio4.Text = ProfileConfig.AppSettings.Settings["txtYRatio4"].Value;
            txtAlignmentDescription4.Text = ProfileConfig.AppSettings.Settings["txtAlignmentDescription4"].Value;

            txtOffsetX5.Text = ProfileConfig.AppSettings.Settings["txtOffsetX5"].Value;
            txtXRatio5.Text = ProfileConfig.AppSettings.Settings["txtXRatio5"].Value;
            txtOffsetY5.Text = ProfileConfig.AppSettings.Settings["txtOffsetY5"].Value;
            txtYRatio5.Text = ProfileConfig.AppSettings.Settings["txtYRatio5"].Value;
            txtAlignmentDescription5.Text = ProfileConfig.AppSettings.Settings["txtAlignmentDescription5"].Value;

            txtOffsetX6.Text = ProfileConfig.AppSettings.Settings["txtOffsetX6"].Value;
            txtXRatio6.Text = ProfileConfig.AppSettings.Settings["txtXRatio6"].Value;
            txtOffsetY6.Text = ProfileConfig.AppSettings.Settings["txtOffsetY6"].Value;
            txtYRatio6.Text = ProfileConfig.AppSettings.Settings["txtYRatio6"].Value;
            txtAlignmentDescription6.Text = ProfileConfig.AppSettings.Settings["txtAlignmentDescription6"].Value;

            // This runs only after every alignment and offset box above holds this profile's
            // values, so anything it reads from them belongs to the new profile rather than the
            // old one.
            AutoAdjustBorderOffsets();

            // Once the licence box is checked, its two labels are hidden and the box is disabled.
            // Nothing in this method undoes that, so loading a profile with "0" afterwards
            // unchecks the box but leaves it disabled and the labels hidden.
            chkLicense.Checked = ProfileConfig.AppSettings.Settings["chkLicense"].Value == "1";
            if (chkLicense.Checked) lblLicense1.Visible = false;
            if (chkLicense.Checked) lblLicense2.Visible = false;
            if (chkLicense.Checked) chkLicense.Enabled = false;

            // Each gun has four mapping groups: on-screen buttons, their modifiers, offscreen
            // buttons and offscreen modifiers. They come first for gun A and then again with a B
            // suffix. Only the on-screen group has a pedal entry, so it holds eleven combos while
            // each of the others holds ten.
            cbButtonTrigger.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonTrigger"].Value);
            cbButtonPumpAction.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonPumpAction"].Value);
            cbButtonFrontLeft.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonFrontLeft"].Value);
            cbButtonRearLeft.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRearLeft"].Value);
            cbButtonFrontRight.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonFrontRight"].Value);
            cbButtonRearRight.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRearRight"].Value);
            cbButtonUp.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonUp"].Value);
            cbButtonDown.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonDown"].Value);
            cbButtonLeft.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonLeft"].Value);
            cbButtonRight.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRight"].Value);
            cbButtonPedal.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonPedal"].Value);

            // Each modifier combo pairs by name with a button combo in the group above; both are
            // plain indices into their combos' item lists.
            cbTriggerMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbTriggerMod"].Value);
            cbPumpActionMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbPumpActionMod"].Value);
            cbFrontLeftMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbFrontLeftMod"].Value);
            cbRearLeftMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRearLeftMod"].Value);
            cbFrontRightMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbFrontRightMod"].Value);
            cbRearRightMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRearRightMod"].Value);
            cbUpMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbUpMod"].Value);
            cbDownMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbDownMod"].Value);
            cbLeftMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbLeftMod"].Value);
            cbRightMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRightMod"].Value);

            cbButtonTriggerOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonTriggerOffscreen"].Value);
            cbButtonPumpActionOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonPumpActionOffscreen"].Value);
            cbButtonFrontLeftOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonFrontLeftOffscreen"].Value);
            cbButtonRearLeftOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRearLeftOffscreen"].Value);
            cbButtonFrontRightOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonFrontRightOffscreen"].Value);
            cbButtonRearRightOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRearRightOffscreen"].Value);
            cbButtonUpOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonUpOffscreen"].Value);
            cbButtonDownOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonDownOffscreen"].Value);
            cbButtonLeftOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonLeftOffscreen"].Value);
            cbButtonRightOffscreen.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRightOffscreen"].Value);

            cbTriggerOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbTriggerOffscreenMod"].Value);
            cbPumpActionOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbPumpActionOffscreenMod"].Value);
            cbFrontLeftOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbFrontLeftOffscreenMod"].Value);
            cbRearLeftOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRearLeftOffscreenMod"].Value);
            cbFrontRightOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbFrontRightOffscreenMod"].Value);
            cbRearRightOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRearRightOffscreenMod"].Value);
            cbUpOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbUpOffscreenMod"].Value);
            cbDownOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbDownOffscreenMod"].Value);
            cbLeftOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbLeftOffscreenMod"].Value);
            cbRightOffscreenMod.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRightOffscreenMod"].Value);

            // Gun B repeats the four groups with the same keys plus a B suffix, so the two halves
            // have to stay in step when a button is added.
            cbButtonTriggerB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonTriggerB"].Value);
            cbButtonPumpActionB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonPumpActionB"].Value);
            cbButtonFrontLeftB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonFrontLeftB"].Value);
            cbButtonRearLeftB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRearLeftB"].Value);
            cbButtonFrontRightB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonFrontRightB"].Value);
            cbButtonRearRightB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRearRightB"].Value);
            cbButtonUpB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonUpB"].Value);
            cbButtonDownB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonDownB"].Value);
            cbButtonLeftB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonLeftB"].Value);
            cbButtonRightB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRightB"].Value);
            cbButtonPedalB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonPedalB"].Value);

            cbTriggerModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbTriggerModB"].Value);
            cbPumpActionModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbPumpActionModB"].Value);
            cbFrontLeftModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbFrontLeftModB"].Value);
            cbRearLeftModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRearLeftModB"].Value);
            cbFrontRightModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbFrontRightModB"].Value);
            cbRearRightModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRearRightModB"].Value);
            cbUpModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbUpModB"].Value);
            cbDownModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbDownModB"].Value);
            cbLeftModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbLeftModB"].Value);
            cbRightModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRightModB"].Value);

            cbButtonTriggerOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonTriggerOffscreenB"].Value);
            cbButtonPumpActionOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonPumpActionOffscreenB"].Value);
            cbButtonFrontLeftOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonFrontLeftOffscreenB"].Value);
            cbButtonRearLeftOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRearLeftOffscreenB"].Value);
            cbButtonFrontRightOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonFrontRightOffscreenB"].Value);
            cbButtonRearRightOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRearRightOffscreenB"].Value);
            cbButtonUpOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonUpOffscreenB"].Value);
            cbButtonDownOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonDownOffscreenB"].Value);
            cbButtonLeftOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonLeftOffscreenB"].Value);
            cbButtonRightOffscreenB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbButtonRightOffscreenB"].Value);

            cbTriggerOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbTriggerOffscreenModB"].Value);
            cbPumpActionOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbPumpActionOffscreenModB"].Value);
            cbFrontLeftOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbFrontLeftOffscreenModB"].Value);
            cbRearLeftOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRearLeftOffscreenModB"].Value);
            cbFrontRightOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbFrontRightOffscreenModB"].Value);
            cbRearRightOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRearRightOffscreenModB"].Value);
            cbUpOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbUpOffscreenModB"].Value);
            cbDownOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbDownOffscreenModB"].Value);
            cbLeftOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbLeftOffscreenModB"].Value);
            cbRightOffscreenModB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbRightOffscreenModB"].Value);

            // The pedal enable flag and pedal id are separate from the pedal button mapping above,
            // and cbPedalID follows the same parse and range rule as the other combos.
            chkEnablePedal.Checked = ProfileConfig.AppSettings.Settings["chkEnablePedal"].Value == "1";
            cbPedalID.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbPedalID"].Value);

            chkEnablePedalB.Checked = ProfileConfig.AppSettings.Settings["chkEnablePedalB"].Value == "1";
            cbPedalIDB.SelectedIndex = Convert.ToInt16(ProfileConfig.AppSettings.Settings["cbPedalIDB"].Value);
        }

        /// <summary>
        /// Makes the profile chosen in cbProfile current: the main config's "profile" key, which the
        /// next start reads, then its settings into the form.
        /// </summary>
        private void btnSelectProfile_Click(object sender, EventArgs e)
        {
            // The combo index is the profile number, so item N names Profiles/ProfileN.Config and
            // item 0 the exe config.
            Profile = cbProfile.SelectedIndex.ToString();
            // The exe config is opened fresh rather than through ProfileConfig, because while a
            // numbered profile is current, ProfileConfig points at that profile's file, not the
            // exe's.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The "profile" key must already exist in the exe config; the indexer returns null for
            // a missing key, and .Value then throws.
            config.AppSettings.Settings["profile"].Value = Profile;
            // Modified mode writes back only the settings that changed.
            config.Save(ConfigurationSaveMode.Modified);
            // Passing false keeps the Profile just chosen. With true, and without ProfileOverride,
            // LoadConfigSettings would read the cached startup value of the profile key instead.
            LoadConfigSettings(false);
        }

        /// <summary>
        /// Copies the current profile's settings into the profile chosen in cbProfileCopyTo (0 is the
        /// exe's own config). The main config's "profile" key is the saved choice, not a setting, and
        /// is not copied.
        /// </summary>
        private void btnCopyProfile_Click(object sender, EventArgs e)
        {
            Configuration target;
            // Index 0 targets the exe's own config and N targets Profiles/ProfileN.Config, the
            // same mapping LoadConfigSettings uses.
            if (cbProfileCopyTo.SelectedIndex != 0)
            {
                var configMap = new ExeConfigurationFileMap { ExeConfigFilename = @"Profiles/Profile" + cbProfileCopyTo.SelectedIndex + ".Config" };
                target = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
            }
            else
            { target = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None); }

            // The source is ProfileConfig as held in memory, not the form's controls, so form
            // edits that were never written into ProfileConfig are not copied.
            foreach (KeyValueConfigurationElement setting in ProfileConfig.AppSettings.Settings)
            {
                if (setting.Key == "profile") continue;
                // Keys the target lacks are added and existing ones are overwritten. Keys that
                // only the target has are left in place, so the result is a merge rather than a
                // replacement.
                if (target.AppSettings.Settings[setting.Key] == null) target.AppSettings.Settings.Add(setting.Key, setting.Value);
                else target.AppSettings.Settings[setting.Key].Value = setting.Value;
            }
            // Copying neither switches profiles nor reloads the form. Copying onto the current
            // profile just rewrites the values it already holds.
            target.Save(ConfigurationSaveMode.Modified);
        }


    }
}
