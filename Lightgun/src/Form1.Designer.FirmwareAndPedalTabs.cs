/*
 * Sets layout, text and defaults for the offset and ratio fields, the Firmware Upgrade, Pedal and
 * About tabs, and wires their event handlers.
 */
using AForge.Video;
using System;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using System.Drawing.Imaging;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using ArduinoUploader.Hardware;
using ArduinoUploader;
using System.Management;
using System.IO.Ports;
using System.Security.Cryptography;
using TurboJpegWrapper;
using Microsoft.Win32;

namespace Lightgun
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Only assigns properties, so every control it touches must already be constructed, or it
        /// throws NullReferenceException.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.btnConfigAspectRatio.UseVisualStyleBackColor = true;
            this.btnConfigAspectRatio.Click += new System.EventHandler(this.btnConfigAspectRatio_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(179, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "Y Ratio Factor";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(179, 220);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(154, 16);
            this.label9.TabIndex = 8;
            this.label9.Text = "Y Offset (Top To Bottom)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(179, 183);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 16);
            this.label7.TabIndex = 6;
            this.label7.Text = "X Ratio Factor";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(179, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "X Offset (Left to right)";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // txtYOffset
            // 
            this.txtYOffset.Location = new System.Drawing.Point(44, 217);
            this.txtYOffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYOffset.Name = "txtYOffset";
            this.txtYOffset.Size = new System.Drawing.Size(100, 22);
            this.txtYOffset.TabIndex = 8;
            this.txtYOffset.Text = "0";
            this.txtYOffset.TextChanged += new System.EventHandler(this.txtYOffset_TextChanged);
            this.txtYOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYOffset_KeyPress);
            // 
            // txtYRatio
            // 
            this.txtYRatio.Location = new System.Drawing.Point(44, 257);
            this.txtYRatio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYRatio.Name = "txtYRatio";
            this.txtYRatio.Size = new System.Drawing.Size(100, 22);
            this.txtYRatio.TabIndex = 9;
            this.txtYRatio.Text = "01";
            this.txtYRatio.TextChanged += new System.EventHandler(this.txtYRatio_TextChanged);
            this.txtYRatio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYRatio_KeyPress);
            // 
            // txtXOffset
            // 
            this.txtXOffset.Location = new System.Drawing.Point(44, 132);
            this.txtXOffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXOffset.Name = "txtXOffset";
            this.txtXOffset.Size = new System.Drawing.Size(100, 22);
            this.txtXOffset.TabIndex = 6;
            this.txtXOffset.Text = "0";
            this.txtXOffset.TextChanged += new System.EventHandler(this.txtXOffset_TextChanged);
            this.txtXOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXOffset_KeyPress);
            // 
            // txtXRatio
            // 
            this.txtXRatio.Location = new System.Drawing.Point(44, 178);
            this.txtXRatio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXRatio.Name = "txtXRatio";
            this.txtXRatio.Size = new System.Drawing.Size(100, 22);
            this.txtXRatio.TabIndex = 7;
            this.txtXRatio.Text = "01";
            this.txtXRatio.TextChanged += new System.EventHandler(this.txtXRatio_TextChanged);
            this.txtXRatio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtXRatio_KeyPress);
            // 
            // tabSelectLightgun
            // 
            this.tabSelectLightgun.Controls.Add(this.cbCameraList);
            this.tabSelectLightgun.Controls.Add(this.btnRefreshCamList);
            this.tabSelectLightgun.Controls.Add(this.button11);
            this.tabSelectLightgun.Controls.Add(this.btnUpdateCameraID);
            this.tabSelectLightgun.Controls.Add(this.button10);
            this.tabSelectLightgun.Controls.Add(this.radShotgunP2);
            this.tabSelectLightgun.Controls.Add(this.radShotgunP1);
            this.tabSelectLightgun.Controls.Add(this.button9);
            this.tabSelectLightgun.Controls.Add(this.btnDisableJoystickDevice);
            this.tabSelectLightgun.Controls.Add(this.btnEnableJoystickDevice);
            this.tabSelectLightgun.Controls.Add(this.label160);
            this.tabSelectLightgun.Controls.Add(this.radDefault);
            this.tabSelectLightgun.Controls.Add(this.radPlayer2);
            this.tabSelectLightgun.Controls.Add(this.radRed);
            this.tabSelectLightgun.Controls.Add(this.radBlue);
            this.tabSelectLightgun.Controls.Add(this.radBlack);
            this.tabSelectLightgun.Controls.Add(this.btnFlashArduino);
            this.tabSelectLightgun.Controls.Add(this.btnRefreshArduino);
            this.tabSelectLightgun.Controls.Add(this.label159);
            this.tabSelectLightgun.Controls.Add(this.lstArduino);
            this.tabSelectLightgun.Controls.Add(this.radGuncon2);
            this.tabSelectLightgun.Controls.Add(this.radGuncon45NTSC);
            this.tabSelectLightgun.Controls.Add(this.radGuncon45PAL);
            this.tabSelectLightgun.Controls.Add(this.label158);
            this.tabSelectLightgun.Controls.Add(this.chkOldFirmware);
            this.tabSelectLightgun.Controls.Add(this.label154);
            this.tabSelectLightgun.Controls.Add(this.label153);
            this.tabSelectLightgun.Controls.Add(this.label152);
            this.tabSelectLightgun.Controls.Add(this.label151);
            this.tabSelectLightgun.Controls.Add(this.button1);
            this.tabSelectLightgun.Controls.Add(this.label144);
            this.tabSelectLightgun.Controls.Add(this.label143);
            this.tabSelectLightgun.Controls.Add(this.txtSelectedLightgun);
            this.tabSelectLightgun.Controls.Add(this.label142);
            this.tabSelectLightgun.Controls.Add(this.btnSelectLightgun);
            this.tabSelectLightgun.Controls.Add(this.label129);
            this.tabSelectLightgun.Controls.Add(this.label119);
            this.tabSelectLightgun.Controls.Add(this.label118);
            this.tabSelectLightgun.Controls.Add(this.label104);
            this.tabSelectLightgun.Controls.Add(this.label103);
            this.tabSelectLightgun.Controls.Add(this.lblResult);
            this.tabSelectLightgun.Controls.Add(this.pbUpdate);
            this.tabSelectLightgun.Controls.Add(this.btnUpdate);
            this.tabSelectLightgun.Controls.Add(this.btnSaveLightgun);
            this.tabSelectLightgun.Controls.Add(this.btnGetLightgunInfo);
            this.tabSelectLightgun.Controls.Add(this.txtLightgunInfo);
            this.tabSelectLightgun.Controls.Add(this.btnRefreshLightgun);
            this.tabSelectLightgun.Controls.Add(this.lstCom);
            this.tabSelectLightgun.Location = new System.Drawing.Point(4, 25);
            this.tabSelectLightgun.Margin = new System.Windows.Forms.Padding(4);
            this.tabSelectLightgun.Name = "tabSelectLightgun";
            this.tabSelectLightgun.Size = new System.Drawing.Size(1293, 691);
            this.tabSelectLightgun.TabIndex = 9;
            this.tabSelectLightgun.Text = "Firmware Upgrade";
            this.tabSelectLightgun.UseVisualStyleBackColor = true;
            this.tabSelectLightgun.Click += new System.EventHandler(this.tabSelectLightgun_Click);
            // 
            // cbCameraList
            // 
            this.cbCameraList.FormattingEnabled = true;
            this.cbCameraList.Location = new System.Drawing.Point(510, 330);
            this.cbCameraList.Name = "cbCameraList";
            this.cbCameraList.Size = new System.Drawing.Size(187, 24);
            this.cbCameraList.TabIndex = 263;
            this.cbCameraList.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // btnRefreshCamList
            // 
            this.btnRefreshCamList.Location = new System.Drawing.Point(433, 331);
            this.btnRefreshCamList.Name = "btnRefreshCamList";
            this.btnRefreshCamList.Size = new System.Drawing.Size(71, 23);
            this.btnRefreshCamList.TabIndex = 262;
            this.btnRefreshCamList.Text = "Refresh";
            this.btnRefreshCamList.UseVisualStyleBackColor = true;
            this.btnRefreshCamList.Click += new System.EventHandler(this.btnRefreshCamList_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(842, 327);
            this.button11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(27, 23);
            this.button11.TabIndex = 261;
            this.button11.Text = "?";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // btnUpdateCameraID
            // 
            this.btnUpdateCameraID.Location = new System.Drawing.Point(703, 327);
            this.btnUpdateCameraID.Name = "btnUpdateCameraID";
            this.btnUpdateCameraID.Size = new System.Drawing.Size(133, 23);
            this.btnUpdateCameraID.TabIndex = 260;
            this.btnUpdateCameraID.Text = "Update CameraID";
            this.btnUpdateCameraID.UseVisualStyleBackColor = true;
            this.btnUpdateCameraID.Click += new System.EventHandler(this.btnUpdateCameraID_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(391, 482);
            this.button10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(27, 23);
            this.button10.TabIndex = 259;
            this.button10.Text = "?";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // radShotgunP2
            // 
            this.radShotgunP2.AutoSize = true;
            this.radShotgunP2.Location = new System.Drawing.Point(292, 483);
            this.radShotgunP2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radShotgunP2.Name = "radShotgunP2";
            this.radShotgunP2.Size = new System.Drawing.Size(93, 20);
            this.radShotgunP2.TabIndex = 258;
            this.radShotgunP2.Text = "ShotgunP2";
            this.radShotgunP2.UseVisualStyleBackColor = true;
            // 
            // radShotgunP1
            // 
            this.radShotgunP1.AutoSize = true;
            this.radShotgunP1.Location = new System.Drawing.Point(180, 483);
            this.radShotgunP1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radShotgunP1.Name = "radShotgunP1";
            this.radShotgunP1.Size = new System.Drawing.Size(93, 20);
            this.radShotgunP1.TabIndex = 257;
            this.radShotgunP1.Text = "ShotgunP1";
            this.radShotgunP1.UseVisualStyleBackColor = true;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(701, 277);
            this.button9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(27, 23);
            this.button9.TabIndex = 256;
            this.button9.Text = "?";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // btnDisableJoystickDevice
            // 
            this.btnDisableJoystickDevice.Location = new System.Drawing.Point(508, 295);
            this.btnDisableJoystickDevice.Name = "btnDisableJoystickDevice";
            this.btnDisableJoystickDevice.Size = new System.Drawing.Size(187, 23);
            this.btnDisableJoystickDevice.TabIndex = 44;
            this.btnDisableJoystickDevice.Text = "Disable Joystick Device";
            this.btnDisableJoystickDevice.UseVisualStyleBackColor = true;
            this.btnDisableJoystickDevice.Click += new System.EventHandler(this.btnDisableJoystickDevice_Click);
            // 
            // btnEnableJoystickDevice
            // 
            this.btnEnableJoystickDevice.Location = new System.Drawing.Point(508, 266);
            this.btnEnableJoystickDevice.Name = "btnEnableJoystickDevice";
            this.btnEnableJoystickDevice.Size = new System.Drawing.Size(187, 23);
            this.btnEnableJoystickDevice.TabIndex = 43;
            this.btnEnableJoystickDevice.Text = "Enable Joystick Device";
            this.btnEnableJoystickDevice.UseVisualStyleBackColor = true;
            this.btnEnableJoystickDevice.Click += new System.EventHandler(this.btnEnableJoystickDevice_Click);
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(68, 454);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(99, 16);
            this.label160.TabIndex = 40;
            this.label160.Text = "Change Identity";
            // 
            // radDefault
            // 
            this.radDefault.AutoSize = true;
            this.radDefault.Checked = true;
            this.radDefault.Location = new System.Drawing.Point(180, 454);
            this.radDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radDefault.Name = "radDefault";
            this.radDefault.Size = new System.Drawing.Size(70, 20);
            this.radDefault.TabIndex = 39;
            this.radDefault.TabStop = true;
            this.radDefault.Text = "Default";
            this.radDefault.UseVisualStyleBackColor = true;
            // 
            // radPlayer2
            // 
            this.radPlayer2.AutoSize = true;
            this.radPlayer2.Location = new System.Drawing.Point(477, 454);
            this.radPlayer2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radPlayer2.Name = "radPlayer2";
            this.radPlayer2.Size = new System.Drawing.Size(74, 20);
            this.radPlayer2.TabIndex = 38;
            this.radPlayer2.Text = "Player2";
            this.radPlayer2.UseVisualStyleBackColor = true;
            // 
            // radRed
            // 
            this.radRed.AutoSize = true;
            this.radRed.Location = new System.Drawing.Point(317, 454);
            this.radRed.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radRed.Name = "radRed";
            this.radRed.Size = new System.Drawing.Size(54, 20);
            this.radRed.TabIndex = 37;
            this.radRed.Text = "Red";
            this.radRed.UseVisualStyleBackColor = true;
            // 
            // radBlue
            // 
            this.radBlue.AutoSize = true;
            this.radBlue.Location = new System.Drawing.Point(256, 454);
            this.radBlue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radBlue.Name = "radBlue";
            this.radBlue.Size = new System.Drawing.Size(55, 20);
            this.radBlue.TabIndex = 36;
            this.radBlue.Text = "Blue";
            this.radBlue.UseVisualStyleBackColor = true;
            // 
            // radBlack
            // 
            this.radBlack.AutoSize = true;
            this.radBlack.Location = new System.Drawing.Point(377, 454);
            this.radBlack.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radBlack.Name = "radBlack";
            this.radBlack.Size = new System.Drawing.Size(95, 20);
            this.radBlack.TabIndex = 35;
            this.radBlack.Text = "Black/Gray";
            this.radBlack.UseVisualStyleBackColor = true;
            // 
            // btnFlashArduino
            // 
            this.btnFlashArduino.Location = new System.Drawing.Point(1036, 586);
            this.btnFlashArduino.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFlashArduino.Name = "btnFlashArduino";
            this.btnFlashArduino.Size = new System.Drawing.Size(157, 23);
            this.btnFlashArduino.TabIndex = 34;
            this.btnFlashArduino.Text = "Flash Arduino";
            this.btnFlashArduino.UseVisualStyleBackColor = true;
            this.btnFlashArduino.Click += new System.EventHandler(this.btnFlashArduino_Click);
            // 
            // btnRefreshArduino
            // 
            this.btnRefreshArduino.Location = new System.Drawing.Point(769, 475);
            this.btnRefreshArduino.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnRefreshArduino.Name = "btnRefreshArduino";
            this.btnRefreshArduino.Size = new System.Drawing.Size(100, 28);
            this.btnRefreshArduino.TabIndex = 33;
            this.btnRefreshArduino.Text = "Refresh";
            this.btnRefreshArduino.UseVisualStyleBackColor = true;
            this.btnRefreshArduino.Click += new System.EventHandler(this.btnRefreshArduino_Click);
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(765, 454);
            this.label159.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(396, 16);
            this.label159.TabIndex = 32;
            this.label159.Text = "Disconnect Lorlevik Lightgun when doing this to be on the safe side";
            // 
            // lstArduino
            // 
            this.lstArduino.FormattingEnabled = true;
            this.lstArduino.ItemHeight = 16;
            this.lstArduino.Location = new System.Drawing.Point(769, 510);
            this.lstArduino.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lstArduino.Name = "lstArduino";
            this.lstArduino.Size = new System.Drawing.Size(248, 100);
            this.lstArduino.TabIndex = 31;
            // 
            // radGuncon2
            // 
            this.radGuncon2.AutoSize = true;
            this.radGuncon2.Location = new System.Drawing.Point(1036, 551);
            this.radGuncon2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radGuncon2.Name = "radGuncon2";
            this.radGuncon2.Size = new System.Drawing.Size(81, 20);
            this.radGuncon2.TabIndex = 30;
            this.radGuncon2.Text = "Guncon2";
            this.radGuncon2.UseVisualStyleBackColor = true;
            // 
            // radGuncon45NTSC
            // 
            this.radGuncon45NTSC.AutoSize = true;
            this.radGuncon45NTSC.Location = new System.Drawing.Point(1036, 524);
            this.radGuncon45NTSC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radGuncon45NTSC.Name = "radGuncon45NTSC";
            this.radGuncon45NTSC.Size = new System.Drawing.Size(128, 20);
            this.radGuncon45NTSC.TabIndex = 29;
            this.radGuncon45NTSC.Text = "Guncon45 NTSC";
            this.radGuncon45NTSC.UseVisualStyleBackColor = true;
            // 
            // radGuncon45PAL
            // 
            this.radGuncon45PAL.AutoSize = true;
            this.radGuncon45PAL.Location = new System.Drawing.Point(1036, 497);
            this.radGuncon45PAL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radGuncon45PAL.Name = "radGuncon45PAL";
            this.radGuncon45PAL.Size = new System.Drawing.Size(116, 20);
            this.radGuncon45PAL.TabIndex = 28;
            this.radGuncon45PAL.Text = "Guncon45 PAL";
            this.radGuncon45PAL.UseVisualStyleBackColor = true;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(765, 431);
            this.label158.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(369, 16);
            this.label158.TabIndex = 27;
            this.label158.Text = "Program an Arduino for the original Playstation console mods";
            // 
            // chkOldFirmware
            // 
            this.chkOldFirmware.AutoSize = true;
            this.chkOldFirmware.Location = new System.Drawing.Point(428, 614);
            this.chkOldFirmware.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkOldFirmware.Name = "chkOldFirmware";
            this.chkOldFirmware.Size = new System.Drawing.Size(156, 20);
            this.chkOldFirmware.TabIndex = 26;
            this.chkOldFirmware.Text = "Use old v1.3 firmware";
            this.chkOldFirmware.UseVisualStyleBackColor = true;
            this.chkOldFirmware.Visible = false;
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(101, 327);
            this.label154.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(313, 16);
            this.label154.TabIndex = 25;
            this.label154.Text = "controller, such as front and back, or black and blue.";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(101, 311);
            this.label153.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(320, 16);
            this.label153.TabIndex = 24;
            this.label153.Text = "usb hub, try to connect each lightgun to a different usb";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(101, 294);
            this.label152.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(323, 16);
            this.label152.TabIndex = 23;
            this.label152.Text = "If getting errors using 2 lightguns avoid using powered";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label151.Location = new System.Drawing.Point(925, 338);
            this.label151.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(221, 16);
            this.label151.TabIndex = 22;
            this.label151.Text = "Latest Firmware version is V2.1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(725, 92);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 21;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(475, 156);
            this.label144.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(109, 16);
            this.label144.TabIndex = 20;
            this.label144.Text = "the first on the list.";
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(475, 139);
            this.label143.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(322, 16);
            this.label143.TabIndex = 19;
            this.label143.Text = "If no lightgun is selected, the application will default to ";
            // 
            // txtSelectedLightgun
            // 
            this.txtSelectedLightgun.Enabled = false;
            this.txtSelectedLightgun.Location = new System.Drawing.Point(477, 94);
            this.txtSelectedLightgun.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSelectedLightgun.Name = "txtSelectedLightgun";
            this.txtSelectedLightgun.Size = new System.Drawing.Size(240, 22);
            this.txtSelectedLightgun.TabIndex = 18;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(475, 73);
            this.label142.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(117, 16);
            this.label142.TabIndex = 17;
            this.label142.Text = "Selected Lightgun:";
            // 
            // btnSelectLightgun
            // 
            this.btnSelectLightgun.Location = new System.Drawing.Point(101, 199);
            this.btnSelectLightgun.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSelectLightgun.Name = "btnSelectLightgun";
            this.btnSelectLightgun.Size = new System.Drawing.Size(249, 28);
            this.btnSelectLightgun.TabIndex = 16;
            this.btnSelectLightgun.Text = "Select Lightgun";
            this.btnSelectLightgun.UseVisualStyleBackColor = true;
            this.btnSelectLightgun.Click += new System.EventHandler(this.btnSelectLightgun_Click);
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(101, 73);
            this.label129.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(122, 16);
            this.label129.TabIndex = 15;
            this.label129.Text = "Detected Lightguns";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(100, 258);
            this.label119.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(252, 16);
            this.label119.TabIndex = 14;
            this.label119.Text = "change one in Windows Device Manager";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(100, 242);
            this.label118.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(229, 16);
            this.label118.TabIndex = 13;
            this.label118.Text = "If 2 Lightguns have the same com port";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(507, 20);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(81, 16);
            this.label104.TabIndex = 12;
            this.label104.Text = "Lightgun Info";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(779, 226);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(77, 16);
            this.label103.TabIndex = 11;
            this.label103.Text = ">>>>>>>>>>";
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.Location = new System.Drawing.Point(60, 597);
            this.lblResult.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(188, 39);
            this.lblResult.TabIndex = 8;
            this.lblResult.Text = "Not Started";
            // 
            // pbUpdate
            // 
            this.pbUpdate.Location = new System.Drawing.Point(68, 524);
            this.pbUpdate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pbUpdate.Name = "pbUpdate";
            this.pbUpdate.Size = new System.Drawing.Size(465, 55);
            this.pbUpdate.TabIndex = 7;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(68, 373);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(525, 75);
            this.btnUpdate.TabIndex = 9;
            this.btnUpdate.Text = "Update Selected Lightgun Firmware";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click_1);
            // 
            // btnSaveLightgun
            // 
            this.btnSaveLightgun.Location = new System.Drawing.Point(229, 41);
            this.btnSaveLightgun.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveLightgun.Name = "btnSaveLightgun";
            this.btnSaveLightgun.Size = new System.Drawing.Size(120, 28);
            this.btnSaveLightgun.TabIndex = 6;
            this.btnSaveLightgun.Text = "Save";
            this.btnSaveLightgun.UseVisualStyleBackColor = true;
            this.btnSaveLightgun.Visible = false;
            this.btnSaveLightgun.Click += new System.EventHandler(this.btnSaveLightgun_Click);
            // 
            // btnGetLightgunInfo
            // 
            this.btnGetLightgunInfo.Location = new System.Drawing.Point(510, 210);
            this.btnGetLightgunInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnGetLightgunInfo.Name = "btnGetLightgunInfo";
            this.btnGetLightgunInfo.Size = new System.Drawing.Size(249, 48);
            this.btnGetLightgunInfo.TabIndex = 8;
            this.btnGetLightgunInfo.Text = "Get Lightgun Info (including Check For Firmware Updates)";
            this.btnGetLightgunInfo.UseVisualStyleBackColor = true;
            this.btnGetLightgunInfo.Click += new System.EventHandler(this.btnGetLightgunInfo_Click);
            // 
            // txtLightgunInfo
            // 
            this.txtLightgunInfo.Location = new System.Drawing.Point(880, 64);
            this.txtLightgunInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtLightgunInfo.Multiline = true;
            this.txtLightgunInfo.Name = "txtLightgunInfo";
            this.txtLightgunInfo.Size = new System.Drawing.Size(339, 262);
            this.txtLightgunInfo.TabIndex = 10;
            // 
            // btnRefreshLightgun
            // 
            this.btnRefreshLightgun.Location = new System.Drawing.Point(101, 41);
            this.btnRefreshLightgun.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnRefreshLightgun.Name = "btnRefreshLightgun";
            this.btnRefreshLightgun.Size = new System.Drawing.Size(100, 28);
            this.btnRefreshLightgun.TabIndex = 5;
            this.btnRefreshLightgun.Text = "Refresh";
            this.btnRefreshLightgun.UseVisualStyleBackColor = true;
            this.btnRefreshLightgun.Click += new System.EventHandler(this.btnRefreshLightgun_Click);
            // 
            // lstCom
            // 
            this.lstCom.FormattingEnabled = true;
            this.lstCom.ItemHeight = 16;
            this.lstCom.Location = new System.Drawing.Point(101, 92);
            this.lstCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lstCom.Name = "lstCom";
            this.lstCom.Size = new System.Drawing.Size(248, 100);
            this.lstCom.TabIndex = 7;
            // 
            // tabPedal
            // 
            this.tabPedal.Controls.Add(this.label216);
            this.tabPedal.Controls.Add(this.label215);
            this.tabPedal.Controls.Add(this.label214);
            this.tabPedal.Controls.Add(this.label213);
            this.tabPedal.Controls.Add(this.label212);
            this.tabPedal.Controls.Add(this.chkEnablePedalB);
            this.tabPedal.Controls.Add(this.label205);
            this.tabPedal.Controls.Add(this.cbPedalIDB);
            this.tabPedal.Controls.Add(this.label201);
            this.tabPedal.Controls.Add(this.btnSavePedal);
            this.tabPedal.Controls.Add(this.label202);
            this.tabPedal.Controls.Add(this.label203);
            this.tabPedal.Controls.Add(this.label204);
            this.tabPedal.Controls.Add(this.cbPedalID);
            this.tabPedal.Controls.Add(this.chkEnablePedal);
            this.tabPedal.Controls.Add(this.label195);
            this.tabPedal.Controls.Add(this.label150);
            this.tabPedal.Controls.Add(this.label164);
            this.tabPedal.Controls.Add(this.panel4);
            this.tabPedal.Location = new System.Drawing.Point(4, 25);
            this.tabPedal.Name = "tabPedal";
            this.tabPedal.Size = new System.Drawing.Size(1293, 691);
            this.tabPedal.TabIndex = 14;
            this.tabPedal.Text = "Pedal";
            this.tabPedal.UseVisualStyleBackColor = true;
            // 
            // label216
            // 
            this.label216.AutoSize = true;
            this.label216.Location = new System.Drawing.Point(779, 362);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(345, 16);
            this.label216.TabIndex = 58;
            this.label216.Text = "If having issues connecting, try setting to ID instead of Any";
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point(779, 339);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(371, 16);
            this.label215.TabIndex = 57;
            this.label215.Text = "Only set Pedal ID LightgunB to \"Any\" if LightgunA is also \"Any\"";
            // 
            // label214
            // 
            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point(779, 87);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(81, 16);
            this.label214.TabIndex = 56;
            this.label214.Text = "not required.";
            // 
            // label213
            // 
            this.label213.AutoSize = true;
            this.label213.Location = new System.Drawing.Point(779, 71);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(460, 16);
            this.label213.TabIndex = 55;
            this.label213.Text = "under the button assignment tab.  If using pedal as a keyboard (default) this is";
            // 
            // label212
            // 
            this.label212.AutoSize = true;
            this.label212.Location = new System.Drawing.Point(779, 229);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(112, 16);
            this.label212.TabIndex = 54;
            this.label212.Text = "configuration tool)";
            // 
            // chkEnablePedalB
            // 
            this.chkEnablePedalB.AutoSize = true;
            this.chkEnablePedalB.Location = new System.Drawing.Point(993, 134);
            this.chkEnablePedalB.Name = "chkEnablePedalB";
            this.chkEnablePedalB.Size = new System.Drawing.Size(173, 20);
            this.chkEnablePedalB.TabIndex = 53;
            this.chkEnablePedalB.Text = "Enable Pedal LightgunB";
            this.chkEnablePedalB.UseVisualStyleBackColor = true;
            // 
            // label205
            // 
            this.label205.AutoSize = true;
            this.label205.Location = new System.Drawing.Point(990, 272);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(121, 16);
            this.label205.TabIndex = 52;
            this.label205.Text = "Pedal ID LightgunB";
            // 
            // cbPedalIDB
            // 
            this.cbPedalIDB.FormattingEnabled = true;
            this.cbPedalIDB.Items.AddRange(new object[] {
            "Any",
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbPedalIDB.Location = new System.Drawing.Point(993, 297);
            this.cbPedalIDB.Name = "cbPedalIDB";
            this.cbPedalIDB.Size = new System.Drawing.Size(121, 24);
            this.cbPedalIDB.TabIndex = 51;
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.Location = new System.Drawing.Point(779, 55);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(466, 16);
            this.label201.TabIndex = 50;
            this.label201.Text = "This functionality allows the pedal to act as a lightgun action, with the action set";
            // 
            // btnSavePedal
            // 
            this.btnSavePedal.Location = new System.Drawing.Point(779, 420);
            this.btnSavePedal.Name = "btnSavePedal";
            this.btnSavePedal.Size = new System.Drawing.Size(186, 23);
            this.btnSavePedal.TabIndex = 49;
            this.btnSavePedal.Text = "Save Pedal Settings";
            this.btnSavePedal.UseVisualStyleBackColor = true;
            this.btnSavePedal.Click += new System.EventHandler(this.btnSavePedal_Click);
            // 
            // label202
            // 
            this.label202.AutoSize = true;
            this.label202.Location = new System.Drawing.Point(776, 272);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(121, 16);
            this.label202.TabIndex = 48;
            this.label202.Text = "Pedal ID LightgunA";
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Location = new System.Drawing.Point(779, 208);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(451, 16);
            this.label203.TabIndex = 47;
            this.label203.Text = "to make sure this instance connects to the right pedal (this is set in the pedal";
            // 
            // label204
            // 
            this.label204.AutoSize = true;
            this.label204.Location = new System.Drawing.Point(779, 188);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(490, 16);
            this.label204.TabIndex = 46;
            this.label204.Text = "If using more than one Lorlevik footpedal on the system, please choose a pedal ID ";
            // 
            // cbPedalID
            // 
            this.cbPedalID.FormattingEnabled = true;
            this.cbPedalID.Items.AddRange(new object[] {
            "Any",
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbPedalID.Location = new System.Drawing.Point(779, 297);
            this.cbPedalID.Name = "cbPedalID";
            this.cbPedalID.Size = new System.Drawing.Size(121, 24);
            this.cbPedalID.TabIndex = 45;
            // 
            // chkEnablePedal
            // 
            this.chkEnablePedal.AutoSize = true;
            this.chkEnablePedal.Location = new System.Drawing.Point(779, 134);
            this.chkEnablePedal.Name = "chkEnablePedal";
            this.chkEnablePedal.Size = new System.Drawing.Size(173, 20);
            this.chkEnablePedal.TabIndex = 44;
            this.chkEnablePedal.Text = "Enable Pedal LightgunA";
            this.chkEnablePedal.UseVisualStyleBackColor = true;
            // 
            // label195
            // 
            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point(45, 104);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(326, 16);
            this.label195.TabIndex = 43;
            this.label195.Text = "This tool is mainly used for assigning the pedal action.";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(45, 70);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(521, 16);
            this.label150.TabIndex = 42;
            this.label150.Text = "while using this tool and remember to disconnect when finished updating pedal set" +
    "tings.";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(45, 41);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(694, 16);
            this.label164.TabIndex = 41;
            this.label164.Text = "This functionality is the same as the stand alone pedal tool, make sure that the " +
    "Lorlevik Lightgun software is not started";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblStatus);
            this.panel4.Controls.Add(this.btnDisconnect);
            this.panel4.Controls.Add(this.button4);
            this.panel4.Controls.Add(this.btnRefreshPedalList);
            this.panel4.Controls.Add(this.label188);
            this.panel4.Controls.Add(this.btnConnect);
            this.panel4.Controls.Add(this.button5);
            this.panel4.Controls.Add(this.lstPedals);
            this.panel4.Controls.Add(this.textBox1);
            this.panel4.Controls.Add(this.label189);
            this.panel4.Controls.Add(this.label190);
            this.panel4.Controls.Add(this.cbButton);
            this.panel4.Controls.Add(this.btnUpdateUniqueID);
            this.panel4.Controls.Add(this.btnUpdateKey);
            this.panel4.Controls.Add(this.label191);
            this.panel4.Controls.Add(this.cbUniqueID);
            this.panel4.Location = new System.Drawing.Point(48, 144);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(691, 381);
            this.panel4.TabIndex = 40;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(257, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(224, 39);
            this.lblStatus.TabIndex = 36;
            this.lblStatus.Text = "Disconnected";
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(17, 296);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(259, 23);
            this.btnDisconnect.TabIndex = 25;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(305, 102);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(36, 23);
            this.button4.TabIndex = 35;
            this.button4.Text = "?";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnRefreshPedalList
            // 
            this.btnRefreshPedalList.Location = new System.Drawing.Point(17, 337);
            this.btnRefreshPedalList.Name = "btnRefreshPedalList";
            this.btnRefreshPedalList.Size = new System.Drawing.Size(259, 23);
            this.btnRefreshPedalList.TabIndex = 24;
            this.btnRefreshPedalList.Text = "Refresh";
            this.btnRefreshPedalList.UseVisualStyleBackColor = true;
            this.btnRefreshPedalList.Click += new System.EventHandler(this.btnRefreshPedalList_Click);
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(17, 69);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(198, 16);
            this.label188.TabIndex = 23;
            this.label188.Text = "List of connected Lorlevik Pedals";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(17, 257);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(259, 23);
            this.btnConnect.TabIndex = 21;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(305, 194);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(36, 23);
            this.button5.TabIndex = 34;
            this.button5.Text = "?";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // lstPedals
            // 
            this.lstPedals.FormattingEnabled = true;
            this.lstPedals.ItemHeight = 16;
            this.lstPedals.Location = new System.Drawing.Point(17, 101);
            this.lstPedals.Name = "lstPedals";
            this.lstPedals.Size = new System.Drawing.Size(259, 132);
            this.lstPedals.TabIndex = 22;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(347, 293);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(251, 22);
            this.textBox1.TabIndex = 33;
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Location = new System.Drawing.Point(344, 63);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(119, 16);
            this.label189.TabIndex = 26;
            this.label189.Text = "Pedal functions as:";
            // 
            // label190
            // 
            this.label190.AutoSize = true;
            this.label190.Location = new System.Drawing.Point(347, 255);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(137, 16);
            this.label190.TabIndex = 32;
            this.label190.Text = "Text box to test pedal:";
            // 
            // cbButton
            // 
            this.cbButton.FormattingEnabled = true;
            this.cbButton.Location = new System.Drawing.Point(347, 101);
            this.cbButton.Name = "cbButton";
            this.cbButton.Size = new System.Drawing.Size(251, 24);
            this.cbButton.TabIndex = 27;
            // 
            // btnUpdateUniqueID
            // 
            this.btnUpdateUniqueID.Location = new System.Drawing.Point(604, 195);
            this.btnUpdateUniqueID.Name = "btnUpdateUniqueID";
            this.btnUpdateUniqueID.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateUniqueID.TabIndex = 31;
            this.btnUpdateUniqueID.Text = "Update";
            this.btnUpdateUniqueID.UseVisualStyleBackColor = true;
            this.btnUpdateUniqueID.Click += new System.EventHandler(this.btnUpdateUniqueID_Click);
            // 
            // btnUpdateKey
            // 
            this.btnUpdateKey.Location = new System.Drawing.Point(604, 102);
            this.btnUpdateKey.Name = "btnUpdateKey";
            this.btnUpdateKey.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateKey.TabIndex = 28;
            this.btnUpdateKey.Text = "Update";
            this.btnUpdateKey.UseVisualStyleBackColor = true;
            this.btnUpdateKey.Click += new System.EventHandler(this.btnUpdateKey_Click);
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Location = new System.Drawing.Point(344, 165);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(102, 16);
            this.label191.TabIndex = 30;
            this.label191.Text = "Pedal uniqueID:";
            // 
            // cbUniqueID
            // 
            this.cbUniqueID.FormattingEnabled = true;
            this.cbUniqueID.Location = new System.Drawing.Point(347, 194);
            this.cbUniqueID.Name = "cbUniqueID";
            this.cbUniqueID.Size = new System.Drawing.Size(251, 24);
            this.cbUniqueID.TabIndex = 29;
            // 
            // tabMisc
            // 
            this.tabMisc.Controls.Add(this.label210);
            this.tabMisc.Controls.Add(this.label209);
            this.tabMisc.Controls.Add(this.cbProfileCopyTo);
            this.tabMisc.Controls.Add(this.label208);
            this.tabMisc.Controls.Add(this.lblProfile);
            this.tabMisc.Controls.Add(this.btnSelectProfile);
            this.tabMisc.Controls.Add(this.btnCopyProfile);
            this.tabMisc.Controls.Add(this.label207);
            this.tabMisc.Controls.Add(this.cbProfile);
            this.tabMisc.Controls.Add(this.label117);
            this.tabMisc.Controls.Add(this.btnProfileDefault);
            this.tabMisc.Controls.Add(this.btnProfileBlueBorder);
            this.tabMisc.Controls.Add(this.btnProfileBigBorder);
            this.tabMisc.Controls.Add(this.btnProfileBrightSunlight);
            this.tabMisc.Controls.Add(this.btnProfileSuperThinNoOuter);
            this.tabMisc.Controls.Add(this.button2);
            this.tabMisc.Controls.Add(this.btnProfileSuperThinWithOuter);
            this.tabMisc.Controls.Add(this.btnProfileDimTV);
            this.tabMisc.Controls.Add(this.btnProfileDaytime);
            this.tabMisc.Controls.Add(this.btnProfileEvening);
            this.tabMisc.Controls.Add(this.chkAutosaveCalibrationOnLightgun);
            this.tabMisc.Controls.Add(this.chkAutosaveCalibration);
            this.tabMisc.Controls.Add(this.chkHideBorder);
            this.tabMisc.Controls.Add(this.chkAutoStart);
            this.tabMisc.Controls.Add(this.btnTestOnOff);
            this.tabMisc.Controls.Add(this.btnTestManual);
            this.tabMisc.Controls.Add(this.btnTestAuto);
            this.tabMisc.Controls.Add(this.label161);
            this.tabMisc.Controls.Add(this.label37);
            this.tabMisc.Controls.Add(this.btnRefreshCameraList);
            this.tabMisc.Controls.Add(this.chkReadCalibration);
            this.tabMisc.Controls.Add(this.btnBurnCamera);
            this.tabMisc.Controls.Add(this.btnReadCal);
            this.tabMisc.Controls.Add(this.label83);
            this.tabMisc.Controls.Add(this.chkAutoDetect);
            this.tabMisc.Controls.Add(this.btnBurnCal);
            this.tabMisc.Controls.Add(this.label21);
            this.tabMisc.Controls.Add(this.label20);
            this.tabMisc.Controls.Add(this.label19);
            this.tabMisc.Controls.Add(this.txtAdjustY);
            this.tabMisc.Controls.Add(this.txtAdjustX);
            this.tabMisc.Controls.Add(this.camera1Combo);
            this.tabMisc.Controls.Add(this.label101);
            this.tabMisc.Controls.Add(this.btnSetCameraZoom);
            this.tabMisc.Controls.Add(this.btnGetCameraZoom);
            this.tabMisc.Controls.Add(this.txtCameraZoom);
            this.tabMisc.Controls.Add(this.label4);
            this.tabMisc.Controls.Add(this.txtJitter);
            this.tabMisc.Controls.Add(this.chkAntiJitter);
            this.tabMisc.Controls.Add(this.chkCloseMode);
            this.tabMisc.Controls.Add(this.cbRes);
            this.tabMisc.Controls.Add(this.videoSourcePlayer1);
            this.tabMisc.Controls.Add(this.chkEdgeClickReload);
            this.tabMisc.Controls.Add(this.label112);
            this.tabMisc.Controls.Add(this.label146);
            this.tabMisc.Controls.Add(this.label145);
            this.tabMisc.Controls.Add(this.label113);
            this.tabMisc.Controls.Add(this.chk3Dtracking);
            this.tabMisc.Controls.Add(this.lblPercent);
            this.tabMisc.Controls.Add(this.lblAngle);
            this.tabMisc.Controls.Add(this.label52);
            this.tabMisc.Controls.Add(this.label51);
            this.tabMisc.Controls.Add(this.label15);
            this.tabMisc.Controls.Add(this.label14);
            this.tabMisc.Controls.Add(this.chkFlipImage);
            this.tabMisc.Controls.Add(this.lblSpeed2);
            this.tabMisc.Controls.Add(this.lblCount);
            this.tabMisc.Controls.Add(this.lblSpeed);
            this.tabMisc.Controls.Add(this.lblCorner);
            this.tabMisc.Controls.Add(this.txtRes);
            this.tabMisc.Controls.Add(this.label100);
            this.tabMisc.Controls.Add(this.checkBox1);
            this.tabMisc.Controls.Add(this.label76);
            this.tabMisc.Controls.Add(this.txtSerialResponse);
            this.tabMisc.Controls.Add(this.label75);
            this.tabMisc.Controls.Add(this.btnSendSerial);
            this.tabMisc.Controls.Add(this.label74);
            this.tabMisc.Controls.Add(this.label73);
            this.tabMisc.Controls.Add(this.txtCustomSerial4);
            this.tabMisc.Controls.Add(this.txtCustomSerial5);
            this.tabMisc.Controls.Add(this.txtCustomSerial2);
            this.tabMisc.Controls.Add(this.txtCustomSerial3);
            this.tabMisc.Controls.Add(this.txtCustomSerial1);
            this.tabMisc.Controls.Add(this.label72);
            this.tabMisc.Controls.Add(this.chkEdgeReload);
            this.tabMisc.Controls.Add(this.label32);
            this.tabMisc.Controls.Add(this.txtBrightnessAdjust);
            this.tabMisc.Controls.Add(this.pbRaw);
            this.tabMisc.Controls.Add(this.btnSaveLicenceKey);
            this.tabMisc.Controls.Add(this.txtCombinedHash);
            this.tabMisc.Controls.Add(this.txtLicenceKey);
            this.tabMisc.Controls.Add(this.btnCheckSignature);
            this.tabMisc.Controls.Add(this.btnGenerateSignature);
            this.tabMisc.Controls.Add(this.btnGenerateKeys);
            this.tabMisc.Controls.Add(this.txtValid);
            this.tabMisc.Controls.Add(this.txtSignature);
            this.tabMisc.Controls.Add(this.txtPrivateKey);
            this.tabMisc.Controls.Add(this.txtPublicKey);
            this.tabMisc.Controls.Add(this.btnSetCameraSharpness);
            this.tabMisc.Controls.Add(this.btnGetCameraSharpness);
            this.tabMisc.Controls.Add(this.txtCameraSharpness);
            this.tabMisc.Controls.Add(this.label34);
            this.tabMisc.Controls.Add(this.chkOffscreenReload);
            this.tabMisc.Controls.Add(this.chkSerialOnlyMovOnFire);
            this.tabMisc.Controls.Add(this.label36);
            this.tabMisc.Controls.Add(this.chkOutputSerial);
            this.tabMisc.Controls.Add(this.txtFingerprint);
            this.tabMisc.Controls.Add(this.btnGetFingerprint);
            this.tabMisc.Controls.Add(this.chkGreyScale);
            this.tabMisc.Controls.Add(this.lblRatio);
            this.tabMisc.Controls.Add(this.chkDuckHunt);
            this.tabMisc.Controls.Add(this.txtTick);
            this.tabMisc.Controls.Add(this.label5);
            this.tabMisc.Controls.Add(this.txtBlueTo);
            this.tabMisc.Controls.Add(this.txtBlueFrom);
            this.tabMisc.Controls.Add(this.txtGreenTo);
            this.tabMisc.Controls.Add(this.txtGreenFrom);
            this.tabMisc.Controls.Add(this.txtRedTo);
            this.tabMisc.Controls.Add(this.txtRedFrom);
            this.tabMisc.Controls.Add(this.label3);
            this.tabMisc.Controls.Add(this.lblX);
            this.tabMisc.Controls.Add(this.btnSnesFire);
            this.tabMisc.Controls.Add(this.chkSnesMoveOnFire);
            this.tabMisc.Controls.Add(this.txtSnesCom);
            this.tabMisc.Controls.Add(this.btnStartSnesMini);
            this.tabMisc.Controls.Add(this.chkSnesMini);
            this.tabMisc.Controls.Add(this.label13);
            this.tabMisc.Controls.Add(this.txtValuesToAverage);
            this.tabMisc.Controls.Add(this.label12);
            this.tabMisc.Controls.Add(this.txtStartScreenWidth);
            this.tabMisc.Controls.Add(this.label11);
            this.tabMisc.Controls.Add(this.txtTvPixelWidth);
            this.tabMisc.Controls.Add(this.chkShowRatio);
            this.tabMisc.Controls.Add(this.lblMaxScreenWidth);
            this.tabMisc.Controls.Add(this.lblScreenWidth);
            this.tabMisc.Controls.Add(this.lblAngle2);
            this.tabMisc.Location = new System.Drawing.Point(4, 25);
            this.tabMisc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMisc.Name = "tabMisc";
            this.tabMisc.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabMisc.Size = new System.Drawing.Size(1293, 691);
            this.tabMisc.TabIndex = 2;
            this.tabMisc.Text = "About";
            this.tabMisc.UseVisualStyleBackColor = true;
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(28, 417);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(133, 16);
            this.label210.TabIndex = 312;
            this.label210.Text = "Lightgun.exe -profile5";
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.Location = new System.Drawing.Point(28, 384);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(235, 16);
            this.label209.TabIndex = 311;
            this.label209.Text = "Can load the app with a profile like this:";
            // 
            // cbProfileCopyTo
            // 
            this.cbProfileCopyTo.FormattingEnabled = true;
            this.cbProfileCopyTo.Items.AddRange(new object[] {
            "0 (Default)",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbProfileCopyTo.Location = new System.Drawing.Point(311, 344);
            this.cbProfileCopyTo.Name = "cbProfileCopyTo";
            this.cbProfileCopyTo.Size = new System.Drawing.Size(121, 24);
            this.cbProfileCopyTo.TabIndex = 310;
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Location = new System.Drawing.Point(28, 294);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(441, 16);
            this.label208.TabIndex = 309;
            this.label208.Text = "Some settings may not apply until restarting the lightgun or the application.";
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(28, 230);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(106, 16);
            this.lblProfile.TabIndex = 308;
            this.lblProfile.Text = "Current Profile is ";
            // 
            // btnSelectProfile
            // 
            this.btnSelectProfile.Location = new System.Drawing.Point(191, 259);
            this.btnSelectProfile.Name = "btnSelectProfile";
            this.btnSelectProfile.Size = new System.Drawing.Size(94, 23);
            this.btnSelectProfile.TabIndex = 307;
            this.btnSelectProfile.Text = "Select Profile";
            this.btnSelectProfile.UseVisualStyleBackColor = true;
            this.btnSelectProfile.Click += new System.EventHandler(this.btnSelectProfile_Click);
            // 
            // btnCopyProfile
            // 
            this.btnCopyProfile.Location = new System.Drawing.Point(28, 345);
            this.btnCopyProfile.Name = "btnCopyProfile";
            this.btnCopyProfile.Size = new System.Drawing.Size(270, 23);
            this.btnCopyProfile.TabIndex = 306;
            this.btnCopyProfile.Text = "Copy Current Profile To Selected Profile";
            this.btnCopyProfile.UseVisualStyleBackColor = true;
            this.btnCopyProfile.Click += new System.EventHandler(this.btnCopyProfile_Click);
            // 
            // label207
            // 
            this.label207.AutoSize = true;
            this.label207.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label207.Location = new System.Drawing.Point(26, 189);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(76, 25);
            this.label207.TabIndex = 305;
            this.label207.Text = "Profiles";
            // 
            // cbProfile
            // 
            this.cbProfile.FormattingEnabled = true;
            this.cbProfile.Items.AddRange(new object[] {
            "0 (Default)",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbProfile.Location = new System.Drawing.Point(31, 258);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(151, 24);
            this.cbProfile.TabIndex = 304;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label117.Location = new System.Drawing.Point(24, 488);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(812, 16);
            this.label117.TabIndex = 303;
            this.label117.Text = "Example Profiles - These are to give an understanding of how to configure differ" +
    "ently depending on your environment.";
            this.label117.Visible = false;
            // 
            // btnProfileDefault
            // 
            this.btnProfileDefault.Location = new System.Drawing.Point(457, 530);
            this.btnProfileDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileDefault.Name = "btnProfileDefault";
            this.btnProfileDefault.Size = new System.Drawing.Size(200, 34);
            this.btnProfileDefault.TabIndex = 302;
            this.btnProfileDefault.Text = "Default";
            this.btnProfileDefault.UseVisualStyleBackColor = true;
            this.btnProfileDefault.Visible = false;
            // 
            // btnProfileBlueBorder
            // 
            this.btnProfileBlueBorder.Location = new System.Drawing.Point(457, 569);
            this.btnProfileBlueBorder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileBlueBorder.Name = "btnProfileBlueBorder";
            this.btnProfileBlueBorder.Size = new System.Drawing.Size(200, 34);
            this.btnProfileBlueBorder.TabIndex = 301;
            this.btnProfileBlueBorder.Text = "Blue Border";
            this.btnProfileBlueBorder.UseVisualStyleBackColor = true;
            this.btnProfileBlueBorder.Visible = false;
            // 
            // btnProfileBigBorder
            // 
            this.btnProfileBigBorder.Location = new System.Drawing.Point(458, 561);
            this.btnProfileBigBorder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileBigBorder.Name = "btnProfileBigBorder";
            this.btnProfileBigBorder.Size = new System.Drawing.Size(200, 34);
            this.btnProfileBigBorder.TabIndex = 300;
            this.btnProfileBigBorder.Text = "Big Border";
            this.btnProfileBigBorder.UseVisualStyleBackColor = true;
            this.btnProfileBigBorder.Visible = false;
            // 
            // btnProfileBrightSunlight
            // 
            this.btnProfileBrightSunlight.Location = new System.Drawing.Point(457, 627);
            this.btnProfileBrightSunlight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileBrightSunlight.Name = "btnProfileBrightSunlight";
            this.btnProfileBrightSunlight.Size = new System.Drawing.Size(200, 34);
            this.btnProfileBrightSunlight.TabIndex = 299;
            this.btnProfileBrightSunlight.Text = "Bright Sunlight";
            this.btnProfileBrightSunlight.UseVisualStyleBackColor = true;
            this.btnProfileBrightSunlight.Visible = false;
            // 
            // btnProfileSuperThinNoOuter
            // 
            this.btnProfileSuperThinNoOuter.Location = new System.Drawing.Point(458, 530);
            this.btnProfileSuperThinNoOuter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileSuperThinNoOuter.Name = "btnProfileSuperThinNoOuter";
            this.btnProfileSuperThinNoOuter.Size = new System.Drawing.Size(200, 34);
            this.btnProfileSuperThinNoOuter.TabIndex = 298;
            this.btnProfileSuperThinNoOuter.Text = "Thin Border (No Outer)";
            this.btnProfileSuperThinNoOuter.UseVisualStyleBackColor = true;
            this.btnProfileSuperThinNoOuter.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(458, 569);
            this.button2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(200, 34);
            this.button2.TabIndex = 295;
            this.button2.Text = "Evening Mode (small border)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // btnProfileSuperThinWithOuter
            // 
            this.btnProfileSuperThinWithOuter.Location = new System.Drawing.Point(517, 588);
            this.btnProfileSuperThinWithOuter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileSuperThinWithOuter.Name = "btnProfileSuperThinWithOuter";
            this.btnProfileSuperThinWithOuter.Size = new System.Drawing.Size(200, 34);
            this.btnProfileSuperThinWithOuter.TabIndex = 297;
            this.btnProfileSuperThinWithOuter.Text = "Thin Border (With Outer)";
            this.btnProfileSuperThinWithOuter.UseVisualStyleBackColor = true;
            this.btnProfileSuperThinWithOuter.Visible = false;
            // 
            // btnProfileDimTV
            // 
            this.btnProfileDimTV.Location = new System.Drawing.Point(296, 530);
            this.btnProfileDimTV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileDimTV.Name = "btnProfileDimTV";
            this.btnProfileDimTV.Size = new System.Drawing.Size(200, 34);
            this.btnProfileDimTV.TabIndex = 296;
            this.btnProfileDimTV.Text = "Dim Display";
            this.btnProfileDimTV.UseVisualStyleBackColor = true;
            this.btnProfileDimTV.Visible = false;
            // 
            // btnProfileDaytime
            // 
            this.btnProfileDaytime.Location = new System.Drawing.Point(457, 607);
            this.btnProfileDaytime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileDaytime.Name = "btnProfileDaytime";
            this.btnProfileDaytime.Size = new System.Drawing.Size(200, 34);
            this.btnProfileDaytime.TabIndex = 293;
            this.btnProfileDaytime.Text = "Daytime";
            this.btnProfileDaytime.UseVisualStyleBackColor = true;
            this.btnProfileDaytime.Visible = false;
            // 
            // btnProfileEvening
            // 
            this.btnProfileEvening.Location = new System.Drawing.Point(448, 572);
            this.btnProfileEvening.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnProfileEvening.Name = "btnProfileEvening";
            this.btnProfileEvening.Size = new System.Drawing.Size(200, 34);
            this.btnProfileEvening.TabIndex = 294;
            this.btnProfileEvening.Text = "Evening Mode (small border)";
            this.btnProfileEvening.UseVisualStyleBackColor = true;
            this.btnProfileEvening.Visible = false;
            this.btnProfileEvening.Click += new System.EventHandler(this.btnProfileEvening_Click);
            // 
            // chkAutosaveCalibrationOnLightgun
            // 
            this.chkAutosaveCalibrationOnLightgun.AutoSize = true;
            this.chkAutosaveCalibrationOnLightgun.Checked = true;
            this.chkAutosaveCalibrationOnLightgun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutosaveCalibrationOnLightgun.Location = new System.Drawing.Point(315, 502);
            this.chkAutosaveCalibrationOnLightgun.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        }
    }
}
