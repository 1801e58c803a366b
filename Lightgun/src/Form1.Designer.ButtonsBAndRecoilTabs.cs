using System;
using System.Windows.Forms;
using System.Drawing;
using AForge.Video;
using AForge.Controls;
using AForge.Video.DirectShow;
using AForge.Math.Geometry;
using AForge.Imaging;
using System.Management;
using ArduinoUploader;
using System.Net.Sockets;

namespace Lightgun
{
    public partial class Form1 : Form
    {
        private void InitializeComponentPart4()
        {
            this.cbFrontLeftOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbFrontLeftOffscreenModB.TabIndex = 181;


            this.cbRearLeftOffscreenModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRearLeftOffscreenModB.FormattingEnabled = true;
            this.cbRearLeftOffscreenModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbRearLeftOffscreenModB.Location = new System.Drawing.Point(1043, 279);
            this.cbRearLeftOffscreenModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRearLeftOffscreenModB.Name = "cbRearLeftOffscreenModB";
            this.cbRearLeftOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbRearLeftOffscreenModB.TabIndex = 185;


            this.cbFrontRightOffscreenModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrontRightOffscreenModB.FormattingEnabled = true;
            this.cbFrontRightOffscreenModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbFrontRightOffscreenModB.Location = new System.Drawing.Point(1043, 326);
            this.cbFrontRightOffscreenModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFrontRightOffscreenModB.Name = "cbFrontRightOffscreenModB";
            this.cbFrontRightOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbFrontRightOffscreenModB.TabIndex = 189;


            this.cbRearRightOffscreenModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRearRightOffscreenModB.FormattingEnabled = true;
            this.cbRearRightOffscreenModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbRearRightOffscreenModB.Location = new System.Drawing.Point(1043, 370);
            this.cbRearRightOffscreenModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRearRightOffscreenModB.Name = "cbRearRightOffscreenModB";
            this.cbRearRightOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbRearRightOffscreenModB.TabIndex = 193;


            this.cbLeftOffscreenModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftOffscreenModB.FormattingEnabled = true;
            this.cbLeftOffscreenModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbLeftOffscreenModB.Location = new System.Drawing.Point(1043, 406);
            this.cbLeftOffscreenModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbLeftOffscreenModB.Name = "cbLeftOffscreenModB";
            this.cbLeftOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbLeftOffscreenModB.TabIndex = 197;


            this.cbRightOffscreenModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightOffscreenModB.FormattingEnabled = true;
            this.cbRightOffscreenModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbRightOffscreenModB.Location = new System.Drawing.Point(1043, 450);
            this.cbRightOffscreenModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRightOffscreenModB.Name = "cbRightOffscreenModB";
            this.cbRightOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbRightOffscreenModB.TabIndex = 201;


            this.cbUpOffscreenModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUpOffscreenModB.FormattingEnabled = true;
            this.cbUpOffscreenModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbUpOffscreenModB.Location = new System.Drawing.Point(1043, 497);
            this.cbUpOffscreenModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbUpOffscreenModB.Name = "cbUpOffscreenModB";
            this.cbUpOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbUpOffscreenModB.TabIndex = 214;


            this.cbDownOffscreenModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDownOffscreenModB.FormattingEnabled = true;
            this.cbDownOffscreenModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbDownOffscreenModB.Location = new System.Drawing.Point(1043, 541);
            this.cbDownOffscreenModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDownOffscreenModB.Name = "cbDownOffscreenModB";
            this.cbDownOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbDownOffscreenModB.TabIndex = 208;


            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(787, 120);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(44, 16);
            this.label171.TabIndex = 213;
            this.label171.Text = "Action";



            this.cbTriggerOffscreenModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerOffscreenModB.FormattingEnabled = true;
            this.cbTriggerOffscreenModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbTriggerOffscreenModB.Location = new System.Drawing.Point(1043, 141);
            this.cbTriggerOffscreenModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbTriggerOffscreenModB.Name = "cbTriggerOffscreenModB";
            this.cbTriggerOffscreenModB.Size = new System.Drawing.Size(113, 24);
            this.cbTriggerOffscreenModB.TabIndex = 173;


            this.cbButtonPumpActionOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonPumpActionOffscreenB.FormattingEnabled = true;
            this.cbButtonPumpActionOffscreenB.Location = new System.Drawing.Point(740, 188);
            this.cbButtonPumpActionOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonPumpActionOffscreenB.Name = "cbButtonPumpActionOffscreenB";
            this.cbButtonPumpActionOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonPumpActionOffscreenB.TabIndex = 176;


            this.label172.AutoSize = true;
            this.label172.Location = new System.Drawing.Point(907, 120);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(131, 16);
            this.label172.TabIndex = 212;
            this.label172.Text = "Modifier if applicable";


            this.cbButtonDownOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonDownOffscreenB.FormattingEnabled = true;
            this.cbButtonDownOffscreenB.Location = new System.Drawing.Point(740, 541);
            this.cbButtonDownOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonDownOffscreenB.Name = "cbButtonDownOffscreenB";
            this.cbButtonDownOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonDownOffscreenB.TabIndex = 207;


            this.cbButtonUpOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonUpOffscreenB.FormattingEnabled = true;
            this.cbButtonUpOffscreenB.Location = new System.Drawing.Point(740, 497);
            this.cbButtonUpOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonUpOffscreenB.Name = "cbButtonUpOffscreenB";
            this.cbButtonUpOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonUpOffscreenB.TabIndex = 204;


            this.cbButtonRightOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonRightOffscreenB.FormattingEnabled = true;
            this.cbButtonRightOffscreenB.Location = new System.Drawing.Point(740, 450);
            this.cbButtonRightOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonRightOffscreenB.Name = "cbButtonRightOffscreenB";
            this.cbButtonRightOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonRightOffscreenB.TabIndex = 200;


            this.cbButtonLeftOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonLeftOffscreenB.FormattingEnabled = true;
            this.cbButtonLeftOffscreenB.Location = new System.Drawing.Point(740, 408);
            this.cbButtonLeftOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonLeftOffscreenB.Name = "cbButtonLeftOffscreenB";
            this.cbButtonLeftOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonLeftOffscreenB.TabIndex = 196;


            this.cbButtonRearRightOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonRearRightOffscreenB.FormattingEnabled = true;
            this.cbButtonRearRightOffscreenB.Location = new System.Drawing.Point(740, 370);
            this.cbButtonRearRightOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonRearRightOffscreenB.Name = "cbButtonRearRightOffscreenB";
            this.cbButtonRearRightOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonRearRightOffscreenB.TabIndex = 192;


            this.cbButtonFrontRightOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonFrontRightOffscreenB.FormattingEnabled = true;
            this.cbButtonFrontRightOffscreenB.Location = new System.Drawing.Point(740, 326);
            this.cbButtonFrontRightOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonFrontRightOffscreenB.Name = "cbButtonFrontRightOffscreenB";
            this.cbButtonFrontRightOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonFrontRightOffscreenB.TabIndex = 188;


            this.cbButtonRearLeftOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonRearLeftOffscreenB.FormattingEnabled = true;
            this.cbButtonRearLeftOffscreenB.Location = new System.Drawing.Point(740, 279);
            this.cbButtonRearLeftOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonRearLeftOffscreenB.Name = "cbButtonRearLeftOffscreenB";
            this.cbButtonRearLeftOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonRearLeftOffscreenB.TabIndex = 184;


            this.cbButtonFrontLeftOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonFrontLeftOffscreenB.FormattingEnabled = true;
            this.cbButtonFrontLeftOffscreenB.Location = new System.Drawing.Point(740, 237);
            this.cbButtonFrontLeftOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonFrontLeftOffscreenB.Name = "cbButtonFrontLeftOffscreenB";
            this.cbButtonFrontLeftOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonFrontLeftOffscreenB.TabIndex = 180;


            this.cbButtonTriggerOffscreenB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonTriggerOffscreenB.FormattingEnabled = true;
            this.cbButtonTriggerOffscreenB.Location = new System.Drawing.Point(740, 142);
            this.cbButtonTriggerOffscreenB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonTriggerOffscreenB.Name = "cbButtonTriggerOffscreenB";
            this.cbButtonTriggerOffscreenB.Size = new System.Drawing.Size(279, 24);
            this.cbButtonTriggerOffscreenB.TabIndex = 171;



            this.cbPumpActionModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPumpActionModB.FormattingEnabled = true;
            this.cbPumpActionModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbPumpActionModB.Location = new System.Drawing.Point(555, 190);
            this.cbPumpActionModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbPumpActionModB.Name = "cbPumpActionModB";
            this.cbPumpActionModB.Size = new System.Drawing.Size(113, 24);
            this.cbPumpActionModB.TabIndex = 175;


            this.cbFrontLeftModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrontLeftModB.FormattingEnabled = true;
            this.cbFrontLeftModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbFrontLeftModB.Location = new System.Drawing.Point(555, 239);
            this.cbFrontLeftModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFrontLeftModB.Name = "cbFrontLeftModB";
            this.cbFrontLeftModB.Size = new System.Drawing.Size(113, 24);
            this.cbFrontLeftModB.TabIndex = 179;


            this.cbRearLeftModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRearLeftModB.FormattingEnabled = true;
            this.cbRearLeftModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbRearLeftModB.Location = new System.Drawing.Point(555, 281);
            this.cbRearLeftModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRearLeftModB.Name = "cbRearLeftModB";
            this.cbRearLeftModB.Size = new System.Drawing.Size(113, 24);
            this.cbRearLeftModB.TabIndex = 183;


            this.cbFrontRightModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrontRightModB.FormattingEnabled = true;
            this.cbFrontRightModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbFrontRightModB.Location = new System.Drawing.Point(555, 328);
            this.cbFrontRightModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFrontRightModB.Name = "cbFrontRightModB";
            this.cbFrontRightModB.Size = new System.Drawing.Size(113, 24);
            this.cbFrontRightModB.TabIndex = 187;


            this.cbRearRightModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRearRightModB.FormattingEnabled = true;
            this.cbRearRightModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbRearRightModB.Location = new System.Drawing.Point(555, 372);
            this.cbRearRightModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRearRightModB.Name = "cbRearRightModB";
            this.cbRearRightModB.Size = new System.Drawing.Size(113, 24);
            this.cbRearRightModB.TabIndex = 191;


            this.cbLeftModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftModB.FormattingEnabled = true;
            this.cbLeftModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbLeftModB.Location = new System.Drawing.Point(555, 407);
            this.cbLeftModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbLeftModB.Name = "cbLeftModB";
            this.cbLeftModB.Size = new System.Drawing.Size(113, 24);
            this.cbLeftModB.TabIndex = 195;


            this.cbRightModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightModB.FormattingEnabled = true;
            this.cbRightModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbRightModB.Location = new System.Drawing.Point(555, 452);
            this.cbRightModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbRightModB.Name = "cbRightModB";
            this.cbRightModB.Size = new System.Drawing.Size(113, 24);
            this.cbRightModB.TabIndex = 199;


            this.cbUpModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUpModB.FormattingEnabled = true;
            this.cbUpModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbUpModB.Location = new System.Drawing.Point(555, 499);
            this.cbUpModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbUpModB.Name = "cbUpModB";
            this.cbUpModB.Size = new System.Drawing.Size(113, 24);
            this.cbUpModB.TabIndex = 203;


            this.cbDownModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDownModB.FormattingEnabled = true;
            this.cbDownModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbDownModB.Location = new System.Drawing.Point(555, 543);
            this.cbDownModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDownModB.Name = "cbDownModB";
            this.cbDownModB.Size = new System.Drawing.Size(113, 24);
            this.cbDownModB.TabIndex = 206;


            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point(259, 123);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(44, 16);
            this.label173.TabIndex = 211;
            this.label173.Text = "Action";



            this.cbTriggerModB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerModB.FormattingEnabled = true;
            this.cbTriggerModB.Items.AddRange(new object[] {
            "None",
            "Shift",
            "Ctrl",
            "Alt",
            "WindowsKey"});
            this.cbTriggerModB.Location = new System.Drawing.Point(555, 143);
            this.cbTriggerModB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbTriggerModB.Name = "cbTriggerModB";
            this.cbTriggerModB.Size = new System.Drawing.Size(113, 24);
            this.cbTriggerModB.TabIndex = 169;


            this.cbButtonPumpActionB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonPumpActionB.FormattingEnabled = true;
            this.cbButtonPumpActionB.Location = new System.Drawing.Point(211, 191);
            this.cbButtonPumpActionB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonPumpActionB.Name = "cbButtonPumpActionB";
            this.cbButtonPumpActionB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonPumpActionB.TabIndex = 174;


            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(71, 191);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(82, 16);
            this.label174.TabIndex = 210;
            this.label174.Text = "Pump Action";


            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(543, 123);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(131, 16);
            this.label175.TabIndex = 209;
            this.label175.Text = "Modifier if applicable";


            this.cbButtonDownB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonDownB.FormattingEnabled = true;
            this.cbButtonDownB.Location = new System.Drawing.Point(211, 543);
            this.cbButtonDownB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonDownB.Name = "cbButtonDownB";
            this.cbButtonDownB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonDownB.TabIndex = 205;


            this.cbButtonUpB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonUpB.FormattingEnabled = true;
            this.cbButtonUpB.Location = new System.Drawing.Point(211, 500);
            this.cbButtonUpB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonUpB.Name = "cbButtonUpB";
            this.cbButtonUpB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonUpB.TabIndex = 202;


            this.cbButtonRightB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonRightB.FormattingEnabled = true;
            this.cbButtonRightB.Location = new System.Drawing.Point(211, 452);
            this.cbButtonRightB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonRightB.Name = "cbButtonRightB";
            this.cbButtonRightB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonRightB.TabIndex = 198;


            this.cbButtonLeftB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonLeftB.FormattingEnabled = true;
            this.cbButtonLeftB.Location = new System.Drawing.Point(211, 411);
            this.cbButtonLeftB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonLeftB.Name = "cbButtonLeftB";
            this.cbButtonLeftB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonLeftB.TabIndex = 194;


            this.cbButtonRearRightB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonRearRightB.FormattingEnabled = true;
            this.cbButtonRearRightB.Location = new System.Drawing.Point(211, 374);
            this.cbButtonRearRightB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonRearRightB.Name = "cbButtonRearRightB";
            this.cbButtonRearRightB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonRearRightB.TabIndex = 190;


            this.cbButtonFrontRightB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonFrontRightB.FormattingEnabled = true;
            this.cbButtonFrontRightB.Location = new System.Drawing.Point(211, 329);
            this.cbButtonFrontRightB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonFrontRightB.Name = "cbButtonFrontRightB";
            this.cbButtonFrontRightB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonFrontRightB.TabIndex = 186;


            this.cbButtonRearLeftB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonRearLeftB.FormattingEnabled = true;
            this.cbButtonRearLeftB.Location = new System.Drawing.Point(211, 283);
            this.cbButtonRearLeftB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonRearLeftB.Name = "cbButtonRearLeftB";
            this.cbButtonRearLeftB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonRearLeftB.TabIndex = 182;


            this.cbButtonFrontLeftB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonFrontLeftB.FormattingEnabled = true;
            this.cbButtonFrontLeftB.Location = new System.Drawing.Point(211, 239);
            this.cbButtonFrontLeftB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonFrontLeftB.Name = "cbButtonFrontLeftB";
            this.cbButtonFrontLeftB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonFrontLeftB.TabIndex = 178;


            this.btnSaveButtonAssignmentsB.Location = new System.Drawing.Point(1012, 86);
            this.btnSaveButtonAssignmentsB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveButtonAssignmentsB.Name = "btnSaveButtonAssignmentsB";
            this.btnSaveButtonAssignmentsB.Size = new System.Drawing.Size(177, 23);
            this.btnSaveButtonAssignmentsB.TabIndex = 166;
            this.btnSaveButtonAssignmentsB.Text = "Save Settings";
            this.btnSaveButtonAssignmentsB.UseVisualStyleBackColor = true;
            this.btnSaveButtonAssignmentsB.Click += new System.EventHandler(this.btnSaveButtonAssignmentsB_Click);



            this.cbButtonTriggerB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonTriggerB.FormattingEnabled = true;
            this.cbButtonTriggerB.Location = new System.Drawing.Point(211, 145);
            this.cbButtonTriggerB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbButtonTriggerB.Name = "cbButtonTriggerB";
            this.cbButtonTriggerB.Size = new System.Drawing.Size(273, 24);
            this.cbButtonTriggerB.TabIndex = 168;


            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(71, 543);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(41, 16);
            this.label176.TabIndex = 172;
            this.label176.Text = "Down";


            this.label177.AutoSize = true;
            this.label177.Location = new System.Drawing.Point(71, 500);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(25, 16);
            this.label177.TabIndex = 170;
            this.label177.Text = "Up";


            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(71, 452);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(38, 16);
            this.label178.TabIndex = 167;
            this.label178.Text = "Right";


            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(71, 411);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(28, 16);
            this.label179.TabIndex = 165;
            this.label179.Text = "Left";


            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(71, 374);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(71, 16);
            this.label180.TabIndex = 164;
            this.label180.Text = "Rear Right";


            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(71, 329);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(71, 16);
            this.label181.TabIndex = 163;
            this.label181.Text = "Front Right";


            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(71, 283);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(61, 16);
            this.label182.TabIndex = 162;
            this.label182.Text = "Rear Left";


            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(71, 239);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(61, 16);
            this.label183.TabIndex = 161;
            this.label183.Text = "Front Left";


            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(71, 145);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(51, 16);
            this.label184.TabIndex = 160;
            this.label184.Text = "Trigger";



            this.tabRecoil.Controls.Add(this.txtRecoilStrengthLightgunB);
            this.tabRecoil.Controls.Add(this.label111);
            this.tabRecoil.Controls.Add(this.label187);
            this.tabRecoil.Controls.Add(this.chkRecoilAlternative);
            this.tabRecoil.Controls.Add(this.label128);
            this.tabRecoil.Controls.Add(this.label127);
            this.tabRecoil.Controls.Add(this.label126);
            this.tabRecoil.Controls.Add(this.trkDelayBetweenPulses);
            this.tabRecoil.Controls.Add(this.btnRecoilPresetAutomaticDefault);
            this.tabRecoil.Controls.Add(this.rchRecoil);
            this.tabRecoil.Controls.Add(this.linkLabel1);
            this.tabRecoil.Controls.Add(this.chkRecoilTerms);
            this.tabRecoil.Controls.Add(this.label141);
            this.tabRecoil.Controls.Add(this.label140);
            this.tabRecoil.Controls.Add(this.label139);
            this.tabRecoil.Controls.Add(this.label138);
            this.tabRecoil.Controls.Add(this.label137);
            this.tabRecoil.Controls.Add(this.trkStartDelay);
            this.tabRecoil.Controls.Add(this.panel3);
            this.tabRecoil.Controls.Add(this.label135);
            this.tabRecoil.Controls.Add(this.txtRecoilCustom);
            this.tabRecoil.Controls.Add(this.label134);
            this.tabRecoil.Controls.Add(this.radEfficientMax);
            this.tabRecoil.Controls.Add(this.radEfficient);
            this.tabRecoil.Controls.Add(this.radCustom);
            this.tabRecoil.Controls.Add(this.btnRecoilPresetSingleShotAlternative);
            this.tabRecoil.Controls.Add(this.btnRecoilPresetAutomaticFast);
            this.tabRecoil.Controls.Add(this.btnRecoilPresetAutomaticStrong);
            this.tabRecoil.Controls.Add(this.btnRecoilPresetMixed);
            this.tabRecoil.Controls.Add(this.label133);
            this.tabRecoil.Controls.Add(this.btnRecoilPresetSingleShot);
            this.tabRecoil.Controls.Add(this.btnRecoilRepeatStop);
            this.tabRecoil.Controls.Add(this.btnRecoilRepeatStart);
            this.tabRecoil.Controls.Add(this.btnRecoilTest);
            this.tabRecoil.Controls.Add(this.label132);
            this.tabRecoil.Controls.Add(this.label131);
            this.tabRecoil.Controls.Add(this.trkRecoilSlider);
            this.tabRecoil.Controls.Add(this.label130);
            this.tabRecoil.Controls.Add(this.trkRecoilStrength);
            this.tabRecoil.Controls.Add(this.label125);
            this.tabRecoil.Controls.Add(this.chkRecoilBackRight);
            this.tabRecoil.Controls.Add(this.chkRecoilFrontRight);
            this.tabRecoil.Controls.Add(this.chkRecoilBackLeft);
            this.tabRecoil.Controls.Add(this.chkRecoilFrontLeft);
            this.tabRecoil.Controls.Add(this.chkRecoilPumpActionOffEvent);
            this.tabRecoil.Controls.Add(this.chkRecoilPumpActionOnEvent);
            this.tabRecoil.Controls.Add(this.chkRecoilTriggerOffscreen);
            this.tabRecoil.Controls.Add(this.chkRecoilTrigger);
            this.tabRecoil.Controls.Add(this.btnRecoilSave);
            this.tabRecoil.Controls.Add(this.chkEnableRecoil);
            this.tabRecoil.Controls.Add(this.label123);
            this.tabRecoil.Location = new System.Drawing.Point(4, 25);
            this.tabRecoil.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabRecoil.Name = "tabRecoil";
            this.tabRecoil.Size = new System.Drawing.Size(1293, 691);
            this.tabRecoil.TabIndex = 10;
            this.tabRecoil.Text = "Recoil";
            this.tabRecoil.UseVisualStyleBackColor = true;



            this.txtRecoilStrengthLightgunB.Location = new System.Drawing.Point(361, 573);
            this.txtRecoilStrengthLightgunB.Name = "txtRecoilStrengthLightgunB";
            this.txtRecoilStrengthLightgunB.Size = new System.Drawing.Size(44, 22);
            this.txtRecoilStrengthLightgunB.TabIndex = 221;
            this.txtRecoilStrengthLightgunB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRecoilStrengthLightgunB_KeyPress);

            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(26, 576);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(329, 16);
            this.label111.TabIndex = 220;
            this.label111.Text = "Set LightgunB recoil strength different to LightgunA 0-10";

