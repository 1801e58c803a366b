/*
 * Copies values from the form's controls into the appSettings section of the Configuration
 * returned by ProfileConfig and writes it to disk, one save method per settings group (border,
 * general configuration, alignment, offset). Checkboxes and radio buttons are stored as "1" or
 * "0", combo boxes as their SelectedIndex text, and text boxes verbatim with no parsing. The
 * button handlers either call those save methods or read and write camera properties, either
 * through the lightguns owned by LightgunA or directly on videoSource1. Every key written must
 * already exist in the file: the settings indexer yields null for an unknown key, so setting
 * .Value on it throws.
 */
using System;
using System.Configuration;
using System.Management;
using System.Windows.Forms;
using AForge.Video.DirectShow;

namespace Lightgun
{
    public partial class Form1 : Form
    {            
        #region Form_Button Events
        /// <summary>
        /// Stores the border and overlay options, then saves with ConfigurationSaveMode.Modified,
        /// so only settings whose values changed are written back.
        /// </summary>
        private void SaveConfigSettingsBorder()
        {
            Configuration configs = ProfileConfig;
            // A checked box is stored as "1" and an unchecked one as "0".
            configs.AppSettings.Settings["chkHideTaskbar"].Value = chkHideTaskbar.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkShowPrimaryBorder"].Value = chkShowPrimaryBorder.Checked ? "1" : "0";
            configs.AppSettings.Settings["txtColorPrimaryR"].Value = txtColorPrimaryR.Text;
            configs.AppSettings.Settings["txtColorPrimaryG"].Value = txtColorPrimaryG.Text;
            configs.AppSettings.Settings["txtColorPrimaryB"].Value = txtColorPrimaryB.Text;
            configs.AppSettings.Settings["txtPrimaryBorderWidth"].Value = txtPrimaryBorderWidth.Text;
            // The stored key is chkShowSecondaryBorder while the control is
            // chkEnableSecondaryBorder. Key names are literal strings and are never derived from
            // control names, so renaming a control leaves its key unchanged.
            configs.AppSettings.Settings["chkShowSecondaryBorder"].Value = chkEnableSecondaryBorder.Checked ? "1" : "0";
            configs.AppSettings.Settings["txtColorSecondaryR"].Value = txtColorSecondaryR.Text;
            configs.AppSettings.Settings["txtColorSecondaryG"].Value = txtColorSecondaryG.Text;
            configs.AppSettings.Settings["txtColorSecondaryB"].Value = txtColorSecondaryB.Text;
            configs.AppSettings.Settings["txtSecondaryBorderWidth"].Value = txtSecondaryBorderWidth.Text;
            configs.AppSettings.Settings["chkShowBorderImage"].Value = chkShowBorderImage.Checked ? "1" : "0";
            // Path, process and monitor text are stored exactly as typed, so empty text becomes an
            // empty value.
            configs.AppSettings.Settings["txtBorderLocation"].Value = txtBorderLocation.Text;
            configs.AppSettings.Settings["txtProcess"].Value = txtProcess.Text;
            configs.AppSettings.Settings["txtBorderOffset"].Value = txtBorderOffset.Text;
            configs.AppSettings.Settings["txtSelectMonitorForBorder"].Value = txtSelectMonitorForBorder.Text;
            configs.AppSettings.Settings["chkForce43Border"].Value = chkForce43Border.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkCycle43Border"].Value = chkCycle43Border.Checked ? "1" : "0";
            // SelectedIndex is -1 when nothing is selected, so that case is stored as "-1". With a
            // selection the value is the position in the list, e.g. the third item gives "2".
            configs.AppSettings.Settings["cbBorderKey"].Value = cbBorderKey.SelectedIndex.ToString();
            configs.AppSettings.Settings["cbBorderKeyMod"].Value = cbBorderKeyMod.SelectedIndex.ToString();
            configs.AppSettings.Settings["chkAutoAdjustAlignmentBorder"].Value = chkAutoAdjustAlignmentBorder.Checked ? "1" : "0";
            configs.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Stores the camera, tracking, tray, calibration, lightgun type and recoil options in one
        /// pass, then saves everything.
        /// </summary>
        private void SaveConfigSettingsConfiguration()
        {
            Configuration configs = ProfileConfig;
            // The same two alignment keys are also written by SaveAlignment, so whichever method
            // runs last decides the stored values.
            configs.AppSettings.Settings["txtAdjustX"].Value = txtAdjustX.Text;
            configs.AppSettings.Settings["txtAdjustY"].Value = txtAdjustY.Text;
            configs.AppSettings.Settings["txtRes"].Value = txtRes.Text;
            configs.AppSettings.Settings["txtExposure"].Value = txtExposure.Text;
            // This text box is also filled by GetCameraZoom, so a zoom read from the camera
            // reaches the file only when this method runs afterwards.
            configs.AppSettings.Settings["txtCameraZoom"].Value = txtCameraZoom.Text;
            configs.AppSettings.Settings["txtCameraContrast"].Value = txtCameraContrast.Text;
            configs.AppSettings.Settings["txtCameraBrightness"].Value = txtCameraBrightness.Text;
            configs.AppSettings.Settings["txtBrightnessAdjust"].Value = txtBrightnessAdjust.Text;
            configs.AppSettings.Settings["chkEdgeClickReload"].Value = chkEdgeClickReload.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkStartInTray"].Value = chkStartInTray.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkMinimizeToTray"].Value = chkMinimizeToTray.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkAutoDetect"].Value = chkAutoDetect.Checked ? "1" : "0";
            // ManualTargetCamera is stored as it stands rather than read from a control on this
            // form.
            configs.AppSettings.Settings["SavedCameraName"].Value = ManualTargetCamera;
            configs.AppSettings.Settings["chkCloseMode"].Value = chkCloseMode.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkOnlyMatchWherePointing"].Value = chkOnlyMatchWherePointing.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkShowVideo"].Value = chkShowVideo.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkShowRectangle"].Value = chkShowRectangle.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkShowRawVideo"].Value = chkShowRawVideo.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkSleepEnabled"].Value = chkSleepEnabled.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkAutoStart"].Value = chkAutoStart.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkHideBorder"].Value = chkHideBorder.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkNewOffscreen"].Value = chkNewOffscreen.Checked ? "1" : "0";
            configs.AppSettings.Settings["txtSleepPeriod"].Value = txtSleepPeriod.Text;
            configs.AppSettings.Settings["txtHue"].Value = txtHue.Text;
            configs.AppSettings.Settings["txtSaturation"].Value = txtSaturation.Text;
            configs.AppSettings.Settings["txtWhiteBal"].Value = txtWhiteBal.Text;
            // Keys ending in B hold the second set of image values, alongside the unsuffixed first
            // set.
            configs.AppSettings.Settings["txtHueB"].Value = txtHueB.Text;
            configs.AppSettings.Settings["txtSaturationB"].Value = txtSaturationB.Text;
            configs.AppSettings.Settings["txtWhiteBalB"].Value = txtWhiteBalB.Text;
            configs.AppSettings.Settings["txtFilterRadius"].Value = txtFilterRadius.Text;
            configs.AppSettings.Settings["chkEnableCalibration"].Value = chkEnableCalibration.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkAutosaveCalibration"].Value = chkAutosaveCalibration.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkAutosaveCalibrationOnLightgun"].Value = chkAutosaveCalibrationOnLightgun.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkReadCalibration"].Value = chkReadCalibration.Checked ? "1" : "0";
            // As with the border keys, these store the list index rather than the item text, so
            // reordering the combo box items changes what a saved index means.
            configs.AppSettings.Settings["comboLightgunAType"].Value = comboLightgunAType.SelectedIndex.ToString();
            configs.AppSettings.Settings["comboLightgunBType"].Value = comboLightgunBType.SelectedIndex.ToString();
            configs.AppSettings.Settings["txtExposureB"].Value = txtExposureB.Text;
            configs.AppSettings.Settings["txtCameraContrastB"].Value = txtCameraContrastB.Text;
            configs.AppSettings.Settings["txtCameraBrightnessB"].Value = txtCameraBrightnessB.Text;
            configs.AppSettings.Settings["chkEnableJoystick"].Value = chkEnableJoystick.Checked ? "1" : "0";
            configs.AppSettings.Settings["chkToggleRecoil"].Value = chkToggleRecoil.Checked ? "1" : "0";

            // GangstaMode maps Auto to 0, Left to 1, Right to 2 and Off to 3. If none of the four
            // is checked, the stored value is left as it was. If more than one were checked, the
            // later test wins.
            if (radGangstaAuto.Checked) configs.AppSettings.Settings["GangstaMode"].Value = "0";
            if (radGangstaLeft.Checked) configs.AppSettings.Settings["GangstaMode"].Value = "1";
            if (radGangstaRight.Checked) configs.AppSettings.Settings["GangstaMode"].Value = "2";
            if (radGangstaOff.Checked) configs.AppSettings.Settings["GangstaMode"].Value = "3";

            // Unlike the other save methods, this one uses ConfigurationSaveMode.Full, which
            // writes all properties rather than only changed ones.
            configs.Save(ConfigurationSaveMode.Full);
        }

        /// <summary>
        /// Stores just the two alignment adjustments, leaving every other setting as it was, and
        /// saves only modified values.
        /// </summary>
        private void SaveAlignment()
        {
            Configuration configs = ProfileConfig;
            configs.AppSettings.Settings["txtAdjustX"].Value = txtAdjustX.Text;
            configs.AppSettings.Settings["txtAdjustY"].Value = txtAdjustY.Text;
            configs.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Stores the offset and ratio values, the sight offset, the unit choice and the screen
        /// size, followed by six numbered alignment slots of five keys each (X offset, X ratio, Y
        /// offset, Y ratio, description).
        /// </summary>
        private void SaveConfigSettingsOffset()
        {
            Configuration configs = ProfileConfig;
            configs.AppSettings.Settings["txtXOffset"].Value = txtXOffset.Text;
            configs.AppSettings.Settings["txtXRatio"].Value = txtXRatio.Text;
            configs.AppSettings.Settings["txtYOffset"].Value = txtYOffset.Text;
            configs.AppSettings.Settings["txtYRatio"].Value = txtYRatio.Text;
            configs.AppSettings.Settings["txtYSightOffset"].Value = txtYSightOffset.Text;
            configs.AppSettings.Settings["chkEnableSightOffset"].Value = chkEnableSightOffset.Checked ? "1" : "0";
            // Only whether radInches is checked is stored, so "0" means some other unit option was
            // chosen, without saying which one.
            configs.AppSettings.Settings["radInches"].Value = radInches.Checked ? "1" : "0";
            configs.AppSettings.Settings["txtTvDiag"].Value = txtTvDiag.Text;
            configs.AppSettings.Settings["txtTvHeight"].Value = txtTvHeight.Text;
            // Slot 1 uses txtOffsetX1 and txtOffsetY1, while the unnumbered fields above use
            // txtXOffset and txtYOffset. The two naming schemes differ, and each key must match
            // its own existing entry.
            configs.AppSettings.Settings["txtOffsetX1"].Value = txtOffsetX1.Text;
            configs.AppSettings.Settings["txtXRatio1"].Value = txtXRatio1.Text;
            configs.AppSettings.Settings["txtOffsetY1"].Value = txtOffsetY1.Text;
            configs.AppSettings.Settings["txtYRatio1"].Value = txtYRatio1.Text;
            configs.AppSettings.Settings["txtAlignmentDescription1"].Value = txtAlignmentDescription1.Text;
            configs.AppSettings.Settings["txtOffsetX2"].Value = txtOffsetX2.Text;
            configs.AppSettings.Settings["txtXRatio2"].Value = txtXRatio2.Text;
            configs.AppSettings.Settings["txtOffsetY2"].Value = txtOffsetY2.Text;
            configs.AppSettings.Settings["txtYRatio2"].Value = txtYRatio2.Text;
            configs.AppSettings.Settings["txtAlignmentDescription2"].Value = txtAlignmentDescription2.Text;
            configs.AppSettings.Settings["txtOffsetX3"].Value = txtOffsetX3.Text;
            configs.AppSettings.Settings["txtXRatio3"].Value = txtXRatio3.Text;
            configs.AppSettings.Settings["txtOffsetY3"].Value = txtOffsetY3.Text;
            configs.AppSettings.Settings["txtYRatio3"].Value = txtYRatio3.Text;
            configs.AppSettings.Settings["txtAlignmentDescription3"].Value = txtAlignmentDescription3.Text;
            configs.AppSettings.Settings["txtOffsetX4"].Value = txtOffsetX4.Text;
            configs.AppSettings.Settings["txtXRatio4"].Value = txtXRatio4.Text;
            configs.AppSettings.Settings["txtOffsetY4"].Value = txtOffsetY4.Text;
            configs.AppSettings.Settings["txtYRatio4"].Value = txtYRatio4.Text;
            configs.AppSettings.Settings["txtAlignmentDescription4"].Value = txtAlignmentDescription4.Text;
            configs.AppSettings.Settings["txtOffsetX5"].Value = txtOffsetX5.Text;
            configs.AppSettings.Settings["txtXRatio5"].Value = txtXRatio5.Text;
            configs.AppSettings.Settings["txtOffsetY5"].Value = txtOffsetY5.Text;
            configs.AppSettings.Settings["txtYRatio5"].Value = txtYRatio5.Text;
            configs.AppSettings.Settings["txtAlignmentDescription5"].Value = txtAlignmentDescription5.Text;
            configs.AppSettings.Settings["txtOffsetX6"].Value = txtOffsetX6.Text;
            configs.AppSettings.Settings["txtXRatio6"].Value = txtXRatio6.Text;
            configs.AppSettings.Settings["txtOffsetY6"].Value = txtOffsetY6.Text;
            configs.AppSettings.Settings["txtYRatio6"].Value = txtYRatio6.Text;
            configs.AppSettings.Settings["txtAlignmentDescription6"].Value = txtAlignmentDescription6.Text;
            configs.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Saves only the border group when its button is pressed.
        /// </summary>
        private void btnSaveBorderSettings_Click(System.Object sender, System.EventArgs e)
        {
            SaveConfigSettingsBorder();
        }

        /// <summary>
        /// Saves the general configuration group, in full mode.
        /// </summary>
        private void btnSaveConfigSettings_Click(System.Object sender, System.EventArgs e)
        {
            SaveConfigSettingsConfiguration();
        }

        /// <summary>
        /// Each lightgun in listLightguns whose owner is LightgunA opens its camera controls, so
        /// two such entries would open two dialogs. Lightguns owned by anyone else are skipped.
        /// </summary>
        private void btnCameraControls_Click(System.Object sender, System.EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                    lightgun.LaunchCameraControls();
            }
        }

        /// <summary>
        /// Saves the offset and alignment slot group.
        /// </summary>
        private void btnSaveOffsetSettings_Click(System.Object sender, System.EventArgs e)
        {
            SaveConfigSettingsOffset();
        }

        /// <summary>
        /// The handler is empty, so pressing this button has no effect.
        /// </summary>
        private void btnGetFingerprint_Click(System.Object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Image Adjust

        /// <summary>
        /// Asks each LightgunA lightgun to read its contrast, then copies the lightgun's
        /// stringCameraContrast into the text box. If several lightguns match, the text shows the
        /// last one read.
        /// </summary>
        private void btnGetCameraContrast_Click(System.Object sender, System.EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                {
                    lightgun.GetCameraContrast();
                    this.txtCameraContrast.Text = lightgun.stringCameraContrast;
                }
            }
        }

        /// <summary>
        /// The text is assigned to the lightgun's stringCameraContrast before SetCameraContrast is
        /// called. The call takes no argument, so that field is the only value this handler gives
        /// it, and swapping the two steps would send the old value.
        /// </summary>
        private void btnSetCameraContrast_Click(System.Object sender, System.EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                {
                    lightgun.stringCameraContrast = this.txtCameraContrast.Text;
                    lightgun.SetCameraContrast();
                }
            }
        }

        /// <summary>
        /// Brightness follows the same read-then-copy pattern as contrast, limited to LightgunA
        /// lightguns.
        /// </summary>
        private void btnGetCameraBrightness_Click(System.Object sender, System.EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                {
                    lightgun.GetCameraBrightness();
                    this.txtCameraBrightness.Text = lightgun.stringCameraBrightness;
                }
            }
        }

        /// <summary>
        /// As with contrast, the text is assigned to the lightgun's field first, and only then is
        /// SetCameraBrightness called to apply it.
        /// </summary>
        private void btnSetCameraBrightness_Click(System.Object sender, System.EventArgs e)
        {
            foreach (LorlevikLightgun lightgun in listLightguns)
            {
                if (lightgun.lightgunOwner == LorlevikLightgun.Owner.LightgunA)
                {
                    lightgun.stringCameraBrightness = txtCameraBrightness.Text;
                    lightgun.SetCameraBrightness();
                }
            }
        }

        private void btnGetCameraSharpness_Click(System.Object sender, System.EventArgs e)
        {
            GetCameraSharpness();
        }

        /// <summary>
        /// Reads sharpness through the video processing interface of videoSource1 itself rather
        /// than through a lightgun. Only the integer value is shown; the returned flags and the
        /// call's result are not used.
        /// </summary>
        private void GetCameraSharpness()
        {
            int value;
            VideoProcAmpFlags flags;
            videoSource1.GetVideoProperty(VideoProcAmpProperty.Sharpness, out value, out flags);
            this.txtCameraSharpness.Text = value.ToString();
        }

        private void btnSetCameraSharpness_Click(System.Object sender, System.EventArgs e)
        {
            SetCameraSharpness();
        }

        private void SetCameraSharpness()
        {
            // Text that is empty, not a number or outside -32768 to 32767 is not sent.
            short val;
            // For example, "40" parses and is sent, while "abc" or "40000" fails and the method
            // returns without touching the camera.
            if (!short.TryParse(txtCameraSharpness.Text, out val))
            {
                return;
            }
            // The parsed short widens to the int parameter. The Manual flag asks the device to use
            // this fixed value rather than adjust sharpness automatically.
            videoSource1.SetVideoProperty(VideoProcAmpProperty.Sharpness, val, VideoProcAmpFlags.Manual);
        }

        /// <summary>
        /// Empty handler; clicking the label does nothing.
        /// </summary>
        private void label36_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Empty handler; toggling this checkbox runs no code here.
        /// </summary>
        private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void btnGetCameraZoom_Click(System.Object sender, EventArgs e)
        {
            GetCameraZoom();
        }

        /// <summary>
        /// Zoom is read through the camera control interface, not the video processing one used for
        /// sharpness, so it takes CameraControlProperty and CameraControlFlags. Only the value
        /// reaches the text box.
        /// </summary>
        private void GetCameraZoom()
        {
            int value;
            CameraControlFlags flags;
            videoSource1.GetCameraProperty(CameraControlProperty.Zoom, out value, out flags);
            this.txtCameraZoom.Text = value.ToString();
        }

        private void btnSetCameraZoom_Click(System.Object sender, EventArgs e)
        {
            SetCameraZoom();
        }

        private void SetCameraZoom()
        {
            // Text that is empty, not a number or out of range is skipped.
            short val;
            if (short.TryParse(txtCameraZoom.Text, out val))
            {
                // The value is applied with the Manual flag, the same way SetCameraSharpness
                // applies sharpness.
                videoSource1.SetCameraProperty(CameraControlProperty.Zoom, val, CameraControlFlags.Manual);
            }
        }
        #endregion
   }
}
