/*
 * Lays out the Main tab's camera, preview and option controls for lightguns A and B, hooks up
 * their event handlers, then starts filling the Border tab.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lightgun
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every statement uses an existing control field, so those controls must already be
        /// constructed before this method runs.
        /// </summary>
        private void InitializeComponentPart2()
        {

            this.tabAdvanced.Controls.Add(this.chkNewOffscreen);
            this.tabAdvanced.Controls.Add(this.lblSleeping2);
            this.tabAdvanced.Controls.Add(this.lblLastFrameA);
            this.tabAdvanced.Controls.Add(this.label65);
            this.tabAdvanced.Controls.Add(this.chkShowRawVideo);
            this.tabAdvanced.Controls.Add(this.chkShowRectangle);
            this.tabAdvanced.Controls.Add(this.btnSetCameraContrast);
            this.tabAdvanced.Controls.Add(this.btnGetCameraContrast);
            this.tabAdvanced.Controls.Add(this.txtCameraContrast);
            this.tabAdvanced.Controls.Add(this.label35);
            this.tabAdvanced.Controls.Add(this.btnSetCameraBrightness);
            this.tabAdvanced.Controls.Add(this.btnGetCameraBrightness);
            this.tabAdvanced.Controls.Add(this.txtCameraBrightness);
            this.tabAdvanced.Controls.Add(this.label33);
            this.tabAdvanced.Controls.Add(this.btnCameraControls);
            this.tabAdvanced.Controls.Add(this.btnSaveConfigSettings);
            this.tabAdvanced.Controls.Add(this.btnSetExposure);
            this.tabAdvanced.Controls.Add(this.btnGetExposure);
            this.tabAdvanced.Controls.Add(this.txtExposure);
            this.tabAdvanced.Controls.Add(this.label22);
            this.tabAdvanced.Controls.Add(this.label17);
            this.tabAdvanced.Controls.Add(this.chkShowVideo);
            this.tabAdvanced.Controls.Add(this.pbShapeRawB);
            this.tabAdvanced.Controls.Add(this.camera1FpsLabel);
            this.tabAdvanced.Location = new System.Drawing.Point(4, 25);
            this.tabAdvanced.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabAdvanced.Size = new System.Drawing.Size(1293, 691);
            this.tabAdvanced.TabIndex = 3;
            this.tabAdvanced.Text = "Main";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            this.tabAdvanced.Click += new System.EventHandler(this.tabAdvanced_Click);
            // 
            // btnSetWhiteBalB
            // 
            this.btnSetWhiteBalB.Location = new System.Drawing.Point(1223, 458);
            this.btnSetWhiteBalB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetWhiteBalB.Name = "btnSetWhiteBalB";
            this.btnSetWhiteBalB.Size = new System.Drawing.Size(53, 23);
            this.btnSetWhiteBalB.TabIndex = 293;
            this.btnSetWhiteBalB.Text = "Set";
            this.btnSetWhiteBalB.UseVisualStyleBackColor = true;
            this.btnSetWhiteBalB.Click += new System.EventHandler(this.btnSetWhiteBalB_Click);
            // 
            // btnGetWhiteBalB
            // 
            this.btnGetWhiteBalB.Location = new System.Drawing.Point(1164, 458);
            this.btnGetWhiteBalB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetWhiteBalB.Name = "btnGetWhiteBalB";
            this.btnGetWhiteBalB.Size = new System.Drawing.Size(53, 23);
            this.btnGetWhiteBalB.TabIndex = 292;
            this.btnGetWhiteBalB.Text = "Get";
            this.btnGetWhiteBalB.UseVisualStyleBackColor = true;
            this.btnGetWhiteBalB.Click += new System.EventHandler(this.btnGetWhiteBalB_Click);
            // 
            // btnSetHueB
            // 
            this.btnSetHueB.Location = new System.Drawing.Point(1222, 488);
            this.btnSetHueB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetHueB.Name = "btnSetHueB";
            this.btnSetHueB.Size = new System.Drawing.Size(53, 23);
            this.btnSetHueB.TabIndex = 289;
            this.btnSetHueB.Text = "Set";
            this.btnSetHueB.UseVisualStyleBackColor = true;
            this.btnSetHueB.Click += new System.EventHandler(this.btnSetHueB_Click);
            // 
            // btnGetHueB
            // 
            this.btnGetHueB.Location = new System.Drawing.Point(1163, 488);
            this.btnGetHueB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetHueB.Name = "btnGetHueB";
            this.btnGetHueB.Size = new System.Drawing.Size(53, 23);
            this.btnGetHueB.TabIndex = 288;
            this.btnGetHueB.Text = "Get";
            this.btnGetHueB.UseVisualStyleBackColor = true;
            this.btnGetHueB.Click += new System.EventHandler(this.btnGetHueB_Click);
            // 
            // btnSetSaturationB
            // 
            this.btnSetSaturationB.Location = new System.Drawing.Point(1222, 518);
            this.btnSetSaturationB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetSaturationB.Name = "btnSetSaturationB";
            this.btnSetSaturationB.Size = new System.Drawing.Size(53, 23);
            this.btnSetSaturationB.TabIndex = 291;
            this.btnSetSaturationB.Text = "Set";
            this.btnSetSaturationB.UseVisualStyleBackColor = true;
            this.btnSetSaturationB.Click += new System.EventHandler(this.btnSetSaturationB_Click);
            // 
            // btnGetSaturationB
            // 
            this.btnGetSaturationB.Location = new System.Drawing.Point(1164, 518);
            this.btnGetSaturationB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetSaturationB.Name = "btnGetSaturationB";
            this.btnGetSaturationB.Size = new System.Drawing.Size(53, 23);
            this.btnGetSaturationB.TabIndex = 290;
            this.btnGetSaturationB.Text = "Get";
            this.btnGetSaturationB.UseVisualStyleBackColor = true;
            this.btnGetSaturationB.Click += new System.EventHandler(this.btnGetSaturationB_Click);
            // 
            // btnSetWhiteBal
            // 
            this.btnSetWhiteBal.Location = new System.Drawing.Point(256, 462);
            this.btnSetWhiteBal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetWhiteBal.Name = "btnSetWhiteBal";
            this.btnSetWhiteBal.Size = new System.Drawing.Size(53, 23);
            this.btnSetWhiteBal.TabIndex = 287;
            this.btnSetWhiteBal.Text = "Set";
            this.btnSetWhiteBal.UseVisualStyleBackColor = true;
            this.btnSetWhiteBal.Click += new System.EventHandler(this.btnSetWhiteBal_Click_1);
            // 
            // btnGetWhiteBal
            // 
            this.btnGetWhiteBal.Location = new System.Drawing.Point(196, 461);
            this.btnGetWhiteBal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetWhiteBal.Name = "btnGetWhiteBal";
            this.btnGetWhiteBal.Size = new System.Drawing.Size(53, 23);
            this.btnGetWhiteBal.TabIndex = 286;
            this.btnGetWhiteBal.Text = "Get";
            this.btnGetWhiteBal.UseVisualStyleBackColor = true;
            this.btnGetWhiteBal.Click += new System.EventHandler(this.btnGetWhiteBal_Click_1);
            // 
            // btnSetHue
            // 
            this.btnSetHue.Location = new System.Drawing.Point(255, 491);
            this.btnSetHue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetHue.Name = "btnSetHue";
            this.btnSetHue.Size = new System.Drawing.Size(53, 23);
            this.btnSetHue.TabIndex = 283;
            this.btnSetHue.Text = "Set";
            this.btnSetHue.UseVisualStyleBackColor = true;
            this.btnSetHue.Click += new System.EventHandler(this.btnSetHue_Click_1);
            // 
            // btnGetHue
            // 
            this.btnGetHue.Location = new System.Drawing.Point(196, 491);
            this.btnGetHue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetHue.Name = "btnGetHue";
            this.btnGetHue.Size = new System.Drawing.Size(53, 23);
            this.btnGetHue.TabIndex = 282;
            this.btnGetHue.Text = "Get";
            this.btnGetHue.UseVisualStyleBackColor = true;
            this.btnGetHue.Click += new System.EventHandler(this.btnGetHue_Click_1);
            // 
            // btnSetSaturation
            // 
            this.btnSetSaturation.Location = new System.Drawing.Point(257, 518);
            this.btnSetSaturation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetSaturation.Name = "btnSetSaturation";
            this.btnSetSaturation.Size = new System.Drawing.Size(53, 23);
            this.btnSetSaturation.TabIndex = 285;
            this.btnSetSaturation.Text = "Set";
            this.btnSetSaturation.UseVisualStyleBackColor = true;
            this.btnSetSaturation.Click += new System.EventHandler(this.btnSetSaturation_Click_1);
            // 
            // btnGetSaturation
            // 
            this.btnGetSaturation.Location = new System.Drawing.Point(197, 518);
            this.btnGetSaturation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetSaturation.Name = "btnGetSaturation";
            this.btnGetSaturation.Size = new System.Drawing.Size(53, 23);
            this.btnGetSaturation.TabIndex = 284;
            this.btnGetSaturation.Text = "Get";
            this.btnGetSaturation.UseVisualStyleBackColor = true;
            this.btnGetSaturation.Click += new System.EventHandler(this.btnGetSaturation_Click_1);
            // 
            // txtWhiteBalB
            // 
            this.txtWhiteBalB.Location = new System.Drawing.Point(1058, 459);
            this.txtWhiteBalB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtWhiteBalB.Name = "txtWhiteBalB";
            this.txtWhiteBalB.Size = new System.Drawing.Size(100, 22);
            this.txtWhiteBalB.TabIndex = 278;
            this.txtWhiteBalB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWhiteBalB_KeyPress);
            // 
            // labWhiteBalB
            // 
            this.labWhiteBalB.AutoSize = true;
            this.labWhiteBalB.Location = new System.Drawing.Point(989, 463);
            this.labWhiteBalB.Name = "labWhiteBalB";
            this.labWhiteBalB.Size = new System.Drawing.Size(64, 16);
            this.labWhiteBalB.TabIndex = 281;
            this.labWhiteBalB.Text = "White Bal";
            // 
            // txtHueB
            // 
            this.txtHueB.Location = new System.Drawing.Point(1057, 489);
            this.txtHueB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtHueB.Name = "txtHueB";
            this.txtHueB.Size = new System.Drawing.Size(100, 22);
            this.txtHueB.TabIndex = 276;
            this.txtHueB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHueB_KeyPress);
            // 
            // labHueB
            // 
            this.labHueB.AutoSize = true;
            this.labHueB.Location = new System.Drawing.Point(1014, 491);
            this.labHueB.Name = "labHueB";
            this.labHueB.Size = new System.Drawing.Size(32, 16);
            this.labHueB.TabIndex = 280;
            this.labHueB.Text = "Hue";
            // 
            // txtSaturationB
            // 
            this.txtSaturationB.Location = new System.Drawing.Point(1057, 519);
            this.txtSaturationB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSaturationB.Name = "txtSaturationB";
            this.txtSaturationB.Size = new System.Drawing.Size(100, 22);
            this.txtSaturationB.TabIndex = 277;
            this.txtSaturationB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSaturationB_KeyPress);
            // 
            // labSatB
            // 
            this.labSatB.AutoSize = true;
            this.labSatB.Location = new System.Drawing.Point(985, 521);
            this.labSatB.Name = "labSatB";
            this.labSatB.Size = new System.Drawing.Size(67, 16);
            this.labSatB.TabIndex = 279;
            this.labSatB.Text = "Saturation";
            // 
            // txtWhiteBal
            // 
            this.txtWhiteBal.Location = new System.Drawing.Point(90, 461);
            this.txtWhiteBal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtWhiteBal.Name = "txtWhiteBal";
            this.txtWhiteBal.Size = new System.Drawing.Size(100, 22);
            this.txtWhiteBal.TabIndex = 272;
            this.txtWhiteBal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWhiteBal_KeyPress_1);
            // 
            // labWhiteBal
            // 
            this.labWhiteBal.AutoSize = true;
            this.labWhiteBal.Location = new System.Drawing.Point(18, 464);
            this.labWhiteBal.Name = "labWhiteBal";
            this.labWhiteBal.Size = new System.Drawing.Size(64, 16);
            this.labWhiteBal.TabIndex = 275;
            this.labWhiteBal.Text = "White Bal";
            // 
            // txtHue
            // 
            this.txtHue.Location = new System.Drawing.Point(90, 490);
            this.txtHue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtHue.Name = "txtHue";
            this.txtHue.Size = new System.Drawing.Size(100, 22);
            this.txtHue.TabIndex = 270;
            this.txtHue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHue_KeyPress_1);
            // 
            // labHue
            // 
            this.labHue.AutoSize = true;
            this.labHue.Location = new System.Drawing.Point(45, 492);
            this.labHue.Name = "labHue";
            this.labHue.Size = new System.Drawing.Size(32, 16);
            this.labHue.TabIndex = 274;
            this.labHue.Text = "Hue";
            // 
            // txtSaturation
            // 
            this.txtSaturation.Location = new System.Drawing.Point(91, 518);
            this.txtSaturation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSaturation.Name = "txtSaturation";
            this.txtSaturation.Size = new System.Drawing.Size(100, 22);
            this.txtSaturation.TabIndex = 271;
            this.txtSaturation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSaturation_KeyPress_1);
            // 
            // labSat
            // 
            this.labSat.AutoSize = true;
            this.labSat.Location = new System.Drawing.Point(15, 514);
            this.labSat.Name = "labSat";
            this.labSat.Size = new System.Drawing.Size(67, 16);
            this.labSat.TabIndex = 273;
            this.labSat.Text = "Saturation";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(624, 655);
            this.button8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(27, 23);
            this.button8.TabIndex = 256;
            this.button8.Text = "?";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(319, 633);
            this.button7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(27, 23);
            this.button7.TabIndex = 255;
            this.button7.Text = "?";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(282, 608);
            this.button6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(27, 23);
            this.button6.TabIndex = 254;
            this.button6.Text = "?";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(214, 576);
            this.button3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(27, 23);
            this.button3.TabIndex = 253;
            this.button3.Text = "?";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // chkToggleRecoil
            // 
            this.chkToggleRecoil.AutoSize = true;
            this.chkToggleRecoil.Checked = true;
            this.chkToggleRecoil.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkToggleRecoil.Location = new System.Drawing.Point(25, 657);
            this.chkToggleRecoil.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkToggleRecoil.Name = "chkToggleRecoil";
            this.chkToggleRecoil.Size = new System.Drawing.Size(604, 20);
            this.chkToggleRecoil.TabIndex = 252;
            this.chkToggleRecoil.Text = "Enable Dpad Up hold for 5 seconds to toggle recoil off/single/automatic (requires" +
    " recoil enabled).";
            this.chkToggleRecoil.UseVisualStyleBackColor = true;
            // 
            // chkEnableJoystick
            // 
            this.chkEnableJoystick.AutoSize = true;
            this.chkEnableJoystick.Location = new System.Drawing.Point(25, 635);
            this.chkEnableJoystick.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkEnableJoystick.Name = "chkEnableJoystick";
            this.chkEnableJoystick.Size = new System.Drawing.Size(298, 20);
            this.chkEnableJoystick.TabIndex = 251;
            this.chkEnableJoystick.Text = "Enable Joystick Movement instead of mouse.";
            this.chkEnableJoystick.UseVisualStyleBackColor = true;
            // 
            // lblCamTypeB
            // 
            this.lblCamTypeB.AutoSize = true;
            this.lblCamTypeB.Location = new System.Drawing.Point(1004, 79);
            this.lblCamTypeB.Name = "lblCamTypeB";
            this.lblCamTypeB.Size = new System.Drawing.Size(143, 16);
            this.lblCamTypeB.TabIndex = 250;
            this.lblCamTypeB.Text = "Lightgun Camera Type";
            // 
            // lblCamTypeA
            // 
            this.lblCamTypeA.AutoSize = true;
            this.lblCamTypeA.Location = new System.Drawing.Point(23, 80);
            this.lblCamTypeA.Name = "lblCamTypeA";
            this.lblCamTypeA.Size = new System.Drawing.Size(143, 16);
            this.lblCamTypeA.TabIndex = 249;
            this.lblCamTypeA.Text = "Lightgun Camera Type";
            // 
            // lblLicense1
            // 
            this.lblLicense1.AutoSize = true;
            this.lblLicense1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicense1.ForeColor = System.Drawing.Color.Red;
            this.lblLicense1.Location = new System.Drawing.Point(15, 200);
            this.lblLicense1.Name = "lblLicense1";
            this.lblLicense1.Size = new System.Drawing.Size(306, 22);
            this.lblLicense1.TabIndex = 247;
            this.lblLicense1.Text = "Please agree to terms and conditions";
            // 
            // lblLicense2
            // 
            this.lblLicense2.AutoSize = true;
            this.lblLicense2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicense2.ForeColor = System.Drawing.Color.Red;
            this.lblLicense2.Location = new System.Drawing.Point(15, 222);
            this.lblLicense2.Name = "lblLicense2";
            this.lblLicense2.Size = new System.Drawing.Size(244, 22);
            this.lblLicense2.TabIndex = 246;
            this.lblLicense2.Text = "on Home tab to use software.";
            // 
            // btnCameraControls2
            // 
            this.btnCameraControls2.Location = new System.Drawing.Point(985, 340);
            this.btnCameraControls2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCameraControls2.Name = "btnCameraControls2";
            this.btnCameraControls2.Size = new System.Drawing.Size(151, 23);
            this.btnCameraControls2.TabIndex = 244;
            this.btnCameraControls2.Text = "Camera Controls";
            this.btnCameraControls2.UseVisualStyleBackColor = true;
            this.btnCameraControls2.Click += new System.EventHandler(this.btnCameraControls2_Click);
            // 
            // lblLightgunB
            // 
            this.lblLightgunB.AutoSize = true;
            this.lblLightgunB.Location = new System.Drawing.Point(1020, 154);
            this.lblLightgunB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLightgunB.Name = "lblLightgunB";
            this.lblLightgunB.Size = new System.Drawing.Size(90, 16);
            this.lblLightgunB.TabIndex = 243;
            this.lblLightgunB.Text = "Disconnected";
            // 
            // lblLightgunA
            // 
            this.lblLightgunA.AutoSize = true;
            this.lblLightgunA.Location = new System.Drawing.Point(27, 154);
            this.lblLightgunA.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLightgunA.Name = "lblLightgunA";
            this.lblLightgunA.Size = new System.Drawing.Size(90, 16);
            this.lblLightgunA.TabIndex = 242;
            this.lblLightgunA.Text = "Disconnected";
            // 
            // pnlLightgunBStatus
            // 
            this.pnlLightgunBStatus.BackColor = System.Drawing.Color.Red;
            this.pnlLightgunBStatus.Location = new System.Drawing.Point(1004, 104);
            this.pnlLightgunBStatus.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLightgunBStatus.Name = "pnlLightgunBStatus";
            this.pnlLightgunBStatus.Size = new System.Drawing.Size(244, 42);
            this.pnlLightgunBStatus.TabIndex = 241;
            // 
            // pnlLightgunAStatus
            // 
            this.pnlLightgunAStatus.BackColor = System.Drawing.Color.Red;
            this.pnlLightgunAStatus.Location = new System.Drawing.Point(21, 104);
            this.pnlLightgunAStatus.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLightgunAStatus.Name = "pnlLightgunAStatus";
            this.pnlLightgunAStatus.Size = new System.Drawing.Size(244, 42);
            this.pnlLightgunAStatus.TabIndex = 240;

            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(22, 611);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(175, 16);
            this.label53.TabIndex = 239;
            this.label53.Text = "Border Colour Match Radius";
            // 
            // txtFilterRadius
            // 
            this.txtFilterRadius.Location = new System.Drawing.Point(214, 608);
            this.txtFilterRadius.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFilterRadius.Name = "txtFilterRadius";
            this.txtFilterRadius.Size = new System.Drawing.Size(67, 22);
            this.txtFilterRadius.TabIndex = 238;
            this.txtFilterRadius.Text = "50";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radGangstaOff);
            this.groupBox1.Controls.Add(this.radGangstaAuto);
            this.groupBox1.Controls.Add(this.radGangstaLeft);
            this.groupBox1.Controls.Add(this.radGangstaRight);
            this.groupBox1.Location = new System.Drawing.Point(337, 555);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(293, 53);
            this.groupBox1.TabIndex = 237;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gangsta Mode";
            // 
            // radGangstaOff
            // 
            this.radGangstaOff.AutoSize = true;
            this.radGangstaOff.Location = new System.Drawing.Point(204, 23);
            this.radGangstaOff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radGangstaOff.Name = "radGangstaOff";
            this.radGangstaOff.Size = new System.Drawing.Size(44, 20);
            this.radGangstaOff.TabIndex = 48;
            this.radGangstaOff.Text = "Off";
            this.radGangstaOff.UseVisualStyleBackColor = true;
            // 
            // radGangstaAuto
            // 
            this.radGangstaAuto.AutoSize = true;
            this.radGangstaAuto.Checked = true;
            this.radGangstaAuto.Location = new System.Drawing.Point(140, 23);
            this.radGangstaAuto.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radGangstaAuto.Name = "radGangstaAuto";
            this.radGangstaAuto.Size = new System.Drawing.Size(55, 20);
            this.radGangstaAuto.TabIndex = 47;
            this.radGangstaAuto.TabStop = true;
            this.radGangstaAuto.Text = "Auto";
            this.radGangstaAuto.UseVisualStyleBackColor = true;
            // 
            // radGangstaLeft
            // 
            this.radGangstaLeft.AutoSize = true;
            this.radGangstaLeft.Location = new System.Drawing.Point(5, 23);
            this.radGangstaLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radGangstaLeft.Name = "radGangstaLeft";
            this.radGangstaLeft.Size = new System.Drawing.Size(49, 20);
            this.radGangstaLeft.TabIndex = 45;
            this.radGangstaLeft.Text = "Left";
            this.radGangstaLeft.UseVisualStyleBackColor = true;
            // 
            // radGangstaRight
            // 
            this.radGangstaRight.AutoSize = true;
            this.radGangstaRight.Location = new System.Drawing.Point(72, 23);
            this.radGangstaRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radGangstaRight.Name = "radGangstaRight";
            this.radGangstaRight.Size = new System.Drawing.Size(59, 20);
            this.radGangstaRight.TabIndex = 46;
            this.radGangstaRight.Text = "Right";
            this.radGangstaRight.UseVisualStyleBackColor = true;
            // 
            // txtSleepPeriod
            // 
            this.txtSleepPeriod.Location = new System.Drawing.Point(833, 588);
            this.txtSleepPeriod.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSleepPeriod.Name = "txtSleepPeriod";
            this.txtSleepPeriod.Size = new System.Drawing.Size(55, 22);
            this.txtSleepPeriod.TabIndex = 227;
            this.txtSleepPeriod.Text = "5";
            this.txtSleepPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSleepPeriod_KeyPress_1);
            // 
            // btnCalibrationHelp
            // 
            this.btnCalibrationHelp.Location = new System.Drawing.Point(966, 548);
            this.btnCalibrationHelp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCalibrationHelp.Name = "btnCalibrationHelp";
            this.btnCalibrationHelp.Size = new System.Drawing.Size(27, 23);
            this.btnCalibrationHelp.TabIndex = 236;
            this.btnCalibrationHelp.Text = "?";
            this.btnCalibrationHelp.UseVisualStyleBackColor = true;
            this.btnCalibrationHelp.Click += new System.EventHandler(this.btnCalibrationHelp_Click_1);
            // 
            // chkEnableCalibration
            // 
            this.chkEnableCalibration.AutoSize = true;
            this.chkEnableCalibration.Checked = true;
            this.chkEnableCalibration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableCalibration.Location = new System.Drawing.Point(665, 550);
            this.chkEnableCalibration.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkEnableCalibration.Name = "chkEnableCalibration";
            this.chkEnableCalibration.Size = new System.Drawing.Size(310, 20);
            this.chkEnableCalibration.TabIndex = 233;
            this.chkEnableCalibration.Text = "Enable hold Dpad Left for 3 seconds calibration";
            this.chkEnableCalibration.UseVisualStyleBackColor = true;
            // 
            // chkMinimizeToTray
            // 
            this.chkMinimizeToTray.AutoSize = true;
            this.chkMinimizeToTray.Location = new System.Drawing.Point(1008, 604);
            this.chkMinimizeToTray.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkMinimizeToTray.Name = "chkMinimizeToTray";
            this.chkMinimizeToTray.Size = new System.Drawing.Size(249, 20);
            this.chkMinimizeToTray.TabIndex = 232;
            this.chkMinimizeToTray.Text = "When minimized go into System Tray";
            this.chkMinimizeToTray.UseVisualStyleBackColor = true;
            // 
            // chkStartInTray
            // 
            this.chkStartInTray.AutoSize = true;
            this.chkStartInTray.Location = new System.Drawing.Point(1008, 576);
            this.chkStartInTray.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkStartInTray.Name = "chkStartInTray";
            this.chkStartInTray.Size = new System.Drawing.Size(217, 20);
            this.chkStartInTray.TabIndex = 231;
            this.chkStartInTray.Text = "Start application in System Tray";
            this.chkStartInTray.UseVisualStyleBackColor = true;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(896, 593);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(53, 16);
            this.label105.TabIndex = 230;
            this.label105.Text = "minutes";
            // 
            // chkSleepEnabled
            // 
            this.chkSleepEnabled.AutoSize = true;
            this.chkSleepEnabled.Location = new System.Drawing.Point(665, 588);
            this.chkSleepEnabled.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSleepEnabled.Name = "chkSleepEnabled";
            this.chkSleepEnabled.Size = new System.Drawing.Size(157, 20);
            this.chkSleepEnabled.TabIndex = 226;
            this.chkSleepEnabled.Text = "Sleep Mode Enabled";
            this.chkSleepEnabled.UseVisualStyleBackColor = true;
            // 
            // chkOnlyMatchWherePointing
            // 
            this.chkOnlyMatchWherePointing.AutoSize = true;
            this.chkOnlyMatchWherePointing.Location = new System.Drawing.Point(26, 580);
            this.chkOnlyMatchWherePointing.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.chkOnlyMatchWherePointing.Name = "chkOnlyMatchWherePointing";
            this.chkOnlyMatchWherePointing.Size = new System.Drawing.Size(189, 20);
            this.chkOnlyMatchWherePointing.TabIndex = 208;
            this.chkOnlyMatchWherePointing.Text = "Only Match Where Pointing";
            this.chkOnlyMatchWherePointing.UseVisualStyleBackColor = true;
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label157.Location = new System.Drawing.Point(496, 532);
            this.label157.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(286, 17);
            this.label157.TabIndex = 207;
            this.label157.Text = "These settings apply to both lightguns";
            // 
            // chkSameCamSettings
            // 
            this.chkSameCamSettings.AutoSize = true;
            this.chkSameCamSettings.Location = new System.Drawing.Point(982, 307);
            this.chkSameCamSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkSameCamSettings.Name = "chkSameCamSettings";
            this.chkSameCamSettings.Size = new System.Drawing.Size(243, 20);
            this.chkSameCamSettings.TabIndex = 206;
            this.chkSameCamSettings.Text = "Same camera settings as LightgunA";
            this.chkSameCamSettings.UseVisualStyleBackColor = true;
            this.chkSameCamSettings.Visible = false;
            // 
            // btnSetCameraContrastB
            // 
            this.btnSetCameraContrastB.Location = new System.Drawing.Point(1224, 370);
            this.btnSetCameraContrastB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetCameraContrastB.Name = "btnSetCameraContrastB";
            this.btnSetCameraContrastB.Size = new System.Drawing.Size(53, 23);
            this.btnSetCameraContrastB.TabIndex = 196;
            this.btnSetCameraContrastB.Text = "Set";
            this.btnSetCameraContrastB.UseVisualStyleBackColor = true;
            this.btnSetCameraContrastB.Click += new System.EventHandler(this.btnSetCameraContrastB_Click);
            // 
            // btnGetCameraContrastB
            // 
            this.btnGetCameraContrastB.Location = new System.Drawing.Point(1164, 370);
            this.btnGetCameraContrastB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetCameraContrastB.Name = "btnGetCameraContrastB";
            this.btnGetCameraContrastB.Size = new System.Drawing.Size(53, 23);
            this.btnGetCameraContrastB.TabIndex = 195;
            this.btnGetCameraContrastB.Text = "Get";
            this.btnGetCameraContrastB.UseVisualStyleBackColor = true;
            this.btnGetCameraContrastB.Click += new System.EventHandler(this.btnGetCameraContrastB_Click);
            // 
            // txtCameraContrastB
            // 
            this.txtCameraContrastB.Location = new System.Drawing.Point(1059, 371);
            this.txtCameraContrastB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCameraContrastB.Name = "txtCameraContrastB";
            this.txtCameraContrastB.Size = new System.Drawing.Size(100, 22);
            this.txtCameraContrastB.TabIndex = 194;
            this.txtCameraContrastB.Text = "50";
            this.txtCameraContrastB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCameraContrastB_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(982, 374);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 16);
            this.label16.TabIndex = 205;
            this.label16.Text = "Contrast";
            // 
            // btnSetCameraBrightnessB
            // 
            this.btnSetCameraBrightnessB.Location = new System.Drawing.Point(1224, 399);
            this.btnSetCameraBrightnessB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetCameraBrightnessB.Name = "btnSetCameraBrightnessB";
            this.btnSetCameraBrightnessB.Size = new System.Drawing.Size(53, 23);
            this.btnSetCameraBrightnessB.TabIndex = 199;
            this.btnSetCameraBrightnessB.Text = "Set";
            this.btnSetCameraBrightnessB.UseVisualStyleBackColor = true;
            this.btnSetCameraBrightnessB.Click += new System.EventHandler(this.btnSetCameraBrightnessB_Click);
            // 
            // btnGetCameraBrightnessB
            // 
            this.btnGetCameraBrightnessB.Location = new System.Drawing.Point(1164, 399);
            this.btnGetCameraBrightnessB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetCameraBrightnessB.Name = "btnGetCameraBrightnessB";
            this.btnGetCameraBrightnessB.Size = new System.Drawing.Size(53, 23);
            this.btnGetCameraBrightnessB.TabIndex = 198;
            this.btnGetCameraBrightnessB.Text = "Get";
            this.btnGetCameraBrightnessB.UseVisualStyleBackColor = true;
            this.btnGetCameraBrightnessB.Click += new System.EventHandler(this.btnGetCameraBrightnessB_Click);
            // 
            // txtCameraBrightnessB
            // 
            this.txtCameraBrightnessB.Location = new System.Drawing.Point(1059, 399);
            this.txtCameraBrightnessB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCameraBrightnessB.Name = "txtCameraBrightnessB";
            this.txtCameraBrightnessB.Size = new System.Drawing.Size(100, 22);
            this.txtCameraBrightnessB.TabIndex = 197;
            this.txtCameraBrightnessB.Text = "100";
            this.txtCameraBrightnessB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCameraBrightnessB_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(982, 402);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 16);
            this.label18.TabIndex = 204;
            this.label18.Text = "Brightness";
            // 
            // btnSetCameraExposureB
            // 
            this.btnSetCameraExposureB.Location = new System.Drawing.Point(1224, 431);
            this.btnSetCameraExposureB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetCameraExposureB.Name = "btnSetCameraExposureB";
            this.btnSetCameraExposureB.Size = new System.Drawing.Size(53, 23);
            this.btnSetCameraExposureB.TabIndex = 202;
            this.btnSetCameraExposureB.Text = "Set";
            this.btnSetCameraExposureB.UseVisualStyleBackColor = true;
            this.btnSetCameraExposureB.Click += new System.EventHandler(this.btnSetCameraExposureB_Click);
            // 
            // btnGetCameraExposureB
            // 
            this.btnGetCameraExposureB.Location = new System.Drawing.Point(1164, 431);
            this.btnGetCameraExposureB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetCameraExposureB.Name = "btnGetCameraExposureB";
            this.btnGetCameraExposureB.Size = new System.Drawing.Size(53, 23);
            this.btnGetCameraExposureB.TabIndex = 201;
            this.btnGetCameraExposureB.Text = "Get";
            this.btnGetCameraExposureB.UseVisualStyleBackColor = true;
            this.btnGetCameraExposureB.Click += new System.EventHandler(this.btnGetCameraExposureB_Click);
            // 
            // txtExposureB
            // 
            this.txtExposureB.Location = new System.Drawing.Point(1059, 431);
            this.txtExposureB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExposureB.Name = "txtExposureB";
            this.txtExposureB.Size = new System.Drawing.Size(100, 22);
            this.txtExposureB.TabIndex = 200;
            this.txtExposureB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExposureB_KeyPress);
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point(982, 434);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(64, 16);
            this.label156.TabIndex = 203;
            this.label156.Text = "Exposure";
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(328, 271);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(114, 16);
            this.label167.TabIndex = 193;
            this.label167.Text = "Processed Image";
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(836, 271);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(114, 16);
            this.label166.TabIndex = 192;
            this.label166.Text = "Processed Image";
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(861, 41);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(85, 16);
            this.label163.TabIndex = 191;
            this.label163.Text = "Raw Camera";
            // 
            // pbShapeProcessedA
            // 
            this.pbShapeProcessedA.BackColor = System.Drawing.Color.Black;
            this.pbShapeProcessedA.Location = new System.Drawing.Point(331, 292);
            this.pbShapeProcessedA.Margin = new System.Windows.Forms.Padding(4);
            this.pbShapeProcessedA.Name = "pbShapeProcessedA";
            this.pbShapeProcessedA.Size = new System.Drawing.Size(260, 194);
            this.pbShapeProcessedA.TabIndex = 190;
            this.pbShapeProcessedA.TabStop = false;
            // 
            // pbShapeProcessedB
            // 
            this.pbShapeProcessedB.BackColor = System.Drawing.Color.Black;
            this.pbShapeProcessedB.Location = new System.Drawing.Point(693, 292);
            this.pbShapeProcessedB.Margin = new System.Windows.Forms.Padding(4);
            this.pbShapeProcessedB.Name = "pbShapeProcessedB";
            this.pbShapeProcessedB.Size = new System.Drawing.Size(260, 194);
            this.pbShapeProcessedB.TabIndex = 189;
            this.pbShapeProcessedB.TabStop = false;
            // 
            // lblLastFrameB
            // 
            this.lblLastFrameB.AutoSize = true;
            this.lblLastFrameB.Location = new System.Drawing.Point(956, 491);
            this.lblLastFrameB.Name = "lblLastFrameB";
            this.lblLastFrameB.Size = new System.Drawing.Size(25, 16);
            this.lblLastFrameB.TabIndex = 188;
            this.lblLastFrameB.Text = "ms";
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(685, 491);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(250, 16);
            this.label165.TabIndex = 187;
            this.label165.Text = "Last 100 Frames Average  Process Time";
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(1001, 16);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(123, 16);
            this.label162.TabIndex = 186;
            this.label162.Text = "Selected LightgunB";
            // 
            // comboLightgunBType
            // 
            this.comboLightgunBType.FormattingEnabled = true;
            this.comboLightgunBType.Items.AddRange(new object[] {
            "None",
            "Black/Gray",
            "Blue",
            "Red",
            "Player2",
            "Auto"});
            this.comboLightgunBType.Location = new System.Drawing.Point(1004, 36);
            this.comboLightgunBType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboLightgunBType.Name = "comboLightgunBType";
            this.comboLightgunBType.Size = new System.Drawing.Size(243, 24);
            this.comboLightgunBType.TabIndex = 185;
            // 
            // pbShapeRawA
            // 
            this.pbShapeRawA.BackColor = System.Drawing.Color.Black;
            this.pbShapeRawA.Location = new System.Drawing.Point(331, 66);
            this.pbShapeRawA.Margin = new System.Windows.Forms.Padding(4);
            this.pbShapeRawA.Name = "pbShapeRawA";
            this.pbShapeRawA.Size = new System.Drawing.Size(260, 194);
            this.pbShapeRawA.TabIndex = 184;
            this.pbShapeRawA.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 16);
            this.label2.TabIndex = 183;
            this.label2.Text = "Selected LightgunA";
            // 
            // comboLightgunAType
            // 
            this.comboLightgunAType.FormattingEnabled = true;
            this.comboLightgunAType.Items.AddRange(new object[] {
            "None",
            "Black/Gray",
            "Blue",
            "Red",
            "Player2",
            "Auto"});
            this.comboLightgunAType.Location = new System.Drawing.Point(21, 36);
            this.comboLightgunAType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboLightgunAType.Name = "comboLightgunAType";
            this.comboLightgunAType.Size = new System.Drawing.Size(243, 24);
            this.comboLightgunAType.TabIndex = 182;
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(417, 16);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(413, 16);
            this.label155.TabIndex = 179;
            this.label155.Text = "Turn off video previews to improve performance once correctly setup";
            // 
            // chkNewOffscreen
            // 
            this.chkNewOffscreen.AutoSize = true;
            this.chkNewOffscreen.Checked = true;
            this.chkNewOffscreen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNewOffscreen.Location = new System.Drawing.Point(26, 555);
            this.chkNewOffscreen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkNewOffscreen.Name = "chkNewOffscreen";
            this.chkNewOffscreen.Size = new System.Drawing.Size(188, 20);
            this.chkNewOffscreen.TabIndex = 166;
            this.chkNewOffscreen.Text = "Offscreen Reload Enabled";
            this.chkNewOffscreen.UseVisualStyleBackColor = true;
            // 
            // lblSleeping2
            // 
            this.lblSleeping2.AutoSize = true;
            this.lblSleeping2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSleeping2.ForeColor = System.Drawing.Color.Red;
            this.lblSleeping2.Location = new System.Drawing.Point(920, 37);
            this.lblSleeping2.Name = "lblSleeping2";
            this.lblSleeping2.Size = new System.Drawing.Size(0, 25);
            this.lblSleeping2.TabIndex = 154;
            // 
            // lblLastFrameA
            // 
            this.lblLastFrameA.AutoSize = true;
            this.lblLastFrameA.Location = new System.Drawing.Point(599, 491);
            this.lblLastFrameA.Name = "lblLastFrameA";
            this.lblLastFrameA.Size = new System.Drawing.Size(25, 16);
            this.lblLastFrameA.TabIndex = 148;
            this.lblLastFrameA.Text = "ms";
            this.lblLastFrameA.Click += new System.EventHandler(this.lblLastFrameA_Click);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(328, 491);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(250, 16);
            this.label65.TabIndex = 147;
            this.label65.Text = "Last 100 Frames Average  Process Time";
            // 
            // chkShowRawVideo
            // 
            this.chkShowRawVideo.AutoSize = true;
            this.chkShowRawVideo.Location = new System.Drawing.Point(572, 37);
            this.chkShowRawVideo.Margin = new System.Windows.Forms.Padding(4);
            this.chkShowRawVideo.Name = "chkShowRawVideo";
            this.chkShowRawVideo.Size = new System.Drawing.Size(131, 20);
            this.chkShowRawVideo.TabIndex = 43;
            this.chkShowRawVideo.Text = "Show Raw Video";
            this.chkShowRawVideo.UseVisualStyleBackColor = true;
            this.chkShowRawVideo.CheckedChanged += new System.EventHandler(this.chkShowRawVideo_CheckedChanged);
            // 
            // chkShowRectangle
            // 
            this.chkShowRectangle.AutoSize = true;
            this.chkShowRectangle.Checked = true;
            this.chkShowRectangle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowRectangle.Location = new System.Drawing.Point(696, 265);
            this.chkShowRectangle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkShowRectangle.Name = "chkShowRectangle";
            this.chkShowRectangle.Size = new System.Drawing.Size(127, 20);
            this.chkShowRectangle.TabIndex = 54;
            this.chkShowRectangle.Text = "Show Rectangle";
            this.chkShowRectangle.UseVisualStyleBackColor = true;
            // 
            // btnSetCameraContrast
            // 
            this.btnSetCameraContrast.Location = new System.Drawing.Point(256, 372);
            this.btnSetCameraContrast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetCameraContrast.Name = "btnSetCameraContrast";
            this.btnSetCameraContrast.Size = new System.Drawing.Size(53, 23);
            this.btnSetCameraContrast.TabIndex = 12;
            this.btnSetCameraContrast.Text = "Set";
            this.btnSetCameraContrast.UseVisualStyleBackColor = true;
            this.btnSetCameraContrast.Click += new System.EventHandler(this.btnSetCameraContrast_Click);
            // 
            // btnGetCameraContrast
            // 
            this.btnGetCameraContrast.Location = new System.Drawing.Point(196, 372);
            this.btnGetCameraContrast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetCameraContrast.Name = "btnGetCameraContrast";
            this.btnGetCameraContrast.Size = new System.Drawing.Size(53, 23);
            this.btnGetCameraContrast.TabIndex = 11;
            this.btnGetCameraContrast.Text = "Get";
            this.btnGetCameraContrast.UseVisualStyleBackColor = true;
            this.btnGetCameraContrast.Click += new System.EventHandler(this.btnGetCameraContrast_Click);
            // 
            // txtCameraContrast
            // 
            this.txtCameraContrast.Location = new System.Drawing.Point(91, 373);
            this.txtCameraContrast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCameraContrast.Name = "txtCameraContrast";
            this.txtCameraContrast.Size = new System.Drawing.Size(100, 22);
            this.txtCameraContrast.TabIndex = 10;
            this.txtCameraContrast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCameraContrast_KeyPress);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(13, 374);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(56, 16);
            this.label35.TabIndex = 114;
            this.label35.Text = "Contrast";
            // 
            // btnSetCameraBrightness
            // 
            this.btnSetCameraBrightness.Location = new System.Drawing.Point(256, 400);
            this.btnSetCameraBrightness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetCameraBrightness.Name = "btnSetCameraBrightness";
            this.btnSetCameraBrightness.Size = new System.Drawing.Size(53, 23);
            this.btnSetCameraBrightness.TabIndex = 15;
            this.btnSetCameraBrightness.Text = "Set";
            this.btnSetCameraBrightness.UseVisualStyleBackColor = true;
            this.btnSetCameraBrightness.Click += new System.EventHandler(this.btnSetCameraBrightness_Click);
            // 
            // btnGetCameraBrightness
            // 
            this.btnGetCameraBrightness.Location = new System.Drawing.Point(196, 400);
            this.btnGetCameraBrightness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetCameraBrightness.Name = "btnGetCameraBrightness";
            this.btnGetCameraBrightness.Size = new System.Drawing.Size(53, 23);
            this.btnGetCameraBrightness.TabIndex = 14;
            this.btnGetCameraBrightness.Text = "Get";
            this.btnGetCameraBrightness.UseVisualStyleBackColor = true;
            this.btnGetCameraBrightness.Click += new System.EventHandler(this.btnGetCameraBrightness_Click);
            // 
            // txtCameraBrightness
            // 
            this.txtCameraBrightness.Location = new System.Drawing.Point(91, 400);
            this.txtCameraBrightness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCameraBrightness.Name = "txtCameraBrightness";
            this.txtCameraBrightness.Size = new System.Drawing.Size(100, 22);
            this.txtCameraBrightness.TabIndex = 13;
            this.txtCameraBrightness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCameraBrightness_KeyPress);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(13, 404);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 16);
            this.label33.TabIndex = 106;
            this.label33.Text = "Brightness";
            // 
            // btnCameraControls
            // 
            this.btnCameraControls.Location = new System.Drawing.Point(19, 342);
            this.btnCameraControls.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCameraControls.Name = "btnCameraControls";
            this.btnCameraControls.Size = new System.Drawing.Size(151, 23);
            this.btnCameraControls.TabIndex = 9;
            this.btnCameraControls.Text = "Camera Controls";
            this.btnCameraControls.UseVisualStyleBackColor = true;
            this.btnCameraControls.Click += new System.EventHandler(this.btnCameraControls_Click);
            // 
            // btnSaveConfigSettings
            // 
            this.btnSaveConfigSettings.Location = new System.Drawing.Point(1059, 190);
            this.btnSaveConfigSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveConfigSettings.Name = "btnSaveConfigSettings";
            this.btnSaveConfigSettings.Size = new System.Drawing.Size(177, 23);
            this.btnSaveConfigSettings.TabIndex = 52;
            this.btnSaveConfigSettings.Text = "Save Settings";
            this.btnSaveConfigSettings.UseVisualStyleBackColor = true;
            this.btnSaveConfigSettings.Click += new System.EventHandler(this.btnSaveConfigSettings_Click);
            // 
            // btnSetExposure
            // 
            this.btnSetExposure.Location = new System.Drawing.Point(256, 432);
            this.btnSetExposure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetExposure.Name = "btnSetExposure";
            this.btnSetExposure.Size = new System.Drawing.Size(53, 23);
            this.btnSetExposure.TabIndex = 18;
            this.btnSetExposure.Text = "Set";
            this.btnSetExposure.UseVisualStyleBackColor = true;
            this.btnSetExposure.Click += new System.EventHandler(this.btnSetExposure_Click);
            // 
            // btnGetExposure
            // 
            this.btnGetExposure.Location = new System.Drawing.Point(196, 432);
            this.btnGetExposure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetExposure.Name = "btnGetExposure";
            this.btnGetExposure.Size = new System.Drawing.Size(53, 23);
            this.btnGetExposure.TabIndex = 17;
            this.btnGetExposure.Text = "Get";
            this.btnGetExposure.UseVisualStyleBackColor = true;
            this.btnGetExposure.Click += new System.EventHandler(this.btnGetExposure_Click);
            // 
            // txtExposure
            // 
            this.txtExposure.Location = new System.Drawing.Point(91, 432);
            this.txtExposure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExposure.Name = "txtExposure";
            this.txtExposure.Size = new System.Drawing.Size(100, 22);
            this.txtExposure.TabIndex = 16;
            this.txtExposure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExposure_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(13, 436);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 16);
            this.label22.TabIndex = 98;
            this.label22.Text = "Exposure";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(328, 41);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(85, 16);
            this.label17.TabIndex = 75;
            this.label17.Text = "Raw Camera";
            // 
            // chkShowVideo
            // 
            this.chkShowVideo.AutoSize = true;
            this.chkShowVideo.Checked = true;
            this.chkShowVideo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowVideo.Location = new System.Drawing.Point(515, 266);
            this.chkShowVideo.Margin = new System.Windows.Forms.Padding(4);
            this.chkShowVideo.Name = "chkShowVideo";
            this.chkShowVideo.Size = new System.Drawing.Size(170, 20);
            this.chkShowVideo.TabIndex = 53;
            this.chkShowVideo.Text = "Show Processed Video";
            this.chkShowVideo.UseVisualStyleBackColor = true;
            // 
            // pbShapeRawB
            // 
            this.pbShapeRawB.BackColor = System.Drawing.Color.Black;
            this.pbShapeRawB.Location = new System.Drawing.Point(693, 66);
            this.pbShapeRawB.Margin = new System.Windows.Forms.Padding(4);
            this.pbShapeRawB.Name = "pbShapeRawB";
            this.pbShapeRawB.Size = new System.Drawing.Size(260, 194);
            this.pbShapeRawB.TabIndex = 26;
            this.pbShapeRawB.TabStop = false;
            // 
            // camera1FpsLabel
            // 
            this.camera1FpsLabel.Location = new System.Drawing.Point(228, 550);
            this.camera1FpsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.camera1FpsLabel.Name = "camera1FpsLabel";
            this.camera1FpsLabel.Size = new System.Drawing.Size(93, 22);
            this.camera1FpsLabel.TabIndex = 6;
            this.camera1FpsLabel.Text = "Raw FPS";
            this.camera1FpsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabBorder
            // 
            this.tabBorder.Controls.Add(this.txtSelectMonitorForBorder);
            this.tabBorder.Controls.Add(this.label122);
            this.tabBorder.Controls.Add(this.chkForce43Border);
            this.tabBorder.Controls.Add(this.chkCycle43Border);
            this.tabBorder.Controls.Add(this.panel1);
            this.tabBorder.Controls.Add(this.chkAutoAdjustAlignmentBorder);
            this.tabBorder.Controls.Add(this.btnUpdateBorderHotKey);
            this.tabBorder.Controls.Add(this.cbBorderKeyMod);
            this.tabBorder.Controls.Add(this.cbBorderKey);
            this.tabBorder.Controls.Add(this.label24);
            this.tabBorder.Controls.Add(this.chkMednafenBorder);
            this.tabBorder.Controls.Add(this.chkLookForColour);
            this.tabBorder.Controls.Add(this.chk43Border);
            this.tabBorder.Controls.Add(this.btnSaveBorderSettings);
            this.tabBorder.Controls.Add(this.chkShowBorderImage);
            this.tabBorder.Controls.Add(this.txtSecondaryBorderWidth);
            this.tabBorder.Controls.Add(this.label28);
            this.tabBorder.Controls.Add(this.txtPrimaryBorderWidth);
            this.tabBorder.Controls.Add(this.label27);
            this.tabBorder.Controls.Add(this.btnShowColorPickerSecondary);
            this.tabBorder.Controls.Add(this.txtColorSecondaryB);
            this.tabBorder.Controls.Add(this.txtColorSecondaryG);
            this.tabBorder.Controls.Add(this.txtColorSecondaryR);
            this.tabBorder.Controls.Add(this.label26);
            this.tabBorder.Controls.Add(this.chkEnableSecondaryBorder);
            this.tabBorder.Controls.Add(this.btnShowColorPickerPrimary);
            this.tabBorder.Controls.Add(this.txtColorPrimaryB);
            this.tabBorder.Controls.Add(this.txtColorPrimaryG);
            this.tabBorder.Controls.Add(this.txtColorPrimaryR);
            this.tabBorder.Controls.Add(this.label25);
            this.tabBorder.Controls.Add(this.chkShowPrimaryBorder);
            this.tabBorder.Controls.Add(this.chkHideTaskbar);
            this.tabBorder.Controls.Add(this.btnShowBorder);
            this.tabBorder.Controls.Add(this.txtBorderLocation);
            this.tabBorder.Location = new System.Drawing.Point(4, 25);
            this.tabBorder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabBorder.Name = "tabBorder";
            this.tabBorder.Size = new System.Drawing.Size(1293, 691);
            this.tabBorder.TabIndex = 4;
            this.tabBorder.Text = "Border";
            this.tabBorder.UseVisualStyleBackColor = true;
            // 
            // txtSelectMonitorForBorder
            // 
            this.txtSelectMonitorForBorder.Location = new System.Drawing.Point(595, 580);
            this.txtSelectMonitorForBorder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSelectMonitorForBorder.Name = "txtSelectMonitorForBorder";
            this.txtSelectMonitorForBorder.Size = new System.Drawing.Size(37, 22);
            this.txtSelectMonitorForBorder.TabIndex = 135;
            this.txtSelectMonitorForBorder.Text = "0";
            this.txtSelectMonitorForBorder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSelectMonitorForBorder_KeyPress);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(27, 580);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(528, 16);
            this.label122.TabIndex = 134;
            this.label122.Text = "When using multiple displays draw border on the following display (zero equals pr" +
    "imary):";
            // 
            // chkForce43Border
            // 
            this.chkForce43Border.AutoSize = true;
            this.chkForce43Border.Location = new System.Drawing.Point(204, 284);
            this.chkForce43Border.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkForce43Border.Name = "chkForce43Border";
            this.chkForce43Border.Size = new System.Drawing.Size(227, 20);
            this.chkForce43Border.TabIndex = 133;
            this.chkForce43Border.Text = "Draw border only around 4:3 area";
            this.chkForce43Border.UseVisualStyleBackColor = true;
            this.chkForce43Border.CheckedChanged += new System.EventHandler(this.chkForce43Border_CheckedChanged);
            // 
            // chkCycle43Border
            // 
            this.chkCycle43Border.AutoSize = true;
            this.chkCycle43Border.Checked = true;
            this.chkCycle43Border.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCycle43Border.Location = new System.Drawing.Point(29, 284);
            this.chkCycle43Border.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCycle43Border.Name = "chkCycle43Border";
            this.chkCycle43Border.Size = new System.Drawing.Size(137, 20);
            this.chkCycle43Border.TabIndex = 132;
            this.chkCycle43Border.Text = "Cycle a 4:3 border";
            this.chkCycle43Border.UseVisualStyleBackColor = true;
            this.chkCycle43Border.CheckedChanged += new System.EventHandler(this.chkCycle43Border_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.btnAdjust);
            this.panel1.Controls.Add(this.txtProcess);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cbProcess);
            this.panel1.Controls.Add(this.txtBorderOffset);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Location = new System.Drawing.Point(29, 325);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1013, 189);
            this.panel1.TabIndex = 131;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(24, 27);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(258, 16);
            this.label29.TabIndex = 29;
            this.label29.Text = "Manipulate Game Window To Fit In Border";
            // 
            // btnAdjust
            // 
            this.btnAdjust.Location = new System.Drawing.Point(517, 101);
            this.btnAdjust.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(75, 23);
            this.btnAdjust.TabIndex = 27;
            this.btnAdjust.Text = "Adjust";
            this.btnAdjust.UseVisualStyleBackColor = true;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // txtProcess
            // 
            this.txtProcess.Location = new System.Drawing.Point(24, 101);
            this.txtProcess.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtProcess.Name = "txtProcess";
            this.txtProcess.Size = new System.Drawing.Size(489, 22);
            this.txtProcess.TabIndex = 26;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(725, 59);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 25;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbProcess
            // 
            this.cbProcess.FormattingEnabled = true;
            this.cbProcess.Location = new System.Drawing.Point(185, 59);
            this.cbProcess.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbProcess.Name = "cbProcess";
            this.cbProcess.Size = new System.Drawing.Size(533, 24);
            this.cbProcess.TabIndex = 24;
            this.cbProcess.SelectedIndexChanged += new System.EventHandler(this.cbProcess_SelectedIndexChanged);
            // 
            // txtBorderOffset
            // 
            this.txtBorderOffset.Location = new System.Drawing.Point(133, 146);
            this.txtBorderOffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBorderOffset.Name = "txtBorderOffset";
            this.txtBorderOffset.Size = new System.Drawing.Size(160, 22);
            this.txtBorderOffset.TabIndex = 28;
            this.txtBorderOffset.Text = "25";
            this.txtBorderOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBorderOffset_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(24, 149);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 16);
            this.label23.TabIndex = 10;
            this.label23.Text = "Border Offset";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(28, 59);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(147, 16);
            this.label30.TabIndex = 30;
            this.label30.Text = "Choose Game Process";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(315, 149);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(621, 16);
            this.label31.TabIndex = 31;
            this.label31.Text = "This should equal the border pixel thickness but sometimes needs to be smaller du" +
    "e to window padding.";
            // 
            // chkAutoAdjustAlignmentBorder
            // 
            this.chkAutoAdjustAlignmentBorder.AutoSize = true;
            this.chkAutoAdjustAlignmentBorder.Checked = true;
            this.chkAutoAdjustAlignmentBorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoAdjustAlignmentBorder.Location = new System.Drawing.Point(29, 197);
            this.chkAutoAdjustAlignmentBorder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkAutoAdjustAlignmentBorder.Name = "chkAutoAdjustAlignmentBorder";
            this.chkAutoAdjustAlignmentBorder.Size = new System.Drawing.Size(528, 20);
            this.chkAutoAdjustAlignmentBorder.TabIndex = 130;
            this.chkAutoAdjustAlignmentBorder.Text = "When outer border is enabled, auto adjust the aiming alignment to take it into ac" +
    "count";
            this.chkAutoAdjustAlignmentBorder.UseVisualStyleBackColor = true;
            this.chkAutoAdjustAlignmentBorder.CheckedChanged += new System.EventHandler(this.chkAutoAdjustAlignmentBorder_CheckedChanged);
            // 
            // btnUpdateBorderHotKey
            // 
            this.btnUpdateBorderHotKey.Location = new System.Drawing.Point(591, 524);
            this.btnUpdateBorderHotKey.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdateBorderHotKey.Name = "btnUpdateBorderHotKey";
            this.btnUpdateBorderHotKey.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateBorderHotKey.TabIndex = 31;
            this.btnUpdateBorderHotKey.Text = "Update";
            this.btnUpdateBorderHotKey.UseVisualStyleBackColor = true;
            this.btnUpdateBorderHotKey.Click += new System.EventHandler(this.btnUpdateBorderHotKey_Click);
            // 
            // cbBorderKeyMod
            // 
            this.cbBorderKeyMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBorderKeyMod.FormattingEnabled = true;
            this.cbBorderKeyMod.Location = new System.Drawing.Point(291, 522);
            this.cbBorderKeyMod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbBorderKeyMod.Name = "cbBorderKeyMod";
            this.cbBorderKeyMod.Size = new System.Drawing.Size(136, 24);
            this.cbBorderKeyMod.TabIndex = 29;
            // 
            // cbBorderKey
            // 
            this.cbBorderKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBorderKey.FormattingEnabled = true;
            this.cbBorderKey.Location = new System.Drawing.Point(459, 521);
            this.cbBorderKey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbBorderKey.Name = "cbBorderKey";
            this.cbBorderKey.Size = new System.Drawing.Size(107, 24);
            this.cbBorderKey.TabIndex = 30;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(27, 524);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(226, 16);
            this.label24.TabIndex = 38;
            this.label24.Text = "Activate / De-Activate Border HotKey";
            // 
            // chkMednafenBorder
            // 
            this.chkMednafenBorder.AutoSize = true;
            this.chkMednafenBorder.Location = new System.Drawing.Point(640, 284);
            this.chkMednafenBorder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkMednafenBorder.Name = "chkMednafenBorder";
            this.chkMednafenBorder.Size = new System.Drawing.Size(279, 20);
            this.chkMednafenBorder.TabIndex = 23;
            this.chkMednafenBorder.Text = "Draw border that works well with Mednafen";
            this.chkMednafenBorder.UseVisualStyleBackColor = true;
            this.chkMednafenBorder.Visible = false;
            // 
            // chkLookForColour
            // 
            this.chkLookForColour.AutoSize = true;
            this.chkLookForColour.Location = new System.Drawing.Point(419, 92);
            this.chkLookForColour.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkLookForColour.Name = "chkLookForColour";
            this.chkLookForColour.Size = new System.Drawing.Size(273, 20);
            this.chkLookForColour.TabIndex = 34;
            this.chkLookForColour.Text = "Image recognition - look for border colour";
            this.chkLookForColour.UseVisualStyleBackColor = true;
            this.chkLookForColour.Visible = false;
            // 
            // chk43Border
            // 
            this.chk43Border.AutoSize = true;
            this.chk43Border.Location = new System.Drawing.Point(944, 284);
            this.chk43Border.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chk43Border.Name = "chk43Border";
            this.chk43Border.Size = new System.Drawing.Size(227, 20);
            this.chk43Border.TabIndex = 22;
            this.chk43Border.Text = "Draw border only around 4:3 area";
            this.chk43Border.UseVisualStyleBackColor = true;
            this.chk43Border.Visible = false;
            this.chk43Border.CheckedChanged += new System.EventHandler(this.chk43Border_CheckedChanged);
            // 
            // btnSaveBorderSettings
            // 
            this.btnSaveBorderSettings.Location = new System.Drawing.Point(743, 17);
            this.btnSaveBorderSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveBorderSettings.Name = "btnSaveBorderSettings";
            this.btnSaveBorderSettings.Size = new System.Drawing.Size(177, 23);
            this.btnSaveBorderSettings.TabIndex = 6;
            this.btnSaveBorderSettings.Text = "Save Settings";
            this.btnSaveBorderSettings.UseVisualStyleBackColor = true;
            this.btnSaveBorderSettings.Click += new System.EventHandler(this.btnSaveBorderSettings_Click);
        }
    }
}