            this.label187.AutoSize = true;
            this.label187.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label187.Location = new System.Drawing.Point(23, 12);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(397, 25);
            this.label187.TabIndex = 219;
            this.label187.Text = "Recoil Assignments To PlayerA and PlayerB";

            this.chkRecoilAlternative.AutoSize = true;
            this.chkRecoilAlternative.Location = new System.Drawing.Point(265, 338);
            this.chkRecoilAlternative.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilAlternative.Name = "chkRecoilAlternative";
            this.chkRecoilAlternative.Size = new System.Drawing.Size(222, 20);
            this.chkRecoilAlternative.TabIndex = 58;
            this.chkRecoilAlternative.Text = "Single Shot (Alternative Settings)";
            this.chkRecoilAlternative.UseVisualStyleBackColor = true;
            this.chkRecoilAlternative.Visible = false;

            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(765, 289);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(78, 16);
            this.label128.TabIndex = 57;
            this.label128.Text = "Small (Fast)";
            this.label128.Click += new System.EventHandler(this.label128_Click);

            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(1144, 289);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(82, 16);
            this.label127.TabIndex = 56;
            this.label127.Text = "Large (Slow)";

            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(891, 260);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(194, 16);
            this.label126.TabIndex = 55;
            this.label126.Text = "Delay Between Pulses (Speed)";

