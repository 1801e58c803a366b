/*
 * Configures form controls, many of them hidden, plus the timers, firmware file dialog, tray icon
 * and form event handlers, then ends initialization and resumes layout on the tabs, panels and
 * picture boxes.
 */
using AForge.Imaging;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using TurboJpegWrapper;
using Lightgun.Properties;
using System.Security.Cryptography;
using ArduinoUploader;
using ArduinoUploader.Hardware;
using System.Management;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.Runtime.CompilerServices;
using AForge.Math;


namespace Lightgun
{
    public partial class Form1 : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Its closing ResumeLayout and EndInit calls require the controls to already exist with
        /// layout suspended.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            // 
            // chkAutosaveCalibrationOnLightgun
            // 
            this.chkAutosaveCalibrationOnLightgun.Name = "chkAutosaveCalibrationOnLightgun";
            this.chkAutosaveCalibrationOnLightgun.Size = new System.Drawing.Size(218, 20);
            this.chkAutosaveCalibrationOnLightgun.TabIndex = 292;
            this.chkAutosaveCalibrationOnLightgun.Text = "Autosave calibration on lightgun";
            this.chkAutosaveCalibrationOnLightgun.UseVisualStyleBackColor = true;
            this.chkAutosaveCalibrationOnLightgun.Visible = false;
            // 
            // chkAutosaveCalibration
            // 
            this.chkAutosaveCalibration.AutoSize = true;
            this.chkAutosaveCalibration.Checked = true;
            this.chkAutosaveCalibration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutosaveCalibration.Location = new System.Drawing.Point(331, 541);
            this.chkAutosaveCalibration.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAutosaveCalibration.Name = "chkAutosaveCalibration";
            this.chkAutosaveCalibration.Size = new System.Drawing.Size(191, 20);
            this.chkAutosaveCalibration.TabIndex = 291;
            this.chkAutosaveCalibration.Text = "Autosave calibration in app";
            this.chkAutosaveCalibration.UseVisualStyleBackColor = true;
            this.chkAutosaveCalibration.Visible = false;
            // 
            // chkHideBorder
            // 
            this.chkHideBorder.AutoSize = true;
            this.chkHideBorder.Location = new System.Drawing.Point(467, 573);
            this.chkHideBorder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkHideBorder.Name = "chkHideBorder";
            this.chkHideBorder.Size = new System.Drawing.Size(191, 20);
            this.chkHideBorder.TabIndex = 290;
            this.chkHideBorder.Text = "Hide Border when sleeping";
            this.chkHideBorder.UseVisualStyleBackColor = true;
            this.chkHideBorder.Visible = false;
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(171, 636);
            this.chkAutoStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(229, 20);
            this.chkAutoStart.TabIndex = 289;
            this.chkAutoStart.Text = "AutoStart Lorlevik Lightgun on load";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.Visible = false;
            // 
            // btnTestOnOff
            // 
            this.btnTestOnOff.Location = new System.Drawing.Point(508, 573);
            this.btnTestOnOff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnTestOnOff.Name = "btnTestOnOff";
            this.btnTestOnOff.Size = new System.Drawing.Size(97, 23);
            this.btnTestOnOff.TabIndex = 288;
            this.btnTestOnOff.Text = "Auto Manual";
            this.btnTestOnOff.UseVisualStyleBackColor = true;
            this.btnTestOnOff.Visible = false;
            // 
            // btnTestManual
            // 
            this.btnTestManual.Location = new System.Drawing.Point(303, 629);
            this.btnTestManual.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnTestManual.Name = "btnTestManual";
            this.btnTestManual.Size = new System.Drawing.Size(97, 23);
            this.btnTestManual.TabIndex = 287;
            this.btnTestManual.Text = "Test Manual";
            this.btnTestManual.UseVisualStyleBackColor = true;
            this.btnTestManual.Visible = false;
            // 
            // btnTestAuto
            // 
            this.btnTestAuto.Location = new System.Drawing.Point(528, 583);
            this.btnTestAuto.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnTestAuto.Name = "btnTestAuto";
            this.btnTestAuto.Size = new System.Drawing.Size(97, 23);
            this.btnTestAuto.TabIndex = 286;
            this.btnTestAuto.Text = "Test Auto";
            this.btnTestAuto.UseVisualStyleBackColor = true;
            this.btnTestAuto.Visible = false;
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(1089, 536);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(42, 16);
            this.label161.TabIndex = 285;
            this.label161.Text = "Zoom";
            this.label161.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(117, 609);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(42, 16);
            this.label37.TabIndex = 284;
            this.label37.Text = "Zoom";
            this.label37.Visible = false;
            // 
            // btnRefreshCameraList
            // 
            this.btnRefreshCameraList.Location = new System.Drawing.Point(332, 515);
            this.btnRefreshCameraList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRefreshCameraList.Name = "btnRefreshCameraList";
            this.btnRefreshCameraList.Size = new System.Drawing.Size(149, 23);
            this.btnRefreshCameraList.TabIndex = 283;
            this.btnRefreshCameraList.Text = "Refresh Camera List";
            this.btnRefreshCameraList.UseVisualStyleBackColor = true;
            this.btnRefreshCameraList.Visible = false;
            // 
            // chkReadCalibration
            // 
            this.chkReadCalibration.AutoSize = true;
            this.chkReadCalibration.Checked = true;
            this.chkReadCalibration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReadCalibration.Location = new System.Drawing.Point(64, 639);
            this.chkReadCalibration.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkReadCalibration.Name = "chkReadCalibration";
            this.chkReadCalibration.Size = new System.Drawing.Size(267, 20);
            this.chkReadCalibration.TabIndex = 282;
            this.chkReadCalibration.Text = "Read Calibration From Lightgun On Start";
            this.chkReadCalibration.UseVisualStyleBackColor = true;
            this.chkReadCalibration.Visible = false;
            // 
            // btnBurnCamera
            // 
            this.btnBurnCamera.Location = new System.Drawing.Point(488, 520);
            this.btnBurnCamera.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBurnCamera.Name = "btnBurnCamera";
            this.btnBurnCamera.Size = new System.Drawing.Size(91, 49);
            this.btnBurnCamera.TabIndex = 281;
            this.btnBurnCamera.Text = "Burn To Lightgun";
            this.btnBurnCamera.UseVisualStyleBackColor = true;
            this.btnBurnCamera.Visible = false;
            // 
            // btnReadCal
            // 
            this.btnReadCal.Location = new System.Drawing.Point(311, 506);
            this.btnReadCal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReadCal.Name = "btnReadCal";
            this.btnReadCal.Size = new System.Drawing.Size(91, 49);
            this.btnReadCal.TabIndex = 274;
            this.btnReadCal.Text = "Read From Lightgun";
            this.btnReadCal.UseVisualStyleBackColor = true;
            this.btnReadCal.Visible = false;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(464, 583);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(136, 16);
            this.label83.TabIndex = 280;
            this.label83.Text = "physically misaligned";
            this.label83.Visible = false;
            // 
            // chkAutoDetect
            // 
            this.chkAutoDetect.AutoSize = true;
            this.chkAutoDetect.Checked = true;
            this.chkAutoDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoDetect.Location = new System.Drawing.Point(123, 510);
            this.chkAutoDetect.Margin = new System.Windows.Forms.Padding(4);
            this.chkAutoDetect.Name = "chkAutoDetect";
            this.chkAutoDetect.Size = new System.Drawing.Size(149, 20);
            this.chkAutoDetect.TabIndex = 275;
            this.chkAutoDetect.Text = "Auto Detect Camera";
            this.chkAutoDetect.UseVisualStyleBackColor = true;
            this.chkAutoDetect.Visible = false;
            // 
            // btnBurnCal
            // 
            this.btnBurnCal.Location = new System.Drawing.Point(431, 581);
            this.btnBurnCal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBurnCal.Name = "btnBurnCal";
            this.btnBurnCal.Size = new System.Drawing.Size(91, 49);
            this.btnBurnCal.TabIndex = 272;
            this.btnBurnCal.Text = "Burn To Lightgun";
            this.btnBurnCal.UseVisualStyleBackColor = true;
            this.btnBurnCal.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(537, 577);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 16);
            this.label21.TabIndex = 279;
            this.label21.Text = "Adjust if camera";
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(227, 636);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(71, 16);
            this.label20.TabIndex = 278;
            this.label20.Text = "Y Adjust %";
            this.label20.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(227, 606);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 16);
            this.label19.TabIndex = 277;
            this.label19.Text = "X Adjust %";
            this.label19.Visible = false;
            // 
            // txtAdjustY
            // 
            this.txtAdjustY.Location = new System.Drawing.Point(315, 633);
            this.txtAdjustY.Margin = new System.Windows.Forms.Padding(4);
            this.txtAdjustY.Name = "txtAdjustY";
            this.txtAdjustY.Size = new System.Drawing.Size(109, 22);
            this.txtAdjustY.TabIndex = 273;
            this.txtAdjustY.Visible = false;
            // 
            // txtAdjustX
            // 
            this.txtAdjustX.Location = new System.Drawing.Point(315, 604);
            this.txtAdjustX.Margin = new System.Windows.Forms.Padding(4);
            this.txtAdjustX.Name = "txtAdjustX";
            this.txtAdjustX.Size = new System.Drawing.Size(109, 22);
            this.txtAdjustX.TabIndex = 271;
            this.txtAdjustX.Visible = false;
            // 
            // camera1Combo
            // 
            this.camera1Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.camera1Combo.FormattingEnabled = true;
            this.camera1Combo.Location = new System.Drawing.Point(332, 594);
            this.camera1Combo.Margin = new System.Windows.Forms.Padding(4);
            this.camera1Combo.Name = "camera1Combo";
            this.camera1Combo.Size = new System.Drawing.Size(255, 24);
            this.camera1Combo.TabIndex = 276;
            this.camera1Combo.Visible = false;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(445, 545);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(122, 16);
            this.label101.TabIndex = 270;
            this.label101.Text = "Camera Resolution";
            this.label101.Visible = false;
            // 
            // btnSetCameraZoom
            // 
            this.btnSetCameraZoom.Location = new System.Drawing.Point(296, 524);
            this.btnSetCameraZoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetCameraZoom.Name = "btnSetCameraZoom";
            this.btnSetCameraZoom.Size = new System.Drawing.Size(53, 23);
            this.btnSetCameraZoom.TabIndex = 253;
            this.btnSetCameraZoom.Text = "Set";
            this.btnSetCameraZoom.UseVisualStyleBackColor = true;
            this.btnSetCameraZoom.Visible = false;
            // 
            // btnGetCameraZoom
            // 
            this.btnGetCameraZoom.Location = new System.Drawing.Point(1138, 599);
            this.btnGetCameraZoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetCameraZoom.Name = "btnGetCameraZoom";
            this.btnGetCameraZoom.Size = new System.Drawing.Size(53, 23);
            this.btnGetCameraZoom.TabIndex = 252;
            this.btnGetCameraZoom.Text = "Get";
            this.btnGetCameraZoom.UseVisualStyleBackColor = true;
            this.btnGetCameraZoom.Visible = false;
            // 
            // txtCameraZoom
            // 
            this.txtCameraZoom.Location = new System.Drawing.Point(1138, 536);
            this.txtCameraZoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCameraZoom.Name = "txtCameraZoom";
            this.txtCameraZoom.Size = new System.Drawing.Size(100, 22);
            this.txtCameraZoom.TabIndex = 251;
            this.txtCameraZoom.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(276, 564);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 266;
            this.label4.Text = "Minimum Move %";
            this.label4.Visible = false;
            // 
            // txtJitter
            // 
            this.txtJitter.Location = new System.Drawing.Point(401, 564);
            this.txtJitter.Margin = new System.Windows.Forms.Padding(4);
            this.txtJitter.Name = "txtJitter";
            this.txtJitter.Size = new System.Drawing.Size(65, 22);
            this.txtJitter.TabIndex = 265;
            this.txtJitter.Text = "0.5";
            this.txtJitter.Visible = false;
            // 
            // chkAntiJitter
            // 
            this.chkAntiJitter.AutoSize = true;
            this.chkAntiJitter.Location = new System.Drawing.Point(401, 529);
            this.chkAntiJitter.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkAntiJitter.Name = "chkAntiJitter";
            this.chkAntiJitter.Size = new System.Drawing.Size(82, 20);
            this.chkAntiJitter.TabIndex = 264;
            this.chkAntiJitter.Text = "Anti Jitter";
            this.chkAntiJitter.UseVisualStyleBackColor = true;
            this.chkAntiJitter.Visible = false;
            // 
            // chkCloseMode
            // 
            this.chkCloseMode.AutoSize = true;
            this.chkCloseMode.Location = new System.Drawing.Point(189, 502);
            this.chkCloseMode.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkCloseMode.Name = "chkCloseMode";
            this.chkCloseMode.Size = new System.Drawing.Size(102, 20);
            this.chkCloseMode.TabIndex = 250;
            this.chkCloseMode.Text = "Close Mode";
            this.chkCloseMode.UseVisualStyleBackColor = true;
            this.chkCloseMode.Visible = false;
            // 
            // cbRes
            // 
            this.cbRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRes.FormattingEnabled = true;
            this.cbRes.Location = new System.Drawing.Point(311, 567);
            this.cbRes.Margin = new System.Windows.Forms.Padding(4);
            this.cbRes.Name = "cbRes";
            this.cbRes.Size = new System.Drawing.Size(313, 24);
            this.cbRes.TabIndex = 263;
            this.cbRes.Visible = false;
            // 
            // videoSourcePlayer1
            // 
            this.videoSourcePlayer1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.videoSourcePlayer1.ForeColor = System.Drawing.Color.White;
            this.videoSourcePlayer1.Location = new System.Drawing.Point(27, 455);
            this.videoSourcePlayer1.Margin = new System.Windows.Forms.Padding(4);
            this.videoSourcePlayer1.Name = "videoSourcePlayer1";
            this.videoSourcePlayer1.Size = new System.Drawing.Size(320, 240);
            this.videoSourcePlayer1.TabIndex = 184;
            this.videoSourcePlayer1.VideoSource = null;
            this.videoSourcePlayer1.Visible = false;
            // 
            // chkEdgeClickReload
            // 
            this.chkEdgeClickReload.AutoSize = true;
            this.chkEdgeClickReload.Location = new System.Drawing.Point(691, 430);
            this.chkEdgeClickReload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkEdgeClickReload.Name = "chkEdgeClickReload";
            this.chkEdgeClickReload.Size = new System.Drawing.Size(188, 20);
            this.chkEdgeClickReload.TabIndex = 183;
            this.chkEdgeClickReload.Text = "Offscreen Reload Enabled";
            this.chkEdgeClickReload.UseVisualStyleBackColor = true;
            this.chkEdgeClickReload.Visible = false;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(24, 112);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(240, 16);
            this.label112.TabIndex = 182;
            this.label112.Text = "https://www.sindenlightgun.example/support";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(24, 82);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(168, 16);
            this.label146.TabIndex = 180;
            this.label146.Text = "Please go here for support:";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(24, 50);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(97, 16);
            this.label145.TabIndex = 179;
            this.label145.Text = "Version V2.08d";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(24, 23);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(187, 16);
            this.label113.TabIndex = 176;
            this.label113.Text = "© Lorlevik Technology Ltd 2025";
            // 
            // chk3Dtracking
            // 
            this.chk3Dtracking.AutoSize = true;
            this.chk3Dtracking.Location = new System.Drawing.Point(913, 249);
            this.chk3Dtracking.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk3Dtracking.Name = "chk3Dtracking";
            this.chk3Dtracking.Size = new System.Drawing.Size(102, 20);
            this.chk3Dtracking.TabIndex = 175;
            this.chk3Dtracking.Text = "3D Tracking";
            this.chk3Dtracking.UseVisualStyleBackColor = true;
            this.chk3Dtracking.Visible = false;
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(1153, 258);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(53, 16);
            this.lblPercent.TabIndex = 174;
            this.lblPercent.Text = "Percent";
            this.lblPercent.Visible = false;
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(1149, 230);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(42, 16);
            this.lblAngle.TabIndex = 173;
            this.lblAngle.Text = "Angle";
            this.lblAngle.Visible = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(1065, 258);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(53, 16);
            this.label52.TabIndex = 172;
            this.label52.Text = "Percent";
            this.label52.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(1065, 230);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(42, 16);
            this.label51.TabIndex = 171;
            this.label51.Text = "Angle";
            this.label51.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(1007, 510);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(243, 16);
            this.label15.TabIndex = 170;
            this.label15.Text = "Camera Resolution (set from dropdown)";
            this.label15.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(879, 284);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(195, 16);
            this.label14.TabIndex = 169;
            this.label14.Text = "Frame Process Time (average)";
            this.label14.Visible = false;
            // 
            // chkFlipImage
            // 
            this.chkFlipImage.AutoSize = true;
            this.chkFlipImage.Location = new System.Drawing.Point(1011, 569);
            this.chkFlipImage.Margin = new System.Windows.Forms.Padding(4);
            this.chkFlipImage.Name = "chkFlipImage";
            this.chkFlipImage.Size = new System.Drawing.Size(169, 20);
            this.chkFlipImage.TabIndex = 168;
            this.chkFlipImage.Text = "Camera is upside down";
            this.chkFlipImage.UseVisualStyleBackColor = true;
            this.chkFlipImage.Visible = false;
            // 
            // lblSpeed2
            // 
            this.lblSpeed2.AutoSize = true;
            this.lblSpeed2.Location = new System.Drawing.Point(1109, 284);
            this.lblSpeed2.Name = "lblSpeed2";
            this.lblSpeed2.Size = new System.Drawing.Size(25, 16);
            this.lblSpeed2.TabIndex = 167;
            this.lblSpeed2.Text = "ms";
            this.lblSpeed2.Visible = false;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(895, 494);
            this.lblCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(41, 16);
            this.lblCount.TabIndex = 166;
            this.lblCount.Text = "Count";
            this.lblCount.Visible = false;
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(895, 462);
            this.lblSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(48, 16);
            this.lblSpeed.TabIndex = 165;
            this.lblSpeed.Text = "Speed";
            this.lblSpeed.Visible = false;
            // 
            // lblCorner
            // 
            this.lblCorner.AutoSize = true;
            this.lblCorner.Location = new System.Drawing.Point(899, 430);
            this.lblCorner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCorner.Name = "lblCorner";
            this.lblCorner.Size = new System.Drawing.Size(80, 16);
            this.lblCorner.TabIndex = 164;
            this.lblCorner.Text = "Coordinates";
            this.lblCorner.Visible = false;
            // 
            // txtRes
            // 
            this.txtRes.Location = new System.Drawing.Point(933, 505);
            this.txtRes.Margin = new System.Windows.Forms.Padding(4);
            this.txtRes.Name = "txtRes";
            this.txtRes.Size = new System.Drawing.Size(68, 22);
            this.txtRes.TabIndex = 163;
            this.txtRes.Text = "3";
            this.txtRes.Visible = false;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(723, 476);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(180, 16);
            this.label100.TabIndex = 162;
            this.label100.Text = "This tab is intentionally blank.";
            this.label100.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(723, 580);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(165, 20);
            this.checkBox1.TabIndex = 161;
            this.checkBox1.Text = "Onboard LED Enabled";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(586, 197);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(57, 16);
            this.label76.TabIndex = 160;
            this.label76.Text = "Function";
            this.label76.Visible = false;
            // 
            // txtSerialResponse
            // 
            this.txtSerialResponse.Location = new System.Drawing.Point(189, 455);
            this.txtSerialResponse.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSerialResponse.Name = "txtSerialResponse";
            this.txtSerialResponse.Size = new System.Drawing.Size(367, 22);
            this.txtSerialResponse.TabIndex = 159;
            this.txtSerialResponse.Visible = false;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(187, 426);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(70, 16);
            this.label75.TabIndex = 158;
            this.label75.Text = "Response";
            this.label75.Visible = false;
            // 
            // btnSendSerial
            // 
            this.btnSendSerial.Location = new System.Drawing.Point(625, 416);
            this.btnSendSerial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSendSerial.Name = "btnSendSerial";
            this.btnSendSerial.Size = new System.Drawing.Size(153, 23);
            this.btnSendSerial.TabIndex = 157;
            this.btnSendSerial.Text = "Send Serial";
            this.btnSendSerial.UseVisualStyleBackColor = true;
            this.btnSendSerial.Visible = false;
            this.btnSendSerial.Click += new System.EventHandler(this.btnSendSerial_Click);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(654, 372);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(28, 16);
            this.label74.TabIndex = 156;
            this.label74.Text = "187";
            this.label74.Visible = false;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(654, 162);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(28, 16);
            this.label73.TabIndex = 155;
            this.label73.Text = "170";
            this.label73.Visible = false;
            // 
            // txtCustomSerial4
            // 
            this.txtCustomSerial4.Location = new System.Drawing.Point(654, 304);
            this.txtCustomSerial4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCustomSerial4.Name = "txtCustomSerial4";
            this.txtCustomSerial4.Size = new System.Drawing.Size(100, 22);
            this.txtCustomSerial4.TabIndex = 154;
            this.txtCustomSerial4.Text = "0";
            this.txtCustomSerial4.Visible = false;
            // 
            // txtCustomSerial5
            // 
            this.txtCustomSerial5.Location = new System.Drawing.Point(654, 339);
            this.txtCustomSerial5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCustomSerial5.Name = "txtCustomSerial5";
            this.txtCustomSerial5.Size = new System.Drawing.Size(100, 22);
            this.txtCustomSerial5.TabIndex = 153;
            this.txtCustomSerial5.Text = "0";
            this.txtCustomSerial5.Visible = false;
            // 
            // txtCustomSerial2
            // 
            this.txtCustomSerial2.Location = new System.Drawing.Point(654, 231);
            this.txtCustomSerial2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCustomSerial2.Name = "txtCustomSerial2";
            this.txtCustomSerial2.Size = new System.Drawing.Size(100, 22);
            this.txtCustomSerial2.TabIndex = 152;
            this.txtCustomSerial2.Text = "0";
            this.txtCustomSerial2.Visible = false;
            // 
            // txtCustomSerial3
            // 
            this.txtCustomSerial3.Location = new System.Drawing.Point(654, 267);
            this.txtCustomSerial3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCustomSerial3.Name = "txtCustomSerial3";
            this.txtCustomSerial3.Size = new System.Drawing.Size(100, 22);
            this.txtCustomSerial3.TabIndex = 151;
            this.txtCustomSerial3.Text = "0";
            this.txtCustomSerial3.Visible = false;
            // 
            // txtCustomSerial1
            // 
            this.txtCustomSerial1.Location = new System.Drawing.Point(654, 197);
            this.txtCustomSerial1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtCustomSerial1.Name = "txtCustomSerial1";
            this.txtCustomSerial1.Size = new System.Drawing.Size(100, 22);
            this.txtCustomSerial1.TabIndex = 0;
            this.txtCustomSerial1.Text = "150";
            this.txtCustomSerial1.Visible = false;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(622, 105);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(125, 16);
            this.label72.TabIndex = 149;
            this.label72.Text = "Send Custom Serial";
            this.label72.Visible = false;
            // 
            // chkEdgeReload
            // 
            this.chkEdgeReload.AutoSize = true;
            this.chkEdgeReload.Location = new System.Drawing.Point(748, 457);
            this.chkEdgeReload.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkEdgeReload.Name = "chkEdgeReload";
            this.chkEdgeReload.Size = new System.Drawing.Size(140, 20);
            this.chkEdgeReload.TabIndex = 148;
            this.chkEdgeReload.Text = "Edge Auto Reload";
            this.chkEdgeReload.UseVisualStyleBackColor = true;
            this.chkEdgeReload.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(979, 436);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 16);
            this.label32.TabIndex = 147;
            this.label32.Text = "Brightness Adjust";
            this.label32.Visible = false;
            // 
            // txtBrightnessAdjust
            // 
            this.txtBrightnessAdjust.Location = new System.Drawing.Point(1104, 434);
            this.txtBrightnessAdjust.Margin = new System.Windows.Forms.Padding(4);
            this.txtBrightnessAdjust.Name = "txtBrightnessAdjust";
            this.txtBrightnessAdjust.Size = new System.Drawing.Size(72, 22);
            this.txtBrightnessAdjust.TabIndex = 146;
            this.txtBrightnessAdjust.Text = "1.005";
            this.txtBrightnessAdjust.Visible = false;
            // 
            // pbRaw
            // 
            this.pbRaw.Location = new System.Drawing.Point(831, 133);
            this.pbRaw.Margin = new System.Windows.Forms.Padding(4);
            this.pbRaw.Name = "pbRaw";
            this.pbRaw.Size = new System.Drawing.Size(173, 155);
            this.pbRaw.TabIndex = 145;
            this.pbRaw.TabStop = false;
            this.pbRaw.Visible = false;
            // 
            // btnSaveLicenceKey
            // 
            this.btnSaveLicenceKey.Location = new System.Drawing.Point(1053, 89);
            this.btnSaveLicenceKey.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnSaveLicenceKey.Name = "btnSaveLicenceKey";
            this.btnSaveLicenceKey.Size = new System.Drawing.Size(132, 23);
            this.btnSaveLicenceKey.TabIndex = 127;
            this.btnSaveLicenceKey.Text = "Save Licence Key";
            this.btnSaveLicenceKey.UseVisualStyleBackColor = true;
            this.btnSaveLicenceKey.Visible = false;
            this.btnSaveLicenceKey.Click += new System.EventHandler(this.btnSaveLicenceKey_Click);
            // 
            // txtCombinedHash
            // 
            this.txtCombinedHash.Location = new System.Drawing.Point(1236, 119);
            this.txtCombinedHash.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCombinedHash.Name = "txtCombinedHash";
            this.txtCombinedHash.Size = new System.Drawing.Size(404, 22);
            this.txtCombinedHash.TabIndex = 126;
            this.txtCombinedHash.Visible = false;
            // 
            // txtLicenceKey
            // 
            this.txtLicenceKey.Location = new System.Drawing.Point(1236, 91);
            this.txtLicenceKey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtLicenceKey.Name = "txtLicenceKey";
            this.txtLicenceKey.Size = new System.Drawing.Size(404, 22);
            this.txtLicenceKey.TabIndex = 125;
            this.txtLicenceKey.Visible = false;
            // 
            // btnCheckSignature
            // 
            this.btnCheckSignature.Location = new System.Drawing.Point(948, 20);
            this.btnCheckSignature.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnCheckSignature.Name = "btnCheckSignature";
            this.btnCheckSignature.Size = new System.Drawing.Size(132, 23);
            this.btnCheckSignature.TabIndex = 124;
            this.btnCheckSignature.Text = "Check Signtaure";
            this.btnCheckSignature.UseVisualStyleBackColor = true;
            this.btnCheckSignature.Visible = false;
            this.btnCheckSignature.Click += new System.EventHandler(this.btnCheckSignature_Click);
            // 
            // btnGenerateSignature
            // 
            this.btnGenerateSignature.Location = new System.Drawing.Point(789, 20);
            this.btnGenerateSignature.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnGenerateSignature.Name = "btnGenerateSignature";
            this.btnGenerateSignature.Size = new System.Drawing.Size(153, 23);
            this.btnGenerateSignature.TabIndex = 123;
            this.btnGenerateSignature.Text = "Generate Signature";
            this.btnGenerateSignature.UseVisualStyleBackColor = true;
            this.btnGenerateSignature.Visible = false;
            this.btnGenerateSignature.Click += new System.EventHandler(this.btnGenerateSignature_Click);
            // 
            // btnGenerateKeys
            // 
            this.btnGenerateKeys.Location = new System.Drawing.Point(671, 20);
            this.btnGenerateKeys.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.btnGenerateKeys.Name = "btnGenerateKeys";
            this.btnGenerateKeys.Size = new System.Drawing.Size(113, 23);
            this.btnGenerateKeys.TabIndex = 122;
            this.btnGenerateKeys.Text = "Generate Keys";
            this.btnGenerateKeys.UseVisualStyleBackColor = true;
            this.btnGenerateKeys.Visible = false;
            this.btnGenerateKeys.Click += new System.EventHandler(this.btnGenerateKeys_Click);
            // 
            // txtValid
            // 
            this.txtValid.Location = new System.Drawing.Point(1236, 260);
            this.txtValid.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtValid.Name = "txtValid";
            this.txtValid.Size = new System.Drawing.Size(404, 22);
            this.txtValid.TabIndex = 121;
            this.txtValid.Visible = false;
            // 
            // txtSignature
            // 
            this.txtSignature.Location = new System.Drawing.Point(1236, 223);
            this.txtSignature.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.Size = new System.Drawing.Size(404, 22);
            this.txtSignature.TabIndex = 120;
            this.txtSignature.Visible = false;
            // 
            // txtPrivateKey
            // 
            this.txtPrivateKey.Location = new System.Drawing.Point(1236, 188);
            this.txtPrivateKey.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtPrivateKey.Name = "txtPrivateKey";
            this.txtPrivateKey.Size = new System.Drawing.Size(404, 22);
            this.txtPrivateKey.TabIndex = 119;
            this.txtPrivateKey.Visible = false;
            // 
            // txtPublicKey
            // 
            this.txtPublicKey.Location = new System.Drawing.Point(1236, 154);
            this.txtPublicKey.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtPublicKey.Name = "txtPublicKey";
            this.txtPublicKey.Size = new System.Drawing.Size(404, 22);
            this.txtPublicKey.TabIndex = 118;
            this.txtPublicKey.Visible = false;
            // 
            // btnSetCameraSharpness
            // 
            this.btnSetCameraSharpness.Location = new System.Drawing.Point(1220, 343);
            this.btnSetCameraSharpness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetCameraSharpness.Name = "btnSetCameraSharpness";
            this.btnSetCameraSharpness.Size = new System.Drawing.Size(53, 23);
            this.btnSetCameraSharpness.TabIndex = 117;
            this.btnSetCameraSharpness.Text = "Set";
            this.btnSetCameraSharpness.UseVisualStyleBackColor = true;
            this.btnSetCameraSharpness.Visible = false;
            // 
            // btnGetCameraSharpness
            // 
            this.btnGetCameraSharpness.Location = new System.Drawing.Point(1163, 343);
            this.btnGetCameraSharpness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetCameraSharpness.Name = "btnGetCameraSharpness";
            this.btnGetCameraSharpness.Size = new System.Drawing.Size(53, 23);
            this.btnGetCameraSharpness.TabIndex = 116;
            this.btnGetCameraSharpness.Text = "Get";
            this.btnGetCameraSharpness.UseVisualStyleBackColor = true;
            this.btnGetCameraSharpness.Visible = false;
            // 
            // txtCameraSharpness
            // 
            this.txtCameraSharpness.Location = new System.Drawing.Point(1055, 343);
            this.txtCameraSharpness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCameraSharpness.Name = "txtCameraSharpness";
            this.txtCameraSharpness.Size = new System.Drawing.Size(100, 22);
            this.txtCameraSharpness.TabIndex = 115;
            this.txtCameraSharpness.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(979, 347);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(72, 16);
            this.label34.TabIndex = 114;
            this.label34.Text = "Sharpness";
            this.label34.Visible = false;
            // 
            // chkOffscreenReload
            // 
            this.chkOffscreenReload.AutoSize = true;
            this.chkOffscreenReload.Location = new System.Drawing.Point(1173, 303);
            this.chkOffscreenReload.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkOffscreenReload.Name = "chkOffscreenReload";
            this.chkOffscreenReload.Size = new System.Drawing.Size(152, 20);
            this.chkOffscreenReload.TabIndex = 103;
            this.chkOffscreenReload.Text = "Old Offscreen reload";
            this.chkOffscreenReload.UseVisualStyleBackColor = true;
            this.chkOffscreenReload.Visible = false;
            // 
            // chkSerialOnlyMovOnFire
            // 
            this.chkSerialOnlyMovOnFire.AutoSize = true;
            this.chkSerialOnlyMovOnFire.Location = new System.Drawing.Point(1011, 188);
            this.chkSerialOnlyMovOnFire.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSerialOnlyMovOnFire.Name = "chkSerialOnlyMovOnFire";
            this.chkSerialOnlyMovOnFire.Size = new System.Drawing.Size(177, 20);
            this.chkSerialOnlyMovOnFire.TabIndex = 102;
            this.chkSerialOnlyMovOnFire.Text = "Serial Only Move On Fire";
            this.chkSerialOnlyMovOnFire.UseVisualStyleBackColor = true;
            this.chkSerialOnlyMovOnFire.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(899, 112);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 16);
            this.label36.TabIndex = 101;
            this.label36.Text = "Serial Com Port";
            this.label36.Visible = false;
            this.label36.Click += new System.EventHandler(this.label36_Click);
            // 
            // chkOutputSerial
            // 
            this.chkOutputSerial.AutoSize = true;
            this.chkOutputSerial.Location = new System.Drawing.Point(983, 33);
            this.chkOutputSerial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOutputSerial.Name = "chkOutputSerial";
            this.chkOutputSerial.Size = new System.Drawing.Size(105, 20);
            this.chkOutputSerial.TabIndex = 100;
            this.chkOutputSerial.Text = "Output Serial";
            this.chkOutputSerial.UseVisualStyleBackColor = true;
            this.chkOutputSerial.Visible = false;
            // 
            // txtFingerprint
            // 
            this.txtFingerprint.Location = new System.Drawing.Point(1236, 65);
            this.txtFingerprint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFingerprint.Name = "txtFingerprint";
            this.txtFingerprint.Size = new System.Drawing.Size(404, 22);
            this.txtFingerprint.TabIndex = 99;
            this.txtFingerprint.Visible = false;
            // 
            // btnGetFingerprint
            // 
            this.btnGetFingerprint.Location = new System.Drawing.Point(1192, 20);
            this.btnGetFingerprint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetFingerprint.Name = "btnGetFingerprint";
            this.btnGetFingerprint.Size = new System.Drawing.Size(75, 23);
            this.btnGetFingerprint.TabIndex = 98;
            this.btnGetFingerprint.Text = "Get Fingerprint";
            this.btnGetFingerprint.UseVisualStyleBackColor = true;
            this.btnGetFingerprint.Visible = false;
            this.btnGetFingerprint.Click += new System.EventHandler(this.btnGetFingerprint_Click);
            // 
            // chkGreyScale
            // 
            this.chkGreyScale.AutoSize = true;
            this.chkGreyScale.Location = new System.Drawing.Point(1228, 412);
            this.chkGreyScale.Margin = new System.Windows.Forms.Padding(4);
            this.chkGreyScale.Name = "chkGreyScale";
            this.chkGreyScale.Size = new System.Drawing.Size(91, 20);
            this.chkGreyScale.TabIndex = 97;
            this.chkGreyScale.Text = "Greyscale";
            this.chkGreyScale.UseVisualStyleBackColor = true;
            this.chkGreyScale.Visible = false;
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRatio.Location = new System.Drawing.Point(1003, 412);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(132, 39);
            this.lblRatio.TabIndex = 93;
            this.lblRatio.Text = "lblRatio";
            this.lblRatio.Visible = false;
            // 
            // chkDuckHunt
            // 
            this.chkDuckHunt.AutoSize = true;
            this.chkDuckHunt.Location = new System.Drawing.Point(873, 321);
            this.chkDuckHunt.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkDuckHunt.Name = "chkDuckHunt";
            this.chkDuckHunt.Size = new System.Drawing.Size(49, 20);
            this.chkDuckHunt.TabIndex = 92;
            this.chkDuckHunt.Text = "DH";
            this.chkDuckHunt.UseVisualStyleBackColor = true;
            this.chkDuckHunt.Visible = false;
            // 
            // txtTick
            // 
            this.txtTick.Location = new System.Drawing.Point(985, 288);
            this.txtTick.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.txtTick.Name = "txtTick";
            this.txtTick.Size = new System.Drawing.Size(89, 22);
            this.txtTick.TabIndex = 91;
            this.txtTick.Text = "15";
            this.txtTick.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(881, 288);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 16);
            this.label5.TabIndex = 90;
            this.label5.Text = "Tick Interval";
            this.label5.Visible = false;
            // 
            // txtBlueTo
            // 
            this.txtBlueTo.Location = new System.Drawing.Point(883, 530);
            this.txtBlueTo.Margin = new System.Windows.Forms.Padding(4);
            this.txtBlueTo.Name = "txtBlueTo";
            this.txtBlueTo.Size = new System.Drawing.Size(81, 22);
            this.txtBlueTo.TabIndex = 89;
            this.txtBlueTo.Text = "64";
            this.txtBlueTo.Visible = false;
            // 
            // txtBlueFrom
            // 
            this.txtBlueFrom.Location = new System.Drawing.Point(1053, 367);
            this.txtBlueFrom.Margin = new System.Windows.Forms.Padding(4);
            this.txtBlueFrom.Name = "txtBlueFrom";
            this.txtBlueFrom.Size = new System.Drawing.Size(63, 22);
            this.txtBlueFrom.TabIndex = 88;
            this.txtBlueFrom.Text = "0";
            this.txtBlueFrom.Visible = false;
            // 
            // txtGreenTo
            // 
            this.txtGreenTo.Location = new System.Drawing.Point(803, 530);
            this.txtGreenTo.Margin = new System.Windows.Forms.Padding(4);
            this.txtGreenTo.Name = "txtGreenTo";
            this.txtGreenTo.Size = new System.Drawing.Size(71, 22);
            this.txtGreenTo.TabIndex = 87;
            this.txtGreenTo.Text = "64";
            this.txtGreenTo.Visible = false;
            // 
            // txtGreenFrom
            // 
            this.txtGreenFrom.Location = new System.Drawing.Point(877, 367);
            this.txtGreenFrom.Margin = new System.Windows.Forms.Padding(4);
            this.txtGreenFrom.Name = "txtGreenFrom";
            this.txtGreenFrom.Size = new System.Drawing.Size(85, 22);
            this.txtGreenFrom.TabIndex = 86;
            this.txtGreenFrom.Text = "0";
            this.txtGreenFrom.Visible = false;
            // 
            // txtRedTo
            // 
            this.txtRedTo.Location = new System.Drawing.Point(723, 530);
            this.txtRedTo.Margin = new System.Windows.Forms.Padding(4);
            this.txtRedTo.Name = "txtRedTo";
            this.txtRedTo.Size = new System.Drawing.Size(72, 22);
            this.txtRedTo.TabIndex = 85;
            this.txtRedTo.Text = "64";
            this.txtRedTo.Visible = false;
            // 
            // txtRedFrom
            // 
            this.txtRedFrom.Location = new System.Drawing.Point(705, 367);
            this.txtRedFrom.Margin = new System.Windows.Forms.Padding(4);
            this.txtRedFrom.Name = "txtRedFrom";
            this.txtRedFrom.Size = new System.Drawing.Size(80, 22);
            this.txtRedFrom.TabIndex = 84;
            this.txtRedFrom.Text = "0";
            this.txtRedFrom.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(720, 510);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 16);
            this.label3.TabIndex = 83;
            this.label3.Text = "Minimum RGB Values";
            this.label3.Visible = false;
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Location = new System.Drawing.Point(827, 436);
            this.lblX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(27, 16);
            this.lblX.TabIndex = 82;
            this.lblX.Text = "X%";
            this.lblX.Visible = false;
            // 
            // btnSnesFire
            // 
            this.btnSnesFire.Location = new System.Drawing.Point(1040, 251);
            this.btnSnesFire.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSnesFire.Name = "btnSnesFire";
            this.btnSnesFire.Size = new System.Drawing.Size(173, 23);
            this.btnSnesFire.TabIndex = 81;
            this.btnSnesFire.Text = "Snes Fire";
            this.btnSnesFire.UseVisualStyleBackColor = true;
            this.btnSnesFire.Visible = false;
            // 
            // chkSnesMoveOnFire
            // 
            this.chkSnesMoveOnFire.AutoSize = true;
            this.chkSnesMoveOnFire.Location = new System.Drawing.Point(1011, 154);
            this.chkSnesMoveOnFire.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSnesMoveOnFire.Name = "chkSnesMoveOnFire";
            this.chkSnesMoveOnFire.Size = new System.Drawing.Size(173, 20);
            this.chkSnesMoveOnFire.TabIndex = 80;
            this.chkSnesMoveOnFire.Text = "Snes Only Move On Fire";
            this.chkSnesMoveOnFire.UseVisualStyleBackColor = true;
            this.chkSnesMoveOnFire.Visible = false;
            // 
            // txtSnesCom
            // 
            this.txtSnesCom.Location = new System.Drawing.Point(1011, 107);
            this.txtSnesCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSnesCom.Name = "txtSnesCom";
            this.txtSnesCom.Size = new System.Drawing.Size(100, 22);
            this.txtSnesCom.TabIndex = 79;
            this.txtSnesCom.Text = "7";
            this.txtSnesCom.Visible = false;
            // 
            // btnStartSnesMini
            // 
            this.btnStartSnesMini.Location = new System.Drawing.Point(1101, 33);
            this.btnStartSnesMini.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStartSnesMini.Name = "btnStartSnesMini";
            this.btnStartSnesMini.Size = new System.Drawing.Size(75, 23);
            this.btnStartSnesMini.TabIndex = 78;
            this.btnStartSnesMini.Text = "Enable Snes Mini";
            this.btnStartSnesMini.UseVisualStyleBackColor = true;
            this.btnStartSnesMini.Visible = false;
            this.btnStartSnesMini.Click += new System.EventHandler(this.btnStartSnesMini_Click);
            // 
            // chkSnesMini
            // 
            this.chkSnesMini.AutoSize = true;
            this.chkSnesMini.Location = new System.Drawing.Point(983, 64);
            this.chkSnesMini.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSnesMini.Name = "chkSnesMini";
            this.chkSnesMini.Size = new System.Drawing.Size(101, 20);
            this.chkSnesMini.TabIndex = 77;
            this.chkSnesMini.Text = "Output Snes";
            this.chkSnesMini.UseVisualStyleBackColor = true;
            this.chkSnesMini.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(795, 390);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(117, 16);
            this.label13.TabIndex = 76;
            this.label13.Text = "Values to average";
            this.label13.Visible = false;
            // 
            // txtValuesToAverage
            // 
            this.txtValuesToAverage.Location = new System.Drawing.Point(691, 390);
            this.txtValuesToAverage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtValuesToAverage.Name = "txtValuesToAverage";
            this.txtValuesToAverage.Size = new System.Drawing.Size(100, 22);
            this.txtValuesToAverage.TabIndex = 75;
            this.txtValuesToAverage.Text = "50";
            this.txtValuesToAverage.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(795, 337);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 16);
            this.label12.TabIndex = 74;
            this.label12.Text = "Start TV Pixel Width";
            this.label12.Visible = false;
            // 
            // txtStartScreenWidth
            // 
            this.txtStartScreenWidth.Location = new System.Drawing.Point(691, 337);
            this.txtStartScreenWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtStartScreenWidth.Name = "txtStartScreenWidth";
            this.txtStartScreenWidth.Size = new System.Drawing.Size(100, 22);
            this.txtStartScreenWidth.TabIndex = 73;
            this.txtStartScreenWidth.Text = "340";
            this.txtStartScreenWidth.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(795, 287);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 16);
            this.label11.TabIndex = 72;
            this.label11.Text = "TvPixelWidth";
            this.label11.Visible = false;
            // 
            // txtTvPixelWidth
            // 
            this.txtTvPixelWidth.Location = new System.Drawing.Point(691, 287);
            this.txtTvPixelWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTvPixelWidth.Name = "txtTvPixelWidth";
            this.txtTvPixelWidth.Size = new System.Drawing.Size(100, 22);
            this.txtTvPixelWidth.TabIndex = 71;
            this.txtTvPixelWidth.Text = "360";
            this.txtTvPixelWidth.Visible = false;
            // 
            // chkShowRatio
            // 
            this.chkShowRatio.AutoSize = true;
            this.chkShowRatio.Location = new System.Drawing.Point(684, 239);
            this.chkShowRatio.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkShowRatio.Name = "chkShowRatio";
            this.chkShowRatio.Size = new System.Drawing.Size(97, 20);
            this.chkShowRatio.TabIndex = 70;
            this.chkShowRatio.Text = "Show Ratio";
            this.chkShowRatio.UseVisualStyleBackColor = true;
            this.chkShowRatio.Visible = false;
            // 
            // lblMaxScreenWidth
            // 
            this.lblMaxScreenWidth.AutoSize = true;
            this.lblMaxScreenWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxScreenWidth.Location = new System.Drawing.Point(659, 197);
            this.lblMaxScreenWidth.Name = "lblMaxScreenWidth";
            this.lblMaxScreenWidth.Size = new System.Drawing.Size(168, 39);
            this.lblMaxScreenWidth.TabIndex = 69;
            this.lblMaxScreenWidth.Text = "MaxWidth";
            this.lblMaxScreenWidth.Visible = false;
            // 
            // lblScreenWidth
            // 
            this.lblScreenWidth.AutoSize = true;
            this.lblScreenWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScreenWidth.Location = new System.Drawing.Point(659, 128);
            this.lblScreenWidth.Name = "lblScreenWidth";
            this.lblScreenWidth.Size = new System.Drawing.Size(104, 39);
            this.lblScreenWidth.TabIndex = 68;
            this.lblScreenWidth.Text = "Width";
            this.lblScreenWidth.Visible = false;
            // 
            // lblAngle2
            // 
            this.lblAngle2.AutoSize = true;
            this.lblAngle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAngle2.Location = new System.Drawing.Point(647, 64);
            this.lblAngle2.Name = "lblAngle2";
            this.lblAngle2.Size = new System.Drawing.Size(159, 39);
            this.lblAngle2.TabIndex = 67;
            this.lblAngle2.Text = "lblAngle2";
            this.lblAngle2.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // fdUpdate
            // 
            this.fdUpdate.DefaultExt = "hex";
            this.fdUpdate.FileName = "FirmwareV01.00.hex";
            this.fdUpdate.Filter = "Firmware (*.hex)|*.hex|All files (*.*)|*.*";
            // 
            // timerCheckForLightguns
            // 
            this.timerCheckForLightguns.Interval = 1000;
            this.timerCheckForLightguns.Tick += new System.EventHandler(this.timerCheckForLightguns_Tick);
            // 
            // btnStart2
            // 
            this.btnStart2.Enabled = false;
            this.btnStart2.Location = new System.Drawing.Point(1021, 4);
            this.btnStart2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStart2.Name = "btnStart2";
            this.btnStart2.Size = new System.Drawing.Size(123, 34);
            this.btnStart2.TabIndex = 100;
            this.btnStart2.Text = "Start";
            this.btnStart2.UseVisualStyleBackColor = true;
            this.btnStart2.Click += new System.EventHandler(this.btnStart2_Click);
            // 
            // btnStop2
            // 
            this.btnStop2.Enabled = false;
            this.btnStop2.Location = new System.Drawing.Point(1150, 4);
            this.btnStop2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStop2.Name = "btnStop2";
            this.btnStop2.Size = new System.Drawing.Size(136, 33);
            this.btnStop2.TabIndex = 101;
            this.btnStop2.Text = "Stop";
            this.btnStop2.UseVisualStyleBackColor = true;
            this.btnStop2.Click += new System.EventHandler(this.btnStop2_Click);
            // 
            // lblSleeping1
            // 
            this.lblSleeping1.AutoSize = true;
            this.lblSleeping1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSleeping1.ForeColor = System.Drawing.Color.Red;
            this.lblSleeping1.Location = new System.Drawing.Point(700, 6);
            this.lblSleeping1.Name = "lblSleeping1";
            this.lblSleeping1.Size = new System.Drawing.Size(0, 25);
            this.lblSleeping1.TabIndex = 7;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "LorlevikLightgun";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "LorlevikLightgun";
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // timerFirmwareUpdate
            // 
            this.timerFirmwareUpdate.Interval = 600;
            this.timerFirmwareUpdate.Tick += new System.EventHandler(this.timerFirmwareUpdate_Tick);
            // 
            // timerMame
            // 
            this.timerMame.Interval = 3000;
            this.timerMame.Tick += new System.EventHandler(this.timerMame_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1299, 721);
            this.Controls.Add(this.lblSleeping1);
            this.Controls.Add(this.btnStop2);
            this.Controls.Add(this.btnStart2);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Form1";
            this.Text = "LorlevikLightgun";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Click += new System.EventHandler(this.Form1_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.tabMain.ResumeLayout(false);
            this.tabHome.ResumeLayout(false);
            this.tabHome.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.tabAdvanced.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbShapeProcessedA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShapeProcessedB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShapeRawA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShapeRawB)).EndInit();
            this.tabBorder.ResumeLayout(false);
            this.tabBorder.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabButtons.ResumeLayout(false);
            this.tabButtons.PerformLayout();
            this.tabButtons2.ResumeLayout(false);
            this.tabButtons2.PerformLayout();
            this.tabRecoil.ResumeLayout(false);
            this.tabRecoil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkDelayBetweenPulses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkStartDelay)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkRecoilSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkRecoilStrength)).EndInit();
            this.tabRecoilOutputs.ResumeLayout(false);
            this.tabRecoilOutputs.PerformLayout();
            this.tabAlignment.ResumeLayout(false);
            this.tabAlignment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlignDownFine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlignLeftFine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlignRightFine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlignUpFine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlignDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlignRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlignLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlignUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTarget)).EndInit();
            this.tabConfig.ResumeLayout(false);
            this.tabConfig.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabSelectLightgun.ResumeLayout(false);
            this.tabSelectLightgun.PerformLayout();
            this.tabPedal.ResumeLayout(false);
            this.tabPedal.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabMisc.ResumeLayout(false);
            this.tabMisc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRaw)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
