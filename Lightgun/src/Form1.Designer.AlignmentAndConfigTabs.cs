namespace Lightgun
{
    partial class Form1
    {
        /// <summary>
        /// Finishes the Recoil Outputs tab and lays out the Alignment and Config tabs, ending part way
        /// through btnConfigAspectRatio, which InitializeComponentPart6 finishes.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.btnStopRumbleServer.Size = new System.Drawing.Size(181, 23);
            this.btnStopRumbleServer.TabIndex = 230;
            this.btnStopRumbleServer.Text = "Stop Recoil Server";
            this.btnStopRumbleServer.UseVisualStyleBackColor = true;
            this.btnStopRumbleServer.Click += new System.EventHandler(this.btnStopRumbleServer_Click);

            this.btnStartRumbleServer.Location = new System.Drawing.Point(744, 215);
            this.btnStartRumbleServer.Name = "btnStartRumbleServer";
            this.btnStartRumbleServer.Size = new System.Drawing.Size(181, 23);
            this.btnStartRumbleServer.TabIndex = 229;
            this.btnStartRumbleServer.Text = "Start Recoil Server";
            this.btnStartRumbleServer.UseVisualStyleBackColor = true;
            this.btnStartRumbleServer.Click += new System.EventHandler(this.btnStartRumbleServer_Click);

            this.txtMameGame.Location = new System.Drawing.Point(208, 242);
            this.txtMameGame.Name = "txtMameGame";
            this.txtMameGame.ReadOnly = true;
            this.txtMameGame.Size = new System.Drawing.Size(300, 22);
            this.txtMameGame.TabIndex = 228;

            this.chkShowAllMame.AutoSize = true;
            this.chkShowAllMame.Location = new System.Drawing.Point(420, 300);
            this.chkShowAllMame.Name = "chkShowAllMame";
            this.chkShowAllMame.Size = new System.Drawing.Size(140, 20);
            this.chkShowAllMame.TabIndex = 227;
            this.chkShowAllMame.Text = "Show all outputs";
            this.chkShowAllMame.UseVisualStyleBackColor = true;

            this.chkShowRelevantMame.AutoSize = true;
            this.chkShowRelevantMame.Location = new System.Drawing.Point(230, 300);
            this.chkShowRelevantMame.Name = "chkShowRelevantMame";
            this.chkShowRelevantMame.Size = new System.Drawing.Size(172, 20);
            this.chkShowRelevantMame.TabIndex = 226;
            this.chkShowRelevantMame.Text = "Show relevant outputs";
            this.chkShowRelevantMame.UseVisualStyleBackColor = true;

            this.button12.Location = new System.Drawing.Point(515, 241);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(75, 23);
            this.button12.TabIndex = 225;
            this.button12.Text = "button12";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Visible = false;

            this.chkAutoConnectMame.AutoSize = true;
            this.chkAutoConnectMame.Location = new System.Drawing.Point(91, 154);
            this.chkAutoConnectMame.Name = "chkAutoConnectMame";
            this.chkAutoConnectMame.Size = new System.Drawing.Size(262, 20);
            this.chkAutoConnectMame.TabIndex = 224;
            this.chkAutoConnectMame.Text = "Autoconnect to MAME outputs on start";
            this.chkAutoConnectMame.UseVisualStyleBackColor = true;

            this.txtPortMame.Location = new System.Drawing.Point(91, 187);
            this.txtPortMame.Name = "txtPortMame";
            this.txtPortMame.Size = new System.Drawing.Size(100, 22);
            this.txtPortMame.TabIndex = 223;
            this.txtPortMame.Text = "8000";

            this.btnStartClientMame.Location = new System.Drawing.Point(300, 186);
            this.btnStartClientMame.Name = "btnStartClientMame";
            this.btnStartClientMame.Size = new System.Drawing.Size(181, 23);
            this.btnStartClientMame.TabIndex = 222;
            this.btnStartClientMame.Text = "Connect To Outputs";
            this.btnStartClientMame.UseVisualStyleBackColor = true;
            this.btnStartClientMame.Click += new System.EventHandler(this.btnStartClientMame_Click);

            this.txtOutput.Location = new System.Drawing.Point(91, 330);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutput.Size = new System.Drawing.Size(560, 300);
            this.txtOutput.TabIndex = 221;

            this.tabRecoilOutputs.Controls.Add(this.label217);
            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point(197, 191);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(82, 16);
            this.label217.TabIndex = 220;
            this.label217.Text = "Port Number";
            // 
            // tabAlignment
            // 
            this.tabAlignment.Controls.Add(this.btnResetAlignment);
            this.tabAlignment.Controls.Add(this.txtAlignY);
            this.tabAlignment.Controls.Add(this.txtAlignX);
            this.tabAlignment.Controls.Add(this.label219);
            this.tabAlignment.Controls.Add(this.label218);
            this.tabAlignment.Controls.Add(this.pbTarget);
            this.tabAlignment.Controls.Add(this.pbAlignRight);
            this.tabAlignment.Controls.Add(this.pbAlignLeft);
            this.tabAlignment.Controls.Add(this.pbAlignDown);
            this.tabAlignment.Controls.Add(this.pbAlignUp);
            this.tabAlignment.Controls.Add(this.pbAlignRightFine);
            this.tabAlignment.Controls.Add(this.pbAlignLeftFine);
            this.tabAlignment.Controls.Add(this.pbAlignDownFine);
            this.tabAlignment.Controls.Add(this.pbAlignUpFine);
            this.tabAlignment.Location = new System.Drawing.Point(4, 25);
            this.tabAlignment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabAlignment.Name = "tabAlignment";
            this.tabAlignment.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabAlignment.Size = new System.Drawing.Size(1293, 691);
            this.tabAlignment.TabIndex = 7;
            this.tabAlignment.Text = "Alignment";
            this.tabAlignment.UseVisualStyleBackColor = true;
            this.tabAlignment.Enter += new System.EventHandler(this.tabAlignment_Enter);
            // 
            // btnResetAlignment
            // 
            this.btnResetAlignment.Location = new System.Drawing.Point(963, 365);
            this.btnResetAlignment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnResetAlignment.Name = "btnResetAlignment";
            this.btnResetAlignment.Size = new System.Drawing.Size(217, 23);
            this.btnResetAlignment.TabIndex = 13;
            this.btnResetAlignment.Text = "Reset Alignment";
            this.btnResetAlignment.UseVisualStyleBackColor = true;
            this.btnResetAlignment.Click += new System.EventHandler(this.btnResetAlignment_Click);
            // 
            // txtAlignY
            // 
            this.txtAlignY.Location = new System.Drawing.Point(1080, 322);
            this.txtAlignY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlignY.Name = "txtAlignY";
            this.txtAlignY.Size = new System.Drawing.Size(100, 22);
            this.txtAlignY.TabIndex = 12;
            this.txtAlignY.Text = "0";
            // 
            // txtAlignX
            // 
            this.txtAlignX.Location = new System.Drawing.Point(1080, 287);
            this.txtAlignX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlignX.Name = "txtAlignX";
            this.txtAlignX.Size = new System.Drawing.Size(100, 22);
            this.txtAlignX.TabIndex = 11;
            this.txtAlignX.Text = "0";
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(960, 325);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(92, 16);
            this.label219.TabIndex = 10;
            this.label219.Text = "Alignment Y %";
            // 
            // label218
            // 
            this.label218.AutoSize = true;
            this.label218.Location = new System.Drawing.Point(960, 290);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(91, 16);
            this.label218.TabIndex = 9;
            this.label218.Text = "Alignment X %";
            // 
            // pbTarget
            // 
            this.pbTarget.BackColor = System.Drawing.Color.White;
            this.pbTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbTarget.Location = new System.Drawing.Point(546, 226);
            this.pbTarget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbTarget.Name = "pbTarget";
            this.pbTarget.Size = new System.Drawing.Size(200, 200);
            this.pbTarget.TabIndex = 8;
            this.pbTarget.TabStop = false;
            // 
            // pbAlignRight
            // 
            this.pbAlignRight.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbAlignRight.Location = new System.Drawing.Point(826, 301);
            this.pbAlignRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAlignRight.Name = "pbAlignRight";
            this.pbAlignRight.Size = new System.Drawing.Size(50, 50);
            this.pbAlignRight.TabIndex = 7;
            this.pbAlignRight.TabStop = false;
            this.pbAlignRight.Click += new System.EventHandler(this.pbAlignRight_Click);
            // 
            // pbAlignLeft
            // 
            this.pbAlignLeft.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbAlignLeft.Location = new System.Drawing.Point(416, 301);
            this.pbAlignLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAlignLeft.Name = "pbAlignLeft";
            this.pbAlignLeft.Size = new System.Drawing.Size(50, 50);
            this.pbAlignLeft.TabIndex = 6;
            this.pbAlignLeft.TabStop = false;
            this.pbAlignLeft.Click += new System.EventHandler(this.pbAlignLeft_Click);
            // 
            // pbAlignDown
            // 
            this.pbAlignDown.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbAlignDown.Location = new System.Drawing.Point(621, 506);
            this.pbAlignDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAlignDown.Name = "pbAlignDown";
            this.pbAlignDown.Size = new System.Drawing.Size(50, 50);
            this.pbAlignDown.TabIndex = 5;
            this.pbAlignDown.TabStop = false;
            this.pbAlignDown.Click += new System.EventHandler(this.pbAlignDown_Click);
            // 
            // pbAlignUp
            // 
            this.pbAlignUp.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbAlignUp.Location = new System.Drawing.Point(621, 96);
            this.pbAlignUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAlignUp.Name = "pbAlignUp";
            this.pbAlignUp.Size = new System.Drawing.Size(50, 50);
            this.pbAlignUp.TabIndex = 4;
            this.pbAlignUp.TabStop = false;
            this.pbAlignUp.Click += new System.EventHandler(this.pbAlignUp_Click);
            // 
            // pbAlignRightFine
            // 
            this.pbAlignRightFine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbAlignRightFine.Location = new System.Drawing.Point(766, 306);
            this.pbAlignRightFine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAlignRightFine.Name = "pbAlignRightFine";
            this.pbAlignRightFine.Size = new System.Drawing.Size(40, 40);
            this.pbAlignRightFine.TabIndex = 3;
            this.pbAlignRightFine.TabStop = false;
            this.pbAlignRightFine.Click += new System.EventHandler(this.pbAlignRightFine_Click);
            // 
            // pbAlignLeftFine
            // 
            this.pbAlignLeftFine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbAlignLeftFine.Location = new System.Drawing.Point(486, 306);
            this.pbAlignLeftFine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAlignLeftFine.Name = "pbAlignLeftFine";
            this.pbAlignLeftFine.Size = new System.Drawing.Size(40, 40);
            this.pbAlignLeftFine.TabIndex = 2;
            this.pbAlignLeftFine.TabStop = false;
            this.pbAlignLeftFine.Click += new System.EventHandler(this.pbAlignLeftFine_Click);
            // 
            // pbAlignDownFine
            // 
            this.pbAlignDownFine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbAlignDownFine.Location = new System.Drawing.Point(626, 446);
            this.pbAlignDownFine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAlignDownFine.Name = "pbAlignDownFine";
            this.pbAlignDownFine.Size = new System.Drawing.Size(40, 40);
            this.pbAlignDownFine.TabIndex = 1;
            this.pbAlignDownFine.TabStop = false;
            this.pbAlignDownFine.Click += new System.EventHandler(this.pbAlignDownFine_Click);
            // 
            // pbAlignUpFine
            // 
            this.pbAlignUpFine.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbAlignUpFine.Location = new System.Drawing.Point(626, 166);
            this.pbAlignUpFine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbAlignUpFine.Name = "pbAlignUpFine";
            this.pbAlignUpFine.Size = new System.Drawing.Size(40, 40);
            this.pbAlignUpFine.TabIndex = 0;
            this.pbAlignUpFine.TabStop = false;
            this.pbAlignUpFine.Click += new System.EventHandler(this.pbAlignUpFine_Click);
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.panel2);
            this.tabConfig.Controls.Add(this.btnSaveOffsetSettings);
            this.tabConfig.Controls.Add(this.label224);
            this.tabConfig.Controls.Add(this.txtTvHeight);
            this.tabConfig.Controls.Add(this.radCm);
            this.tabConfig.Controls.Add(this.radInches);
            this.tabConfig.Controls.Add(this.label223);
            this.tabConfig.Controls.Add(this.txtTvDiag);
            this.tabConfig.Controls.Add(this.label222);
            this.tabConfig.Controls.Add(this.txtYSightOffset);
            this.tabConfig.Controls.Add(this.lblSightOffsetEnabled);
            this.tabConfig.Controls.Add(this.chkEnableSightOffset);
            this.tabConfig.Controls.Add(this.txtRatioYTotal);
            this.tabConfig.Controls.Add(this.txtOffsetYTotal);
            this.tabConfig.Controls.Add(this.txtRatioXTotal);
            this.tabConfig.Controls.Add(this.txtOffSetXTotal);
            this.tabConfig.Controls.Add(this.label221);
            this.tabConfig.Controls.Add(this.txtYRatioBorder);
            this.tabConfig.Controls.Add(this.txtYOffsetBorder);
            this.tabConfig.Controls.Add(this.txtXRatioBorder);
            this.tabConfig.Controls.Add(this.txtXOffsetBorder);
            this.tabConfig.Controls.Add(this.label220);
            this.tabConfig.Controls.Add(this.btnConfigReset);
            this.tabConfig.Controls.Add(this.btnConfigWii);
            this.tabConfig.Controls.Add(this.btnDuckHuntConfig);
            this.tabConfig.Controls.Add(this.btnConfigAspectRatio);
            this.tabConfig.Controls.Add(this.label8);
            this.tabConfig.Controls.Add(this.label9);
            this.tabConfig.Controls.Add(this.label7);
            this.tabConfig.Controls.Add(this.label6);
            this.tabConfig.Controls.Add(this.txtYOffset);
            this.tabConfig.Controls.Add(this.txtYRatio);
            this.tabConfig.Controls.Add(this.txtXOffset);
            this.tabConfig.Controls.Add(this.txtXRatio);
            this.tabConfig.Location = new System.Drawing.Point(4, 25);
            this.tabConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabConfig.Size = new System.Drawing.Size(1293, 691);
            this.tabConfig.TabIndex = 1;
            this.tabConfig.Text = "Config";
            this.tabConfig.UseVisualStyleBackColor = true;
            this.tabConfig.Click += new System.EventHandler(this.tabConfig_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCustomAlignment6);
            this.panel2.Controls.Add(this.txtYRatio6);
            this.panel2.Controls.Add(this.txtOffsetY6);
            this.panel2.Controls.Add(this.txtXRatio6);
            this.panel2.Controls.Add(this.txtOffsetX6);
            this.panel2.Controls.Add(this.txtAlignmentDescription6);
            this.panel2.Controls.Add(this.btnCustomAlignment5);
            this.panel2.Controls.Add(this.txtYRatio5);
            this.panel2.Controls.Add(this.txtOffsetY5);
            this.panel2.Controls.Add(this.txtXRatio5);
            this.panel2.Controls.Add(this.txtOffsetX5);
            this.panel2.Controls.Add(this.txtAlignmentDescription5);
            this.panel2.Controls.Add(this.btnCustomAlignment4);
            this.panel2.Controls.Add(this.txtYRatio4);
            this.panel2.Controls.Add(this.txtOffsetY4);
            this.panel2.Controls.Add(this.txtXRatio4);
            this.panel2.Controls.Add(this.txtOffsetX4);
            this.panel2.Controls.Add(this.txtAlignmentDescription4);
            this.panel2.Controls.Add(this.btnCustomAlignment3);
            this.panel2.Controls.Add(this.txtYRatio3);
            this.panel2.Controls.Add(this.txtOffsetY3);
            this.panel2.Controls.Add(this.txtXRatio3);
            this.panel2.Controls.Add(this.txtOffsetX3);
            this.panel2.Controls.Add(this.txtAlignmentDescription3);
            this.panel2.Controls.Add(this.btnCustomAlignment2);
            this.panel2.Controls.Add(this.txtYRatio2);
            this.panel2.Controls.Add(this.txtOffsetY2);
            this.panel2.Controls.Add(this.txtXRatio2);
            this.panel2.Controls.Add(this.txtOffsetX2);
            this.panel2.Controls.Add(this.txtAlignmentDescription2);
            this.panel2.Controls.Add(this.btnCustomAlignment1);
            this.panel2.Controls.Add(this.txtYRatio1);
            this.panel2.Controls.Add(this.txtOffsetY1);
            this.panel2.Controls.Add(this.txtXRatio1);
            this.panel2.Controls.Add(this.txtOffsetX1);
            this.panel2.Controls.Add(this.txtAlignmentDescription1);
            this.panel2.Controls.Add(this.label229);
            this.panel2.Controls.Add(this.label228);
            this.panel2.Controls.Add(this.label227);
            this.panel2.Controls.Add(this.label226);
            this.panel2.Controls.Add(this.label225);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(640, 105);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 282);
            this.panel2.TabIndex = 33;
            // 
            // btnCustomAlignment6
            // 
            this.btnCustomAlignment6.Location = new System.Drawing.Point(490, 239);
            this.btnCustomAlignment6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCustomAlignment6.Name = "btnCustomAlignment6";
            this.btnCustomAlignment6.Size = new System.Drawing.Size(120, 23);
            this.btnCustomAlignment6.TabIndex = 40;
            this.btnCustomAlignment6.Text = "Apply Preset 6";
            this.btnCustomAlignment6.UseVisualStyleBackColor = true;
            this.btnCustomAlignment6.Click += new System.EventHandler(this.btnCustomAlignment6_Click);
            // 
            // txtYRatio6
            // 
            this.txtYRatio6.Location = new System.Drawing.Point(410, 240);
            this.txtYRatio6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYRatio6.Name = "txtYRatio6";
            this.txtYRatio6.Size = new System.Drawing.Size(65, 22);
            this.txtYRatio6.TabIndex = 39;
            this.txtYRatio6.Text = "1";
            // 
            // txtOffsetY6
            // 
            this.txtOffsetY6.Location = new System.Drawing.Point(335, 240);
            this.txtOffsetY6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetY6.Name = "txtOffsetY6";
            this.txtOffsetY6.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetY6.TabIndex = 38;
            this.txtOffsetY6.Text = "0";
            // 
            // txtXRatio6
            // 
            this.txtXRatio6.Location = new System.Drawing.Point(260, 240);
            this.txtXRatio6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXRatio6.Name = "txtXRatio6";
            this.txtXRatio6.Size = new System.Drawing.Size(65, 22);
            this.txtXRatio6.TabIndex = 37;
            this.txtXRatio6.Text = "1";
            // 
            // txtOffsetX6
            // 
            this.txtOffsetX6.Location = new System.Drawing.Point(185, 240);
            this.txtOffsetX6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetX6.Name = "txtOffsetX6";
            this.txtOffsetX6.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetX6.TabIndex = 36;
            this.txtOffsetX6.Text = "0";
            // 
            // txtAlignmentDescription6
            // 
            this.txtAlignmentDescription6.Location = new System.Drawing.Point(15, 240);
            this.txtAlignmentDescription6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlignmentDescription6.Name = "txtAlignmentDescription6";
            this.txtAlignmentDescription6.Size = new System.Drawing.Size(160, 22);
            this.txtAlignmentDescription6.TabIndex = 35;
            this.txtAlignmentDescription6.Text = "Custom 6";
            // 
            // btnCustomAlignment5
            // 
            this.btnCustomAlignment5.Location = new System.Drawing.Point(490, 199);
            this.btnCustomAlignment5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCustomAlignment5.Name = "btnCustomAlignment5";
            this.btnCustomAlignment5.Size = new System.Drawing.Size(120, 23);
            this.btnCustomAlignment5.TabIndex = 34;
            this.btnCustomAlignment5.Text = "Apply Preset 5";
            this.btnCustomAlignment5.UseVisualStyleBackColor = true;
            this.btnCustomAlignment5.Click += new System.EventHandler(this.btnCustomAlignment5_Click);
            // 
            // txtYRatio5
            // 
            this.txtYRatio5.Location = new System.Drawing.Point(410, 200);
            this.txtYRatio5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYRatio5.Name = "txtYRatio5";
            this.txtYRatio5.Size = new System.Drawing.Size(65, 22);
            this.txtYRatio5.TabIndex = 33;
            this.txtYRatio5.Text = "1";
            // 
            // txtOffsetY5
            // 
            this.txtOffsetY5.Location = new System.Drawing.Point(335, 200);
            this.txtOffsetY5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetY5.Name = "txtOffsetY5";
            this.txtOffsetY5.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetY5.TabIndex = 32;
            this.txtOffsetY5.Text = "0";
            // 
            // txtXRatio5
            // 
            this.txtXRatio5.Location = new System.Drawing.Point(260, 200);
            this.txtXRatio5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXRatio5.Name = "txtXRatio5";
            this.txtXRatio5.Size = new System.Drawing.Size(65, 22);
            this.txtXRatio5.TabIndex = 31;
            this.txtXRatio5.Text = "1";
            // 
            // txtOffsetX5
            // 
            this.txtOffsetX5.Location = new System.Drawing.Point(185, 200);
            this.txtOffsetX5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetX5.Name = "txtOffsetX5";
            this.txtOffsetX5.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetX5.TabIndex = 30;
            this.txtOffsetX5.Text = "0";
            // 
            // txtAlignmentDescription5
            // 
            this.txtAlignmentDescription5.Location = new System.Drawing.Point(15, 200);
            this.txtAlignmentDescription5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlignmentDescription5.Name = "txtAlignmentDescription5";
            this.txtAlignmentDescription5.Size = new System.Drawing.Size(160, 22);
            this.txtAlignmentDescription5.TabIndex = 29;
            this.txtAlignmentDescription5.Text = "Custom 5";
            // 
            // btnCustomAlignment4
            // 
            this.btnCustomAlignment4.Location = new System.Drawing.Point(490, 159);
            this.btnCustomAlignment4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCustomAlignment4.Name = "btnCustomAlignment4";
            this.btnCustomAlignment4.Size = new System.Drawing.Size(120, 23);
            this.btnCustomAlignment4.TabIndex = 28;
            this.btnCustomAlignment4.Text = "Apply Preset 4";
            this.btnCustomAlignment4.UseVisualStyleBackColor = true;
            this.btnCustomAlignment4.Click += new System.EventHandler(this.btnCustomAlignment4_Click);
            // 
            // txtYRatio4
            // 
            this.txtYRatio4.Location = new System.Drawing.Point(410, 160);
            this.txtYRatio4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYRatio4.Name = "txtYRatio4";
            this.txtYRatio4.Size = new System.Drawing.Size(65, 22);
            this.txtYRatio4.TabIndex = 27;
            this.txtYRatio4.Text = "1";
            // 
            // txtOffsetY4
            // 
            this.txtOffsetY4.Location = new System.Drawing.Point(335, 160);
            this.txtOffsetY4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetY4.Name = "txtOffsetY4";
            this.txtOffsetY4.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetY4.TabIndex = 26;
            this.txtOffsetY4.Text = "0";
            // 
            // txtXRatio4
            // 
            this.txtXRatio4.Location = new System.Drawing.Point(260, 160);
            this.txtXRatio4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXRatio4.Name = "txtXRatio4";
            this.txtXRatio4.Size = new System.Drawing.Size(65, 22);
            this.txtXRatio4.TabIndex = 25;
            this.txtXRatio4.Text = "1";
            // 
            // txtOffsetX4
            // 
            this.txtOffsetX4.Location = new System.Drawing.Point(185, 160);
            this.txtOffsetX4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetX4.Name = "txtOffsetX4";
            this.txtOffsetX4.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetX4.TabIndex = 24;
            this.txtOffsetX4.Text = "0";
            // 
            // txtAlignmentDescription4
            // 
            this.txtAlignmentDescription4.Location = new System.Drawing.Point(15, 160);
            this.txtAlignmentDescription4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlignmentDescription4.Name = "txtAlignmentDescription4";
            this.txtAlignmentDescription4.Size = new System.Drawing.Size(160, 22);
            this.txtAlignmentDescription4.TabIndex = 23;
            this.txtAlignmentDescription4.Text = "Custom 4";
            // 
            // btnCustomAlignment3
            // 
            this.btnCustomAlignment3.Location = new System.Drawing.Point(490, 119);
            this.btnCustomAlignment3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCustomAlignment3.Name = "btnCustomAlignment3";
            this.btnCustomAlignment3.Size = new System.Drawing.Size(120, 23);
            this.btnCustomAlignment3.TabIndex = 22;
            this.btnCustomAlignment3.Text = "Apply Preset 3";
            this.btnCustomAlignment3.UseVisualStyleBackColor = true;
            this.btnCustomAlignment3.Click += new System.EventHandler(this.btnCustomAlignment3_Click);
            // 
            // txtYRatio3
            // 
            this.txtYRatio3.Location = new System.Drawing.Point(410, 120);
            this.txtYRatio3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYRatio3.Name = "txtYRatio3";
            this.txtYRatio3.Size = new System.Drawing.Size(65, 22);
            this.txtYRatio3.TabIndex = 21;
            this.txtYRatio3.Text = "1";
            // 
            // txtOffsetY3
            // 
            this.txtOffsetY3.Location = new System.Drawing.Point(335, 120);
            this.txtOffsetY3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetY3.Name = "txtOffsetY3";
            this.txtOffsetY3.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetY3.TabIndex = 20;
            this.txtOffsetY3.Text = "0";
            // 
            // txtXRatio3
            // 
            this.txtXRatio3.Location = new System.Drawing.Point(260, 120);
            this.txtXRatio3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXRatio3.Name = "txtXRatio3";
            this.txtXRatio3.Size = new System.Drawing.Size(65, 22);
            this.txtXRatio3.TabIndex = 19;
            this.txtXRatio3.Text = "1";
            // 
            // txtOffsetX3
            // 
            this.txtOffsetX3.Location = new System.Drawing.Point(185, 120);
            this.txtOffsetX3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetX3.Name = "txtOffsetX3";
            this.txtOffsetX3.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetX3.TabIndex = 18;
            this.txtOffsetX3.Text = "0";
            // 
            // txtAlignmentDescription3
            // 
            this.txtAlignmentDescription3.Location = new System.Drawing.Point(15, 120);
            this.txtAlignmentDescription3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlignmentDescription3.Name = "txtAlignmentDescription3";
            this.txtAlignmentDescription3.Size = new System.Drawing.Size(160, 22);
            this.txtAlignmentDescription3.TabIndex = 17;
            this.txtAlignmentDescription3.Text = "Custom 3";
            // 
            // btnCustomAlignment2
            // 
            this.btnCustomAlignment2.Location = new System.Drawing.Point(490, 79);
            this.btnCustomAlignment2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCustomAlignment2.Name = "btnCustomAlignment2";
            this.btnCustomAlignment2.Size = new System.Drawing.Size(120, 23);
            this.btnCustomAlignment2.TabIndex = 16;
            this.btnCustomAlignment2.Text = "Apply Preset 2";
            this.btnCustomAlignment2.UseVisualStyleBackColor = true;
            this.btnCustomAlignment2.Click += new System.EventHandler(this.btnCustomAlignment2_Click);
            // 
            // txtYRatio2
            // 
            this.txtYRatio2.Location = new System.Drawing.Point(410, 80);
            this.txtYRatio2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYRatio2.Name = "txtYRatio2";
            this.txtYRatio2.Size = new System.Drawing.Size(65, 22);
            this.txtYRatio2.TabIndex = 15;
            this.txtYRatio2.Text = "1";
            // 
            // txtOffsetY2
            // 
            this.txtOffsetY2.Location = new System.Drawing.Point(335, 80);
            this.txtOffsetY2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetY2.Name = "txtOffsetY2";
            this.txtOffsetY2.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetY2.TabIndex = 14;
            this.txtOffsetY2.Text = "0";
            // 
            // txtXRatio2
            // 
            this.txtXRatio2.Location = new System.Drawing.Point(260, 80);
            this.txtXRatio2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXRatio2.Name = "txtXRatio2";
            this.txtXRatio2.Size = new System.Drawing.Size(65, 22);
            this.txtXRatio2.TabIndex = 13;
            this.txtXRatio2.Text = "1";
            // 
            // txtOffsetX2
            // 
            this.txtOffsetX2.Location = new System.Drawing.Point(185, 80);
            this.txtOffsetX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetX2.Name = "txtOffsetX2";
            this.txtOffsetX2.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetX2.TabIndex = 12;
            this.txtOffsetX2.Text = "0";
            // 
            // txtAlignmentDescription2
            // 
            this.txtAlignmentDescription2.Location = new System.Drawing.Point(15, 80);
            this.txtAlignmentDescription2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlignmentDescription2.Name = "txtAlignmentDescription2";
            this.txtAlignmentDescription2.Size = new System.Drawing.Size(160, 22);
            this.txtAlignmentDescription2.TabIndex = 11;
            this.txtAlignmentDescription2.Text = "Custom 2";
            // 
            // btnCustomAlignment1
            // 
            this.btnCustomAlignment1.Location = new System.Drawing.Point(490, 39);
            this.btnCustomAlignment1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCustomAlignment1.Name = "btnCustomAlignment1";
            this.btnCustomAlignment1.Size = new System.Drawing.Size(120, 23);
            this.btnCustomAlignment1.TabIndex = 10;
            this.btnCustomAlignment1.Text = "Apply Preset 1";
            this.btnCustomAlignment1.UseVisualStyleBackColor = true;
            this.btnCustomAlignment1.Click += new System.EventHandler(this.btnCustomAlignment1_Click);
            // 
            // txtYRatio1
            // 
            this.txtYRatio1.Location = new System.Drawing.Point(410, 40);
            this.txtYRatio1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYRatio1.Name = "txtYRatio1";
            this.txtYRatio1.Size = new System.Drawing.Size(65, 22);
            this.txtYRatio1.TabIndex = 9;
            this.txtYRatio1.Text = "1";
            // 
            // txtOffsetY1
            // 
            this.txtOffsetY1.Location = new System.Drawing.Point(335, 40);
            this.txtOffsetY1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetY1.Name = "txtOffsetY1";
            this.txtOffsetY1.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetY1.TabIndex = 8;
            this.txtOffsetY1.Text = "0";
            // 
            // txtXRatio1
            // 
            this.txtXRatio1.Location = new System.Drawing.Point(260, 40);
            this.txtXRatio1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXRatio1.Name = "txtXRatio1";
            this.txtXRatio1.Size = new System.Drawing.Size(65, 22);
            this.txtXRatio1.TabIndex = 7;
            this.txtXRatio1.Text = "1";
            // 
            // txtOffsetX1
            // 
            this.txtOffsetX1.Location = new System.Drawing.Point(185, 40);
            this.txtOffsetX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetX1.Name = "txtOffsetX1";
            this.txtOffsetX1.Size = new System.Drawing.Size(65, 22);
            this.txtOffsetX1.TabIndex = 6;
            this.txtOffsetX1.Text = "0";
            // 
            // txtAlignmentDescription1
            // 
            this.txtAlignmentDescription1.Location = new System.Drawing.Point(15, 40);
            this.txtAlignmentDescription1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAlignmentDescription1.Name = "txtAlignmentDescription1";
            this.txtAlignmentDescription1.Size = new System.Drawing.Size(160, 22);
            this.txtAlignmentDescription1.TabIndex = 5;
            this.txtAlignmentDescription1.Text = "Custom 1";
            // 
            // label229
            // 
            this.label229.AutoSize = true;
            this.label229.Location = new System.Drawing.Point(407, 12);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(55, 16);
            this.label229.TabIndex = 4;
            this.label229.Text = "Y Ratio";
            // 
            // label228
            // 
            this.label228.AutoSize = true;
            this.label228.Location = new System.Drawing.Point(332, 12);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(59, 16);
            this.label228.TabIndex = 3;
            this.label228.Text = "Y Offset";
            // 
            // label227
            // 
            this.label227.AutoSize = true;
            this.label227.Location = new System.Drawing.Point(257, 12);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(54, 16);
            this.label227.TabIndex = 2;
            this.label227.Text = "X Ratio";
            // 
            // label226
            // 
            this.label226.AutoSize = true;
            this.label226.Location = new System.Drawing.Point(182, 12);
            this.label226.Name = "label226";
            this.label226.Size = new System.Drawing.Size(58, 16);
            this.label226.TabIndex = 1;
            this.label226.Text = "X Offset";
            // 
            // label225
            // 
            this.label225.AutoSize = true;
            this.label225.Location = new System.Drawing.Point(12, 12);
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size(143, 16);
            this.label225.TabIndex = 0;
            this.label225.Text = "Preset Description";
            // 
            // btnSaveOffsetSettings
            // 
            this.btnSaveOffsetSettings.Location = new System.Drawing.Point(44, 530);
            this.btnSaveOffsetSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveOffsetSettings.Name = "btnSaveOffsetSettings";
            this.btnSaveOffsetSettings.Size = new System.Drawing.Size(177, 23);
            this.btnSaveOffsetSettings.TabIndex = 32;
            this.btnSaveOffsetSettings.Text = "Save Settings";
            this.btnSaveOffsetSettings.UseVisualStyleBackColor = true;
            this.btnSaveOffsetSettings.Click += new System.EventHandler(this.btnSaveOffsetSettings_Click);
            // 
            // label224
            // 
            this.label224.AutoSize = true;
            this.label224.Location = new System.Drawing.Point(179, 471);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(70, 16);
            this.label224.TabIndex = 31;
            this.label224.Text = "TV Height";
            // 
            // txtTvHeight
            // 
            this.txtTvHeight.Location = new System.Drawing.Point(44, 468);
            this.txtTvHeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTvHeight.Name = "txtTvHeight";
            this.txtTvHeight.Size = new System.Drawing.Size(100, 22);
            this.txtTvHeight.TabIndex = 30;
            this.txtTvHeight.Text = "24.51";
            this.txtTvHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTvHeight_KeyPress);
            // 
            // radCm
            // 
            this.radCm.AutoSize = true;
            this.radCm.Location = new System.Drawing.Point(370, 433);
            this.radCm.Name = "radCm";
            this.radCm.Size = new System.Drawing.Size(41, 20);
            this.radCm.TabIndex = 29;
            this.radCm.TabStop = true;
            this.radCm.Text = "cm";
            this.radCm.UseVisualStyleBackColor = true;
            // 
            // radInches
            // 
            this.radInches.AutoSize = true;
            this.radInches.Checked = true;
            this.radInches.Location = new System.Drawing.Point(290, 433);
            this.radInches.Name = "radInches";
            this.radInches.Size = new System.Drawing.Size(64, 20);
            this.radInches.TabIndex = 28;
            this.radInches.TabStop = true;
            this.radInches.Text = "Inches";
            this.radInches.UseVisualStyleBackColor = true;
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(179, 435);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(80, 16);
            this.label223.TabIndex = 27;
            this.label223.Text = "TV Diagonal";
            // 
            // txtTvDiag
            // 
            this.txtTvDiag.Location = new System.Drawing.Point(44, 432);
            this.txtTvDiag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTvDiag.Name = "txtTvDiag";
            this.txtTvDiag.Size = new System.Drawing.Size(100, 22);
            this.txtTvDiag.TabIndex = 26;
            this.txtTvDiag.Text = "50";
            this.txtTvDiag.TextChanged += new System.EventHandler(this.txtTvDiag_TextChanged);
            this.txtTvDiag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTvDiag_KeyPress);
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.Location = new System.Drawing.Point(179, 395);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(206, 16);
            this.label222.TabIndex = 25;
            this.label222.Text = "Y Sight Offset (% of height)";
            // 
            // txtYSightOffset
            // 
            this.txtYSightOffset.Location = new System.Drawing.Point(44, 392);
            this.txtYSightOffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYSightOffset.Name = "txtYSightOffset";
            this.txtYSightOffset.Size = new System.Drawing.Size(100, 22);
            this.txtYSightOffset.TabIndex = 24;
            this.txtYSightOffset.Text = "0";
            // 
            // lblSightOffsetEnabled
            // 
            this.lblSightOffsetEnabled.AutoSize = true;
            this.lblSightOffsetEnabled.ForeColor = System.Drawing.Color.Red;
            this.lblSightOffsetEnabled.Location = new System.Drawing.Point(226, 332);
            this.lblSightOffsetEnabled.Name = "lblSightOffsetEnabled";
            this.lblSightOffsetEnabled.Size = new System.Drawing.Size(178, 16);
            this.lblSightOffsetEnabled.TabIndex = 23;
            this.lblSightOffsetEnabled.Text = "Sight offset is not enabled";
            // 
            // chkEnableSightOffset
            // 
            this.chkEnableSightOffset.AutoSize = true;
            this.chkEnableSightOffset.Location = new System.Drawing.Point(44, 330);
            this.chkEnableSightOffset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkEnableSightOffset.Name = "chkEnableSightOffset";
            this.chkEnableSightOffset.Size = new System.Drawing.Size(150, 20);
            this.chkEnableSightOffset.TabIndex = 22;
            this.chkEnableSightOffset.Text = "Enable Sight Offset";
            this.chkEnableSightOffset.UseVisualStyleBackColor = true;
            this.chkEnableSightOffset.CheckedChanged += new System.EventHandler(this.chkEnableSightOffset_CheckedChanged);
            // 
            // txtRatioYTotal
            // 
            this.txtRatioYTotal.Location = new System.Drawing.Point(480, 257);
            this.txtRatioYTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRatioYTotal.Name = "txtRatioYTotal";
            this.txtRatioYTotal.ReadOnly = true;
            this.txtRatioYTotal.Size = new System.Drawing.Size(100, 22);
            this.txtRatioYTotal.TabIndex = 21;
            this.txtRatioYTotal.Text = "1";
            // 
            // txtOffsetYTotal
            // 
            this.txtOffsetYTotal.Location = new System.Drawing.Point(480, 217);
            this.txtOffsetYTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffsetYTotal.Name = "txtOffsetYTotal";
            this.txtOffsetYTotal.ReadOnly = true;
            this.txtOffsetYTotal.Size = new System.Drawing.Size(100, 22);
            this.txtOffsetYTotal.TabIndex = 20;
            this.txtOffsetYTotal.Text = "0";
            // 
            // txtRatioXTotal
            // 
            this.txtRatioXTotal.Location = new System.Drawing.Point(480, 178);
            this.txtRatioXTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRatioXTotal.Name = "txtRatioXTotal";
            this.txtRatioXTotal.ReadOnly = true;
            this.txtRatioXTotal.Size = new System.Drawing.Size(100, 22);
            this.txtRatioXTotal.TabIndex = 19;
            this.txtRatioXTotal.Text = "1";
            // 
            // txtOffSetXTotal
            // 
            this.txtOffSetXTotal.Location = new System.Drawing.Point(480, 132);
            this.txtOffSetXTotal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOffSetXTotal.Name = "txtOffSetXTotal";
            this.txtOffSetXTotal.ReadOnly = true;
            this.txtOffSetXTotal.Size = new System.Drawing.Size(100, 22);
            this.txtOffSetXTotal.TabIndex = 18;
            this.txtOffSetXTotal.Text = "0";
            // 
            // label221
            // 
            this.label221.AutoSize = true;
            this.label221.Location = new System.Drawing.Point(477, 105);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(37, 16);
            this.label221.TabIndex = 17;
            this.label221.Text = "Total";
            // 
            // txtYRatioBorder
            // 
            this.txtYRatioBorder.Location = new System.Drawing.Point(360, 257);
            this.txtYRatioBorder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYRatioBorder.Name = "txtYRatioBorder";
            this.txtYRatioBorder.Size = new System.Drawing.Size(100, 22);
            this.txtYRatioBorder.TabIndex = 16;
            this.txtYRatioBorder.Text = "1";
            this.txtYRatioBorder.TextChanged += new System.EventHandler(this.txtYRatioBorder_TextChanged);
            // 
            // txtYOffsetBorder
            // 
            this.txtYOffsetBorder.Location = new System.Drawing.Point(360, 217);
            this.txtYOffsetBorder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtYOffsetBorder.Name = "txtYOffsetBorder";
            this.txtYOffsetBorder.Size = new System.Drawing.Size(100, 22);
            this.txtYOffsetBorder.TabIndex = 15;
            this.txtYOffsetBorder.Text = "0";
            this.txtYOffsetBorder.TextChanged += new System.EventHandler(this.txtYOffsetBorder_TextChanged);
            // 
            // txtXRatioBorder
            // 
            this.txtXRatioBorder.Location = new System.Drawing.Point(360, 178);
            this.txtXRatioBorder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXRatioBorder.Name = "txtXRatioBorder";
            this.txtXRatioBorder.Size = new System.Drawing.Size(100, 22);
            this.txtXRatioBorder.TabIndex = 14;
            this.txtXRatioBorder.Text = "1";
            this.txtXRatioBorder.TextChanged += new System.EventHandler(this.txtXRatioBorder_TextChanged);
            // 
            // txtXOffsetBorder
            // 
            this.txtXOffsetBorder.Location = new System.Drawing.Point(360, 132);
            this.txtXOffsetBorder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtXOffsetBorder.Name = "txtXOffsetBorder";
            this.txtXOffsetBorder.Size = new System.Drawing.Size(100, 22);
            this.txtXOffsetBorder.TabIndex = 13;
            this.txtXOffsetBorder.Text = "0";
            this.txtXOffsetBorder.TextChanged += new System.EventHandler(this.txtXOffsetBorder_TextChanged);
            // 
            // label220
            // 
            this.label220.AutoSize = true;
            this.label220.Location = new System.Drawing.Point(357, 105);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(95, 16);
            this.label220.TabIndex = 12;
            this.label220.Text = "Border Adjust";
            // 
            // btnConfigReset
            // 
            this.btnConfigReset.Location = new System.Drawing.Point(482, 40);
            this.btnConfigReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfigReset.Name = "btnConfigReset";
            this.btnConfigReset.Size = new System.Drawing.Size(140, 23);
            this.btnConfigReset.TabIndex = 3;
            this.btnConfigReset.Text = "Reset";
            this.btnConfigReset.UseVisualStyleBackColor = true;
            this.btnConfigReset.Click += new System.EventHandler(this.btnConfigReset_Click);
            // 
            // btnConfigWii
            // 
            this.btnConfigWii.Location = new System.Drawing.Point(336, 40);
            this.btnConfigWii.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfigWii.Name = "btnConfigWii";
            this.btnConfigWii.Size = new System.Drawing.Size(140, 23);
            this.btnConfigWii.TabIndex = 2;
            this.btnConfigWii.Text = "Wii";
            this.btnConfigWii.UseVisualStyleBackColor = true;
            this.btnConfigWii.Click += new System.EventHandler(this.btnConfigWii_Click);
            // 
            // btnDuckHuntConfig
            // 
            this.btnDuckHuntConfig.Location = new System.Drawing.Point(44, 40);
            this.btnDuckHuntConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDuckHuntConfig.Name = "btnDuckHuntConfig";
            this.btnDuckHuntConfig.Size = new System.Drawing.Size(140, 23);
            this.btnDuckHuntConfig.TabIndex = 0;
            this.btnDuckHuntConfig.Text = "Duck Hunt";
            this.btnDuckHuntConfig.UseVisualStyleBackColor = true;
            this.btnDuckHuntConfig.Click += new System.EventHandler(this.btnDuckHuntConfig_Click);
            // 
            // btnConfigAspectRatio
            // 
            this.btnConfigAspectRatio.Location = new System.Drawing.Point(190, 40);
            this.btnConfigAspectRatio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnConfigAspectRatio.Name = "btnConfigAspectRatio";
            this.btnConfigAspectRatio.Size = new System.Drawing.Size(140, 23);
            this.btnConfigAspectRatio.TabIndex = 1;
            this.btnConfigAspectRatio.Text = "4:3 Aspect Ratio";
        }
    }
}