            this.trkDelayBetweenPulses.Location = new System.Drawing.Point(853, 281);
            this.trkDelayBetweenPulses.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trkDelayBetweenPulses.Maximum = 50;
            this.trkDelayBetweenPulses.Name = "trkDelayBetweenPulses";
            this.trkDelayBetweenPulses.Size = new System.Drawing.Size(283, 56);
            this.trkDelayBetweenPulses.TabIndex = 54;
            this.trkDelayBetweenPulses.TickFrequency = 2;
            this.trkDelayBetweenPulses.Value = 10;

            this.btnRecoilPresetAutomaticDefault.Location = new System.Drawing.Point(907, 598);
            this.btnRecoilPresetAutomaticDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilPresetAutomaticDefault.Name = "btnRecoilPresetAutomaticDefault";
            this.btnRecoilPresetAutomaticDefault.Size = new System.Drawing.Size(181, 50);
            this.btnRecoilPresetAutomaticDefault.TabIndex = 53;
            this.btnRecoilPresetAutomaticDefault.Text = "Automatic Default";
            this.btnRecoilPresetAutomaticDefault.UseVisualStyleBackColor = true;
            this.btnRecoilPresetAutomaticDefault.Click += new System.EventHandler(this.btnRecoilPresetAutomaticDefault_Click);

            this.rchRecoil.Location = new System.Drawing.Point(53, 115);
            this.rchRecoil.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rchRecoil.Name = "rchRecoil";
            this.rchRecoil.Size = new System.Drawing.Size(657, 86);
            this.rchRecoil.TabIndex = 52;
            this.rchRecoil.Text = "";
            this.rchRecoil.Visible = false;

            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(75, 89);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(366, 16);
            this.linkLabel1.TabIndex = 51;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Click here to read the recoil functionality terms and conditions";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);

            this.chkRecoilTerms.AutoSize = true;
            this.chkRecoilTerms.Location = new System.Drawing.Point(479, 72);
            this.chkRecoilTerms.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilTerms.Name = "chkRecoilTerms";
            this.chkRecoilTerms.Size = new System.Drawing.Size(18, 17);
            this.chkRecoilTerms.TabIndex = 50;
            this.chkRecoilTerms.UseVisualStyleBackColor = true;
            this.chkRecoilTerms.CheckedChanged += new System.EventHandler(this.chkRecoilTerms_CheckedChanged);

            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(55, 72);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(382, 16);
            this.label141.TabIndex = 49;
            this.label141.Text = "I accept the terms and conditions of using the recoil functionality.";

            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(907, 338);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(171, 16);
            this.label140.TabIndex = 48;
            this.label140.Text = "Extra Delay After First Pulse";

            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(923, 174);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(144, 16);
            this.label139.TabIndex = 47;
            this.label139.Text = "Pulse Length (Strength)";

            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(1144, 378);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(21, 16);
            this.label138.TabIndex = 46;
            this.label138.Text = "16";

            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(833, 378);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(14, 16);
            this.label137.TabIndex = 45;
            this.label137.Text = "0";

            this.trkStartDelay.Location = new System.Drawing.Point(853, 358);
            this.trkStartDelay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trkStartDelay.Maximum = 16;
            this.trkStartDelay.Name = "trkStartDelay";
            this.trkStartDelay.Size = new System.Drawing.Size(283, 56);
            this.trkStartDelay.TabIndex = 44;
            this.trkStartDelay.TickFrequency = 2;

            this.panel3.Controls.Add(this.label124);
            this.panel3.Controls.Add(this.radTriggerRecoilNormal);
            this.panel3.Controls.Add(this.radTriggerRecoilRepeat);
            this.panel3.Location = new System.Drawing.Point(891, 22);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 100);
            this.panel3.TabIndex = 43;

            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(13, 22);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(126, 16);
            this.label124.TabIndex = 13;
            this.label124.Text = "Trigger Recoil Style";

            this.radTriggerRecoilNormal.AutoSize = true;
            this.radTriggerRecoilNormal.Checked = true;
            this.radTriggerRecoilNormal.Location = new System.Drawing.Point(3, 53);
            this.radTriggerRecoilNormal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radTriggerRecoilNormal.Name = "radTriggerRecoilNormal";
            this.radTriggerRecoilNormal.Size = new System.Drawing.Size(72, 20);
            this.radTriggerRecoilNormal.TabIndex = 11;
            this.radTriggerRecoilNormal.TabStop = true;
            this.radTriggerRecoilNormal.Text = "Normal";
            this.radTriggerRecoilNormal.UseVisualStyleBackColor = true;

            this.radTriggerRecoilRepeat.AutoSize = true;
            this.radTriggerRecoilRepeat.Location = new System.Drawing.Point(83, 54);
            this.radTriggerRecoilRepeat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radTriggerRecoilRepeat.Name = "radTriggerRecoilRepeat";
            this.radTriggerRecoilRepeat.Size = new System.Drawing.Size(87, 20);
            this.radTriggerRecoilRepeat.TabIndex = 12;
            this.radTriggerRecoilRepeat.Text = "Automatic";
            this.radTriggerRecoilRepeat.UseVisualStyleBackColor = true;

            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(540, 655);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(42, 16);
            this.label135.TabIndex = 42;
            this.label135.Text = "range";
            this.label135.Visible = false;

            this.txtRecoilCustom.Location = new System.Drawing.Point(432, 655);
            this.txtRecoilCustom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtRecoilCustom.Name = "txtRecoilCustom";
            this.txtRecoilCustom.Size = new System.Drawing.Size(100, 22);
            this.txtRecoilCustom.TabIndex = 41;
            this.txtRecoilCustom.Text = "20";
            this.txtRecoilCustom.Visible = false;

            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(96, 632);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(93, 16);
            this.label134.TabIndex = 40;
            this.label134.Text = "Pulse Strength";
            this.label134.Visible = false;

            this.radEfficientMax.AutoSize = true;
            this.radEfficientMax.Checked = true;
            this.radEfficientMax.Location = new System.Drawing.Point(200, 655);
            this.radEfficientMax.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radEfficientMax.Name = "radEfficientMax";
            this.radEfficientMax.Size = new System.Drawing.Size(134, 20);
            this.radEfficientMax.TabIndex = 39;
            this.radEfficientMax.TabStop = true;
            this.radEfficientMax.Text = "Efficient Strongest";
            this.radEfficientMax.UseVisualStyleBackColor = true;
            this.radEfficientMax.Visible = false;

            this.radEfficient.AutoSize = true;
            this.radEfficient.Location = new System.Drawing.Point(115, 655);
            this.radEfficient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radEfficient.Name = "radEfficient";
            this.radEfficient.Size = new System.Drawing.Size(74, 20);
            this.radEfficient.TabIndex = 38;
            this.radEfficient.Text = "Efficient";
            this.radEfficient.UseVisualStyleBackColor = true;
            this.radEfficient.Visible = false;

            this.radCustom.AutoSize = true;
            this.radCustom.Location = new System.Drawing.Point(350, 655);
            this.radCustom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radCustom.Name = "radCustom";
            this.radCustom.Size = new System.Drawing.Size(73, 20);
            this.radCustom.TabIndex = 37;
            this.radCustom.Text = "Custom";
            this.radCustom.UseVisualStyleBackColor = true;
            this.radCustom.Visible = false;

            this.btnRecoilPresetSingleShotAlternative.Location = new System.Drawing.Point(1093, 533);
            this.btnRecoilPresetSingleShotAlternative.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilPresetSingleShotAlternative.Name = "btnRecoilPresetSingleShotAlternative";
            this.btnRecoilPresetSingleShotAlternative.Size = new System.Drawing.Size(181, 50);
            this.btnRecoilPresetSingleShotAlternative.TabIndex = 36;
            this.btnRecoilPresetSingleShotAlternative.Text = "Single Shot (Alternative)";
            this.btnRecoilPresetSingleShotAlternative.UseVisualStyleBackColor = true;
            this.btnRecoilPresetSingleShotAlternative.Visible = false;
            this.btnRecoilPresetSingleShotAlternative.Click += new System.EventHandler(this.btnRecoilPresetSingleShotAlternative_Click);

            this.btnRecoilPresetAutomaticFast.Location = new System.Drawing.Point(719, 598);
            this.btnRecoilPresetAutomaticFast.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilPresetAutomaticFast.Name = "btnRecoilPresetAutomaticFast";
            this.btnRecoilPresetAutomaticFast.Size = new System.Drawing.Size(181, 50);
            this.btnRecoilPresetAutomaticFast.TabIndex = 35;
            this.btnRecoilPresetAutomaticFast.Text = "Automatic Fast";
            this.btnRecoilPresetAutomaticFast.UseVisualStyleBackColor = true;
            this.btnRecoilPresetAutomaticFast.Click += new System.EventHandler(this.btnRecoilPresetAutomaticFast_Click);

            this.btnRecoilPresetAutomaticStrong.Location = new System.Drawing.Point(1092, 598);
            this.btnRecoilPresetAutomaticStrong.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilPresetAutomaticStrong.Name = "btnRecoilPresetAutomaticStrong";
            this.btnRecoilPresetAutomaticStrong.Size = new System.Drawing.Size(181, 50);
            this.btnRecoilPresetAutomaticStrong.TabIndex = 34;
            this.btnRecoilPresetAutomaticStrong.Text = "Automatic Strong";
            this.btnRecoilPresetAutomaticStrong.UseVisualStyleBackColor = true;
            this.btnRecoilPresetAutomaticStrong.Click += new System.EventHandler(this.btnRecoilPresetAutomaticStrong_Click);

            this.btnRecoilPresetMixed.Location = new System.Drawing.Point(907, 533);
            this.btnRecoilPresetMixed.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilPresetMixed.Name = "btnRecoilPresetMixed";
            this.btnRecoilPresetMixed.Size = new System.Drawing.Size(181, 50);
            this.btnRecoilPresetMixed.TabIndex = 33;
            this.btnRecoilPresetMixed.Text = "Mixed";
            this.btnRecoilPresetMixed.UseVisualStyleBackColor = true;
            this.btnRecoilPresetMixed.Click += new System.EventHandler(this.btnRecoilPresetMixed_Click);

            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(720, 502);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(136, 16);
            this.label133.TabIndex = 32;
            this.label133.Text = "Preset Recoil Profiles";

            this.btnRecoilPresetSingleShot.Location = new System.Drawing.Point(719, 533);
            this.btnRecoilPresetSingleShot.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilPresetSingleShot.Name = "btnRecoilPresetSingleShot";
            this.btnRecoilPresetSingleShot.Size = new System.Drawing.Size(181, 50);
            this.btnRecoilPresetSingleShot.TabIndex = 31;
            this.btnRecoilPresetSingleShot.Text = "Single Shot";
            this.btnRecoilPresetSingleShot.UseVisualStyleBackColor = true;
            this.btnRecoilPresetSingleShot.Click += new System.EventHandler(this.btnRecoilPresetSingleShot_Click);

            this.btnRecoilRepeatStop.Location = new System.Drawing.Point(1065, 428);
            this.btnRecoilRepeatStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilRepeatStop.Name = "btnRecoilRepeatStop";
            this.btnRecoilRepeatStop.Size = new System.Drawing.Size(200, 43);
            this.btnRecoilRepeatStop.TabIndex = 30;
            this.btnRecoilRepeatStop.Text = "Recoil Test Repeat Stop";
            this.btnRecoilRepeatStop.UseVisualStyleBackColor = true;
            this.btnRecoilRepeatStop.Click += new System.EventHandler(this.btnRecoilRepeatStop_Click);

            this.btnRecoilRepeatStart.Location = new System.Drawing.Point(861, 428);
            this.btnRecoilRepeatStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilRepeatStart.Name = "btnRecoilRepeatStart";
            this.btnRecoilRepeatStart.Size = new System.Drawing.Size(189, 43);
            this.btnRecoilRepeatStart.TabIndex = 29;
            this.btnRecoilRepeatStart.Text = "Recoil Test Repeat Start";
            this.btnRecoilRepeatStart.UseVisualStyleBackColor = true;
            this.btnRecoilRepeatStart.Click += new System.EventHandler(this.btnRecoilRepeatStart_Click);

            this.btnRecoilTest.Location = new System.Drawing.Point(723, 428);
            this.btnRecoilTest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilTest.Name = "btnRecoilTest";
            this.btnRecoilTest.Size = new System.Drawing.Size(125, 43);
            this.btnRecoilTest.TabIndex = 28;
            this.btnRecoilTest.Text = "Test Recoil";
            this.btnRecoilTest.UseVisualStyleBackColor = true;
            this.btnRecoilTest.Click += new System.EventHandler(this.btnRecoilTest_Click);

            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(1144, 206);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(64, 16);
            this.label132.TabIndex = 27;
            this.label132.Text = "Strongest";

            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(785, 206);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(61, 16);
            this.label131.TabIndex = 26;
            this.label131.Text = "Weakest";

            this.trkRecoilSlider.Location = new System.Drawing.Point(853, 193);
            this.trkRecoilSlider.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trkRecoilSlider.Maximum = 80;
            this.trkRecoilSlider.Minimum = 40;
            this.trkRecoilSlider.Name = "trkRecoilSlider";
            this.trkRecoilSlider.Size = new System.Drawing.Size(283, 56);
            this.trkRecoilSlider.TabIndex = 25;
            this.trkRecoilSlider.TickFrequency = 5;
            this.trkRecoilSlider.Value = 60;
            this.trkRecoilSlider.Scroll += new System.EventHandler(this.trackBar1_Scroll);

            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(25, 464);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(156, 16);
            this.label130.TabIndex = 24;
            this.label130.Text = "Recoil Strength (Voltage)";

            this.trkRecoilStrength.Location = new System.Drawing.Point(29, 503);
            this.trkRecoilStrength.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trkRecoilStrength.Name = "trkRecoilStrength";
            this.trkRecoilStrength.Size = new System.Drawing.Size(298, 56);
            this.trkRecoilStrength.TabIndex = 23;
            this.trkRecoilStrength.Value = 10;
            this.trkRecoilStrength.Scroll += new System.EventHandler(this.trkRecoilStrength_Scroll);

            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(945, 134);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(117, 16);
            this.label125.TabIndex = 14;
            this.label125.Text = "Automatic Settings";

            this.chkRecoilBackRight.AutoSize = true;
            this.chkRecoilBackRight.Location = new System.Drawing.Point(53, 420);
            this.chkRecoilBackRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilBackRight.Name = "chkRecoilBackRight";
            this.chkRecoilBackRight.Size = new System.Drawing.Size(136, 20);
            this.chkRecoilBackRight.TabIndex = 10;
            this.chkRecoilBackRight.Text = "Recoil Back Right";
            this.chkRecoilBackRight.UseVisualStyleBackColor = true;

            this.chkRecoilFrontRight.AutoSize = true;
            this.chkRecoilFrontRight.Location = new System.Drawing.Point(53, 393);
            this.chkRecoilFrontRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilFrontRight.Name = "chkRecoilFrontRight";
            this.chkRecoilFrontRight.Size = new System.Drawing.Size(135, 20);
            this.chkRecoilFrontRight.TabIndex = 9;
            this.chkRecoilFrontRight.Text = "Recoil Front Right";
            this.chkRecoilFrontRight.UseVisualStyleBackColor = true;

            this.chkRecoilBackLeft.AutoSize = true;
            this.chkRecoilBackLeft.Location = new System.Drawing.Point(53, 366);
            this.chkRecoilBackLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilBackLeft.Name = "chkRecoilBackLeft";
            this.chkRecoilBackLeft.Size = new System.Drawing.Size(126, 20);
            this.chkRecoilBackLeft.TabIndex = 8;
            this.chkRecoilBackLeft.Text = "Recoil Back Left";
            this.chkRecoilBackLeft.UseVisualStyleBackColor = true;

            this.chkRecoilFrontLeft.AutoSize = true;
            this.chkRecoilFrontLeft.Location = new System.Drawing.Point(53, 338);
            this.chkRecoilFrontLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilFrontLeft.Name = "chkRecoilFrontLeft";
            this.chkRecoilFrontLeft.Size = new System.Drawing.Size(125, 20);
            this.chkRecoilFrontLeft.TabIndex = 7;
            this.chkRecoilFrontLeft.Text = "Recoil Front Left";
            this.chkRecoilFrontLeft.UseVisualStyleBackColor = true;

            this.chkRecoilPumpActionOffEvent.AutoSize = true;
            this.chkRecoilPumpActionOffEvent.Checked = true;
            this.chkRecoilPumpActionOffEvent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecoilPumpActionOffEvent.Location = new System.Drawing.Point(283, 286);
            this.chkRecoilPumpActionOffEvent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilPumpActionOffEvent.Name = "chkRecoilPumpActionOffEvent";
            this.chkRecoilPumpActionOffEvent.Size = new System.Drawing.Size(209, 20);
            this.chkRecoilPumpActionOffEvent.TabIndex = 6;
            this.chkRecoilPumpActionOffEvent.Text = "Pump Action Recoil - Off Event";
            this.chkRecoilPumpActionOffEvent.UseVisualStyleBackColor = true;

            this.chkRecoilPumpActionOnEvent.AutoSize = true;
            this.chkRecoilPumpActionOnEvent.Checked = true;
            this.chkRecoilPumpActionOnEvent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecoilPumpActionOnEvent.Location = new System.Drawing.Point(53, 286);
            this.chkRecoilPumpActionOnEvent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilPumpActionOnEvent.Name = "chkRecoilPumpActionOnEvent";
            this.chkRecoilPumpActionOnEvent.Size = new System.Drawing.Size(210, 20);
            this.chkRecoilPumpActionOnEvent.TabIndex = 5;
            this.chkRecoilPumpActionOnEvent.Text = "Pump Action Recoil - On Event";
            this.chkRecoilPumpActionOnEvent.UseVisualStyleBackColor = true;

            this.chkRecoilTriggerOffscreen.AutoSize = true;
            this.chkRecoilTriggerOffscreen.Location = new System.Drawing.Point(179, 256);
            this.chkRecoilTriggerOffscreen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilTriggerOffscreen.Name = "chkRecoilTriggerOffscreen";
            this.chkRecoilTriggerOffscreen.Size = new System.Drawing.Size(175, 20);
            this.chkRecoilTriggerOffscreen.TabIndex = 4;
            this.chkRecoilTriggerOffscreen.Text = "Trigger Offscreen Recoil";
            this.chkRecoilTriggerOffscreen.UseVisualStyleBackColor = true;

            this.chkRecoilTrigger.AutoSize = true;
            this.chkRecoilTrigger.Checked = true;
            this.chkRecoilTrigger.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecoilTrigger.Location = new System.Drawing.Point(53, 256);
            this.chkRecoilTrigger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkRecoilTrigger.Name = "chkRecoilTrigger";
            this.chkRecoilTrigger.Size = new System.Drawing.Size(115, 20);
            this.chkRecoilTrigger.TabIndex = 3;
            this.chkRecoilTrigger.Text = "Trigger Recoil";
            this.chkRecoilTrigger.UseVisualStyleBackColor = true;

            this.btnRecoilSave.Location = new System.Drawing.Point(569, 72);
            this.btnRecoilSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilSave.Name = "btnRecoilSave";
            this.btnRecoilSave.Size = new System.Drawing.Size(211, 23);
            this.btnRecoilSave.TabIndex = 2;
            this.btnRecoilSave.Text = "Save and Update";
            this.btnRecoilSave.UseVisualStyleBackColor = true;
            this.btnRecoilSave.Click += new System.EventHandler(this.btnRecoilSave_Click);

            this.chkEnableRecoil.AutoSize = true;
            this.chkEnableRecoil.Location = new System.Drawing.Point(152, 217);
            this.chkEnableRecoil.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkEnableRecoil.Name = "chkEnableRecoil";
            this.chkEnableRecoil.Size = new System.Drawing.Size(18, 17);
            this.chkEnableRecoil.TabIndex = 1;
            this.chkEnableRecoil.UseVisualStyleBackColor = true;
            this.chkEnableRecoil.CheckedChanged += new System.EventHandler(this.chkEnableRecoil_CheckedChanged);
            this.chkEnableRecoil.Click += new System.EventHandler(this.chkEnableRecoil_Click);

            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(51, 217);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(92, 16);
            this.label123.TabIndex = 0;
            this.label123.Text = "Enable Recoil";



            this.tabRecoilOutputs.Controls.Add(this.label194);
            this.tabRecoilOutputs.Controls.Add(this.txtTcpResponse);
            this.tabRecoilOutputs.Controls.Add(this.btnTestQuery);
            this.tabRecoilOutputs.Controls.Add(this.label200);
            this.tabRecoilOutputs.Controls.Add(this.label199);
            this.tabRecoilOutputs.Controls.Add(this.label198);
            this.tabRecoilOutputs.Controls.Add(this.label197);
            this.tabRecoilOutputs.Controls.Add(this.label102);
            this.tabRecoilOutputs.Controls.Add(this.label64);
            this.tabRecoilOutputs.Controls.Add(this.btnRecoilOutputsSave);
            this.tabRecoilOutputs.Controls.Add(this.label55);
            this.tabRecoilOutputs.Controls.Add(this.label54);
            this.tabRecoilOutputs.Controls.Add(this.chkAutoStartServer);
            this.tabRecoilOutputs.Controls.Add(this.txtTcpPort);
            this.tabRecoilOutputs.Controls.Add(this.txtTcpMessageToSend);
            this.tabRecoilOutputs.Controls.Add(this.btnSendTcpMessage);
            this.tabRecoilOutputs.Controls.Add(this.btnStopRumbleServer);
            this.tabRecoilOutputs.Controls.Add(this.btnStartRumbleServer);
            this.tabRecoilOutputs.Controls.Add(this.txtMameGame);
            this.tabRecoilOutputs.Controls.Add(this.chkShowAllMame);
            this.tabRecoilOutputs.Controls.Add(this.chkShowRelevantMame);
            this.tabRecoilOutputs.Controls.Add(this.button12);
            this.tabRecoilOutputs.Controls.Add(this.chkAutoConnectMame);
            this.tabRecoilOutputs.Controls.Add(this.txtPortMame);
            this.tabRecoilOutputs.Controls.Add(this.btnStartClientMame);
            this.tabRecoilOutputs.Controls.Add(this.txtOutput);
            this.tabRecoilOutputs.Location = new System.Drawing.Point(4, 25);
            this.tabRecoilOutputs.Name = "tabRecoilOutputs";
            this.tabRecoilOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.tabRecoilOutputs.Size = new System.Drawing.Size(1293, 691);
            this.tabRecoilOutputs.TabIndex = 15;
            this.tabRecoilOutputs.Text = "Recoil Outputs";
            this.tabRecoilOutputs.UseVisualStyleBackColor = true;

            this.label194.AutoSize = true;
            this.label194.Location = new System.Drawing.Point(870, 435);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(70, 16);
            this.label194.TabIndex = 246;
            this.label194.Text = "Response";
            this.label194.Click += new System.EventHandler(this.label194_Click);

            this.txtTcpResponse.Location = new System.Drawing.Point(741, 432);
            this.txtTcpResponse.Name = "txtTcpResponse";
            this.txtTcpResponse.Size = new System.Drawing.Size(122, 22);
            this.txtTcpResponse.TabIndex = 245;

            this.btnTestQuery.Location = new System.Drawing.Point(741, 360);
            this.btnTestQuery.Name = "btnTestQuery";
            this.btnTestQuery.Size = new System.Drawing.Size(181, 23);
            this.btnTestQuery.TabIndex = 244;
            this.btnTestQuery.Text = "Test Query";
            this.btnTestQuery.UseVisualStyleBackColor = true;
            this.btnTestQuery.Click += new System.EventHandler(this.btnTestQuery_Click);

            this.label200.AutoSize = true;
            this.label200.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label200.Location = new System.Drawing.Point(26, 75);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(345, 20);
            this.label200.TabIndex = 243;
            this.label200.Text = "See ExternalRecoilOutputs.txt for information";

            this.label199.AutoSize = true;
            this.label199.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label199.Location = new System.Drawing.Point(738, 75);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(364, 20);
            this.label199.TabIndex = 242;
            this.label199.Text = "See RecoilTcpServerReadme.txt for information";

            this.label198.AutoSize = true;
            this.label198.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label198.Location = new System.Drawing.Point(738, 29);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(374, 25);
            this.label198.TabIndex = 241;
            this.label198.Text = "Open TCP server to control lightgun recoil";

            this.label197.AutoSize = true;
            this.label197.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label197.Location = new System.Drawing.Point(25, 29);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(607, 25);
            this.label197.TabIndex = 240;
            this.label197.Text = "Allow emulator/tool such as MAME or DemulShooter to control recoil.";
            this.label197.Click += new System.EventHandler(this.label197_Click);

            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(88, 302);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(114, 16);
            this.label102.TabIndex = 239;
            this.label102.Text = "Outputs Received";

            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(88, 245);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(84, 16);
            this.label64.TabIndex = 238;
            this.label64.Text = "Game Name";

            this.btnRecoilOutputsSave.Location = new System.Drawing.Point(1032, 491);
            this.btnRecoilOutputsSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRecoilOutputsSave.Name = "btnRecoilOutputsSave";
            this.btnRecoilOutputsSave.Size = new System.Drawing.Size(211, 23);
            this.btnRecoilOutputsSave.TabIndex = 237;
            this.btnRecoilOutputsSave.Text = "Save";
            this.btnRecoilOutputsSave.UseVisualStyleBackColor = true;
            this.btnRecoilOutputsSave.Click += new System.EventHandler(this.btnRecoilOutputsSave_Click);

            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(870, 304);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(52, 16);
            this.label55.TabIndex = 236;
            this.label55.Text = "Testing";

            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(852, 191);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(82, 16);
            this.label54.TabIndex = 235;
            this.label54.Text = "Port Number";

            this.chkAutoStartServer.AutoSize = true;
            this.chkAutoStartServer.Location = new System.Drawing.Point(746, 154);
            this.chkAutoStartServer.Name = "chkAutoStartServer";
            this.chkAutoStartServer.Size = new System.Drawing.Size(212, 20);
            this.chkAutoStartServer.TabIndex = 234;
            this.chkAutoStartServer.Text = "Autostart Recoil Server on start";
            this.chkAutoStartServer.UseVisualStyleBackColor = true;

            this.txtTcpPort.Location = new System.Drawing.Point(746, 187);
            this.txtTcpPort.Name = "txtTcpPort";
            this.txtTcpPort.Size = new System.Drawing.Size(100, 22);
            this.txtTcpPort.TabIndex = 233;
            this.txtTcpPort.Text = "13000";

            this.txtTcpMessageToSend.Location = new System.Drawing.Point(742, 302);
            this.txtTcpMessageToSend.Name = "txtTcpMessageToSend";
            this.txtTcpMessageToSend.Size = new System.Drawing.Size(122, 22);
            this.txtTcpMessageToSend.TabIndex = 232;

            this.btnSendTcpMessage.Location = new System.Drawing.Point(741, 330);
            this.btnSendTcpMessage.Name = "btnSendTcpMessage";
            this.btnSendTcpMessage.Size = new System.Drawing.Size(181, 23);
            this.btnSendTcpMessage.TabIndex = 231;
            this.btnSendTcpMessage.Text = "Send Test Command";
            this.btnSendTcpMessage.UseVisualStyleBackColor = true;
            this.btnSendTcpMessage.Click += new System.EventHandler(this.btnSendTcpMessage_Click);

            this.btnStopRumbleServer.Enabled = false;
            this.btnStopRumbleServer.Location = new System.Drawing.Point(744, 244);
            this.btnStopRumbleServer.Name = "btnStopRumbleServer";
        }
    }
}
