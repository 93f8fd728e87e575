namespace EasyClick_Lite
{
    partial class Test_API
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnIsEnded = new System.Windows.Forms.Button();
            this.btnShowPositioningWindow = new System.Windows.Forms.Button();
            this.btnHidePositioningWindow = new System.Windows.Forms.Button();
            this.btnIsTrackerPresent = new System.Windows.Forms.Button();
            this.btnLedsOn = new System.Windows.Forms.Button();
            this.btnStartCalibration = new System.Windows.Forms.Button();
            this.btnLedsOff = new System.Windows.Forms.Button();
            this.btnAreLedsOn = new System.Windows.Forms.Button();
            this.tbIsTrackerPresent = new System.Windows.Forms.TextBox();
            this.tbAreLedsOn = new System.Windows.Forms.TextBox();
            this.tbIsEnded = new System.Windows.Forms.TextBox();
            this.tbStart = new System.Windows.Forms.TextBox();
            this.tbData = new System.Windows.Forms.TextBox();
            this.cbCalibPoints = new System.Windows.Forms.ComboBox();
            this.lbCalibPoints = new System.Windows.Forms.Label();
            this.cbEyeControl = new System.Windows.Forms.ComboBox();
            this.lbEyeControl = new System.Windows.Forms.Label();
            this.btnHWID = new System.Windows.Forms.Button();
            this.tbHWID = new System.Windows.Forms.TextBox();
            this.nSetSmoothing = new System.Windows.Forms.NumericUpDown();
            this.lbSetSmoothing = new System.Windows.Forms.Label();
            this.lbSetCalibrationFixationParams = new System.Windows.Forms.Label();
            this.nSetCalibrationFixationParams = new System.Windows.Forms.NumericUpDown();
            this.tbCalibTarget = new System.Windows.Forms.TextBox();
            this.pbEyes = new System.Windows.Forms.PictureBox();
            this.pbPOG = new System.Windows.Forms.PictureBox();
            this.pbTarget = new System.Windows.Forms.PictureBox();
            this.btnRectify = new System.Windows.Forms.Button();
            this.btnImprove = new System.Windows.Forms.Button();
            this.cbShowCalibGUI = new System.Windows.Forms.CheckBox();
            this.nSetCalibrationTravelParams = new System.Windows.Forms.NumericUpDown();
            this.lbSetCalibrationTravelParams = new System.Windows.Forms.Label();
            this.tbCalibResults = new System.Windows.Forms.TextBox();
            this.cbSmoothing = new System.Windows.Forms.CheckBox();
            this.btnCancelCalibration = new System.Windows.Forms.Button();
            this.pbCamera = new System.Windows.Forms.PictureBox();
            this.cbShowCalibResults = new System.Windows.Forms.CheckBox();
            this.lbLicense = new System.Windows.Forms.Label();
            this.tbLicense = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nSetSmoothing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSetCalibrationFixationParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEyes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPOG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSetCalibrationTravelParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCamera)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(29, 84);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(116, 52);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(29, 145);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(116, 52);
            this.btnStop.TabIndex = 0;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnIsEnded
            // 
            this.btnIsEnded.Location = new System.Drawing.Point(217, 145);
            this.btnIsEnded.Name = "btnIsEnded";
            this.btnIsEnded.Size = new System.Drawing.Size(116, 52);
            this.btnIsEnded.TabIndex = 0;
            this.btnIsEnded.Text = "Is ended";
            this.btnIsEnded.UseVisualStyleBackColor = true;
            this.btnIsEnded.Click += new System.EventHandler(this.btnIsEnded_Click);
            // 
            // btnShowPositioningWindow
            // 
            this.btnShowPositioningWindow.Location = new System.Drawing.Point(29, 261);
            this.btnShowPositioningWindow.Name = "btnShowPositioningWindow";
            this.btnShowPositioningWindow.Size = new System.Drawing.Size(182, 52);
            this.btnShowPositioningWindow.TabIndex = 0;
            this.btnShowPositioningWindow.Text = "Show positioning window";
            this.btnShowPositioningWindow.UseVisualStyleBackColor = true;
            this.btnShowPositioningWindow.Click += new System.EventHandler(this.btnShowPositioningWindow_Click);
            // 
            // btnHidePositioningWindow
            // 
            this.btnHidePositioningWindow.Location = new System.Drawing.Point(217, 261);
            this.btnHidePositioningWindow.Name = "btnHidePositioningWindow";
            this.btnHidePositioningWindow.Size = new System.Drawing.Size(182, 52);
            this.btnHidePositioningWindow.TabIndex = 0;
            this.btnHidePositioningWindow.Text = "Hide positioning window";
            this.btnHidePositioningWindow.UseVisualStyleBackColor = true;
            this.btnHidePositioningWindow.Click += new System.EventHandler(this.btnHidePositioningWindow_Click);
            // 
            // btnIsTrackerPresent
            // 
            this.btnIsTrackerPresent.Location = new System.Drawing.Point(29, 26);
            this.btnIsTrackerPresent.Name = "btnIsTrackerPresent";
            this.btnIsTrackerPresent.Size = new System.Drawing.Size(116, 52);
            this.btnIsTrackerPresent.TabIndex = 0;
            this.btnIsTrackerPresent.Text = "Is tracker present";
            this.btnIsTrackerPresent.UseVisualStyleBackColor = true;
            this.btnIsTrackerPresent.Click += new System.EventHandler(this.btnIsTrackerPresent_Click);
            // 
            // btnLedsOn
            // 
            this.btnLedsOn.Location = new System.Drawing.Point(29, 203);
            this.btnLedsOn.Name = "btnLedsOn";
            this.btnLedsOn.Size = new System.Drawing.Size(88, 52);
            this.btnLedsOn.TabIndex = 0;
            this.btnLedsOn.Text = "Leds ON";
            this.btnLedsOn.UseVisualStyleBackColor = true;
            this.btnLedsOn.Click += new System.EventHandler(this.btnLedsOn_Click);
            // 
            // btnStartCalibration
            // 
            this.btnStartCalibration.Location = new System.Drawing.Point(29, 319);
            this.btnStartCalibration.Name = "btnStartCalibration";
            this.btnStartCalibration.Size = new System.Drawing.Size(116, 52);
            this.btnStartCalibration.TabIndex = 0;
            this.btnStartCalibration.Text = "Start calibration";
            this.btnStartCalibration.UseVisualStyleBackColor = true;
            this.btnStartCalibration.Click += new System.EventHandler(this.btnStartCalibration_Click);
            // 
            // btnLedsOff
            // 
            this.btnLedsOff.Location = new System.Drawing.Point(123, 203);
            this.btnLedsOff.Name = "btnLedsOff";
            this.btnLedsOff.Size = new System.Drawing.Size(88, 52);
            this.btnLedsOff.TabIndex = 0;
            this.btnLedsOff.Text = "Leds OFF";
            this.btnLedsOff.UseVisualStyleBackColor = true;
            this.btnLedsOff.Click += new System.EventHandler(this.btnLedsOff_Click);
            // 
            // btnAreLedsOn
            // 
            this.btnAreLedsOn.Location = new System.Drawing.Point(217, 203);
            this.btnAreLedsOn.Name = "btnAreLedsOn";
            this.btnAreLedsOn.Size = new System.Drawing.Size(116, 52);
            this.btnAreLedsOn.TabIndex = 0;
            this.btnAreLedsOn.Text = "Are leds ON";
            this.btnAreLedsOn.UseVisualStyleBackColor = true;
            this.btnAreLedsOn.Click += new System.EventHandler(this.btnAreLedsOn_Click);
            // 
            // tbIsTrackerPresent
            // 
            this.tbIsTrackerPresent.Location = new System.Drawing.Point(151, 26);
            this.tbIsTrackerPresent.Multiline = true;
            this.tbIsTrackerPresent.Name = "tbIsTrackerPresent";
            this.tbIsTrackerPresent.Size = new System.Drawing.Size(60, 52);
            this.tbIsTrackerPresent.TabIndex = 2;
            // 
            // tbAreLedsOn
            // 
            this.tbAreLedsOn.Location = new System.Drawing.Point(339, 203);
            this.tbAreLedsOn.Multiline = true;
            this.tbAreLedsOn.Name = "tbAreLedsOn";
            this.tbAreLedsOn.Size = new System.Drawing.Size(60, 52);
            this.tbAreLedsOn.TabIndex = 2;
            // 
            // tbIsEnded
            // 
            this.tbIsEnded.Location = new System.Drawing.Point(339, 145);
            this.tbIsEnded.Multiline = true;
            this.tbIsEnded.Name = "tbIsEnded";
            this.tbIsEnded.Size = new System.Drawing.Size(60, 52);
            this.tbIsEnded.TabIndex = 2;
            // 
            // tbStart
            // 
            this.tbStart.Location = new System.Drawing.Point(151, 84);
            this.tbStart.Multiline = true;
            this.tbStart.Name = "tbStart";
            this.tbStart.Size = new System.Drawing.Size(182, 52);
            this.tbStart.TabIndex = 2;
            // 
            // tbData
            // 
            this.tbData.Location = new System.Drawing.Point(339, 84);
            this.tbData.Multiline = true;
            this.tbData.Name = "tbData";
            this.tbData.Size = new System.Drawing.Size(60, 52);
            this.tbData.TabIndex = 2;
            // 
            // cbCalibPoints
            // 
            this.cbCalibPoints.FormattingEnabled = true;
            this.cbCalibPoints.Items.AddRange(new object[] {
            "5",
            "9",
            "16"});
            this.cbCalibPoints.Location = new System.Drawing.Point(151, 338);
            this.cbCalibPoints.Name = "cbCalibPoints";
            this.cbCalibPoints.Size = new System.Drawing.Size(60, 21);
            this.cbCalibPoints.TabIndex = 3;
            // 
            // lbCalibPoints
            // 
            this.lbCalibPoints.AutoSize = true;
            this.lbCalibPoints.Location = new System.Drawing.Point(151, 322);
            this.lbCalibPoints.Name = "lbCalibPoints";
            this.lbCalibPoints.Size = new System.Drawing.Size(53, 13);
            this.lbCalibPoints.TabIndex = 4;
            this.lbCalibPoints.Text = "# Targets";
            // 
            // cbEyeControl
            // 
            this.cbEyeControl.FormattingEnabled = true;
            this.cbEyeControl.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Any",
            "Both"});
            this.cbEyeControl.Location = new System.Drawing.Point(29, 512);
            this.cbEyeControl.Name = "cbEyeControl";
            this.cbEyeControl.Size = new System.Drawing.Size(60, 21);
            this.cbEyeControl.TabIndex = 3;
            this.cbEyeControl.SelectedIndexChanged += new System.EventHandler(this.cbEyeControl_SelectedIndexChanged);
            // 
            // lbEyeControl
            // 
            this.lbEyeControl.AutoSize = true;
            this.lbEyeControl.Location = new System.Drawing.Point(95, 515);
            this.lbEyeControl.Name = "lbEyeControl";
            this.lbEyeControl.Size = new System.Drawing.Size(89, 13);
            this.lbEyeControl.TabIndex = 4;
            this.lbEyeControl.Text = "Eye control mode";
            // 
            // btnHWID
            // 
            this.btnHWID.Location = new System.Drawing.Point(217, 26);
            this.btnHWID.Name = "btnHWID";
            this.btnHWID.Size = new System.Drawing.Size(60, 52);
            this.btnHWID.TabIndex = 0;
            this.btnHWID.Text = "HW ID";
            this.btnHWID.UseVisualStyleBackColor = true;
            this.btnHWID.Click += new System.EventHandler(this.btnHWID_Click);
            // 
            // tbHWID
            // 
            this.tbHWID.Location = new System.Drawing.Point(283, 26);
            this.tbHWID.Multiline = true;
            this.tbHWID.Name = "tbHWID";
            this.tbHWID.Size = new System.Drawing.Size(116, 52);
            this.tbHWID.TabIndex = 2;
            // 
            // nSetSmoothing
            // 
            this.nSetSmoothing.Location = new System.Drawing.Point(216, 513);
            this.nSetSmoothing.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nSetSmoothing.Name = "nSetSmoothing";
            this.nSetSmoothing.Size = new System.Drawing.Size(60, 20);
            this.nSetSmoothing.TabIndex = 5;
            this.nSetSmoothing.ValueChanged += new System.EventHandler(this.nSetSmoothing_ValueChanged);
            // 
            // lbSetSmoothing
            // 
            this.lbSetSmoothing.AutoSize = true;
            this.lbSetSmoothing.Location = new System.Drawing.Point(276, 520);
            this.lbSetSmoothing.Name = "lbSetSmoothing";
            this.lbSetSmoothing.Size = new System.Drawing.Size(57, 13);
            this.lbSetSmoothing.TabIndex = 4;
            this.lbSetSmoothing.Text = "Smoothing";
            // 
            // lbSetCalibrationFixationParams
            // 
            this.lbSetCalibrationFixationParams.AutoSize = true;
            this.lbSetCalibrationFixationParams.Location = new System.Drawing.Point(283, 350);
            this.lbSetCalibrationFixationParams.Name = "lbSetCalibrationFixationParams";
            this.lbSetCalibrationFixationParams.Size = new System.Drawing.Size(65, 13);
            this.lbSetCalibrationFixationParams.TabIndex = 4;
            this.lbSetCalibrationFixationParams.Text = "Fixation time";
            // 
            // nSetCalibrationFixationParams
            // 
            this.nSetCalibrationFixationParams.DecimalPlaces = 1;
            this.nSetCalibrationFixationParams.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nSetCalibrationFixationParams.Location = new System.Drawing.Point(217, 348);
            this.nSetCalibrationFixationParams.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nSetCalibrationFixationParams.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nSetCalibrationFixationParams.Name = "nSetCalibrationFixationParams";
            this.nSetCalibrationFixationParams.Size = new System.Drawing.Size(60, 20);
            this.nSetCalibrationFixationParams.TabIndex = 5;
            this.nSetCalibrationFixationParams.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nSetCalibrationFixationParams.ValueChanged += new System.EventHandler(this.calibrationParams_ValueChanged);
            // 
            // tbCalibTarget
            // 
            this.tbCalibTarget.Location = new System.Drawing.Point(273, 435);
            this.tbCalibTarget.Multiline = true;
            this.tbCalibTarget.Name = "tbCalibTarget";
            this.tbCalibTarget.Size = new System.Drawing.Size(126, 52);
            this.tbCalibTarget.TabIndex = 2;
            // 
            // pbEyes
            // 
            this.pbEyes.BackColor = System.Drawing.SystemColors.Window;
            this.pbEyes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbEyes.Location = new System.Drawing.Point(405, 26);
            this.pbEyes.Name = "pbEyes";
            this.pbEyes.Size = new System.Drawing.Size(149, 110);
            this.pbEyes.TabIndex = 6;
            this.pbEyes.TabStop = false;
            // 
            // pbPOG
            // 
            this.pbPOG.BackColor = System.Drawing.SystemColors.Window;
            this.pbPOG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPOG.Location = new System.Drawing.Point(405, 145);
            this.pbPOG.Name = "pbPOG";
            this.pbPOG.Size = new System.Drawing.Size(149, 110);
            this.pbPOG.TabIndex = 6;
            this.pbPOG.TabStop = false;
            // 
            // pbTarget
            // 
            this.pbTarget.BackColor = System.Drawing.SystemColors.Window;
            this.pbTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbTarget.Location = new System.Drawing.Point(405, 261);
            this.pbTarget.Name = "pbTarget";
            this.pbTarget.Size = new System.Drawing.Size(149, 110);
            this.pbTarget.TabIndex = 6;
            this.pbTarget.TabStop = false;
            // 
            // btnRectify
            // 
            this.btnRectify.Location = new System.Drawing.Point(29, 435);
            this.btnRectify.Name = "btnRectify";
            this.btnRectify.Size = new System.Drawing.Size(116, 52);
            this.btnRectify.TabIndex = 0;
            this.btnRectify.Text = "Rectify";
            this.btnRectify.UseVisualStyleBackColor = true;
            this.btnRectify.Click += new System.EventHandler(this.btnRectify_Click);
            // 
            // btnImprove
            // 
            this.btnImprove.Location = new System.Drawing.Point(151, 435);
            this.btnImprove.Name = "btnImprove";
            this.btnImprove.Size = new System.Drawing.Size(116, 52);
            this.btnImprove.TabIndex = 0;
            this.btnImprove.Text = "Improve";
            this.btnImprove.UseVisualStyleBackColor = true;
            this.btnImprove.Click += new System.EventHandler(this.btnImprove_Click);
            // 
            // cbShowCalibGUI
            // 
            this.cbShowCalibGUI.AutoSize = true;
            this.cbShowCalibGUI.Checked = true;
            this.cbShowCalibGUI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowCalibGUI.Location = new System.Drawing.Point(29, 378);
            this.cbShowCalibGUI.Name = "cbShowCalibGUI";
            this.cbShowCalibGUI.Size = new System.Drawing.Size(100, 17);
            this.cbShowCalibGUI.TabIndex = 7;
            this.cbShowCalibGUI.Text = "Show calib GUI";
            this.cbShowCalibGUI.UseVisualStyleBackColor = true;
            this.cbShowCalibGUI.CheckedChanged += new System.EventHandler(this.cbShowCalibGUI_CheckedChanged);
            // 
            // nSetCalibrationTravelParams
            // 
            this.nSetCalibrationTravelParams.DecimalPlaces = 1;
            this.nSetCalibrationTravelParams.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nSetCalibrationTravelParams.Location = new System.Drawing.Point(217, 322);
            this.nSetCalibrationTravelParams.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nSetCalibrationTravelParams.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nSetCalibrationTravelParams.Name = "nSetCalibrationTravelParams";
            this.nSetCalibrationTravelParams.Size = new System.Drawing.Size(60, 20);
            this.nSetCalibrationTravelParams.TabIndex = 5;
            this.nSetCalibrationTravelParams.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nSetCalibrationTravelParams.ValueChanged += new System.EventHandler(this.calibrationParams_ValueChanged);
            // 
            // lbSetCalibrationTravelParams
            // 
            this.lbSetCalibrationTravelParams.AutoSize = true;
            this.lbSetCalibrationTravelParams.Location = new System.Drawing.Point(283, 324);
            this.lbSetCalibrationTravelParams.Name = "lbSetCalibrationTravelParams";
            this.lbSetCalibrationTravelParams.Size = new System.Drawing.Size(59, 13);
            this.lbSetCalibrationTravelParams.TabIndex = 4;
            this.lbSetCalibrationTravelParams.Text = "Travel time";
            // 
            // tbCalibResults
            // 
            this.tbCalibResults.Location = new System.Drawing.Point(405, 376);
            this.tbCalibResults.Multiline = true;
            this.tbCalibResults.Name = "tbCalibResults";
            this.tbCalibResults.Size = new System.Drawing.Size(149, 111);
            this.tbCalibResults.TabIndex = 2;
            // 
            // cbSmoothing
            // 
            this.cbSmoothing.AutoSize = true;
            this.cbSmoothing.Checked = true;
            this.cbSmoothing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSmoothing.Location = new System.Drawing.Point(217, 496);
            this.cbSmoothing.Name = "cbSmoothing";
            this.cbSmoothing.Size = new System.Drawing.Size(110, 17);
            this.cbSmoothing.TabIndex = 7;
            this.cbSmoothing.Text = "Enable smoothing";
            this.cbSmoothing.UseVisualStyleBackColor = true;
            // 
            // btnCancelCalibration
            // 
            this.btnCancelCalibration.Location = new System.Drawing.Point(151, 376);
            this.btnCancelCalibration.Name = "btnCancelCalibration";
            this.btnCancelCalibration.Size = new System.Drawing.Size(116, 52);
            this.btnCancelCalibration.TabIndex = 0;
            this.btnCancelCalibration.Text = "Cancel calibration";
            this.btnCancelCalibration.UseVisualStyleBackColor = true;
            this.btnCancelCalibration.Click += new System.EventHandler(this.btnCancelCalibration_Click);
            // 
            // pbCamera
            // 
            this.pbCamera.BackColor = System.Drawing.SystemColors.Window;
            this.pbCamera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCamera.Location = new System.Drawing.Point(405, 493);
            this.pbCamera.Name = "pbCamera";
            this.pbCamera.Size = new System.Drawing.Size(149, 110);
            this.pbCamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbCamera.TabIndex = 6;
            this.pbCamera.TabStop = false;
            // 
            // cbShowCalibResults
            // 
            this.cbShowCalibResults.AutoSize = true;
            this.cbShowCalibResults.Location = new System.Drawing.Point(29, 395);
            this.cbShowCalibResults.Name = "cbShowCalibResults";
            this.cbShowCalibResults.Size = new System.Drawing.Size(116, 17);
            this.cbShowCalibResults.TabIndex = 7;
            this.cbShowCalibResults.Text = "Show calib Results";
            this.cbShowCalibResults.UseVisualStyleBackColor = true;
            this.cbShowCalibResults.CheckedChanged += new System.EventHandler(this.cbShowCalibResults_CheckedChanged);
            // 
            // lbLicense
            // 
            this.lbLicense.AutoSize = true;
            this.lbLicense.Location = new System.Drawing.Point(26, 582);
            this.lbLicense.Name = "lbLicense";
            this.lbLicense.Size = new System.Drawing.Size(44, 13);
            this.lbLicense.TabIndex = 4;
            this.lbLicense.Text = "License";
            this.lbLicense.Visible = false;
            // 
            // tbLicense
            // 
            this.tbLicense.Location = new System.Drawing.Point(85, 579);
            this.tbLicense.Multiline = true;
            this.tbLicense.Name = "tbLicense";
            this.tbLicense.Size = new System.Drawing.Size(314, 24);
            this.tbLicense.TabIndex = 2;
            this.tbLicense.Visible = false;
            // 
            // Test_API
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 623);
            this.Controls.Add(this.cbSmoothing);
            this.Controls.Add(this.cbShowCalibResults);
            this.Controls.Add(this.cbShowCalibGUI);
            this.Controls.Add(this.pbTarget);
            this.Controls.Add(this.pbPOG);
            this.Controls.Add(this.pbCamera);
            this.Controls.Add(this.pbEyes);
            this.Controls.Add(this.nSetCalibrationTravelParams);
            this.Controls.Add(this.nSetCalibrationFixationParams);
            this.Controls.Add(this.nSetSmoothing);
            this.Controls.Add(this.lbLicense);
            this.Controls.Add(this.lbEyeControl);
            this.Controls.Add(this.lbSetCalibrationTravelParams);
            this.Controls.Add(this.lbSetCalibrationFixationParams);
            this.Controls.Add(this.lbSetSmoothing);
            this.Controls.Add(this.lbCalibPoints);
            this.Controls.Add(this.cbEyeControl);
            this.Controls.Add(this.cbCalibPoints);
            this.Controls.Add(this.tbIsEnded);
            this.Controls.Add(this.tbData);
            this.Controls.Add(this.tbAreLedsOn);
            this.Controls.Add(this.tbCalibTarget);
            this.Controls.Add(this.tbLicense);
            this.Controls.Add(this.tbStart);
            this.Controls.Add(this.tbCalibResults);
            this.Controls.Add(this.tbHWID);
            this.Controls.Add(this.tbIsTrackerPresent);
            this.Controls.Add(this.btnAreLedsOn);
            this.Controls.Add(this.btnLedsOff);
            this.Controls.Add(this.btnShowPositioningWindow);
            this.Controls.Add(this.btnCancelCalibration);
            this.Controls.Add(this.btnStartCalibration);
            this.Controls.Add(this.btnImprove);
            this.Controls.Add(this.btnRectify);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnLedsOn);
            this.Controls.Add(this.btnHWID);
            this.Controls.Add(this.btnIsTrackerPresent);
            this.Controls.Add(this.btnIsEnded);
            this.Controls.Add(this.btnHidePositioningWindow);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Test";
            this.Text = "Test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Test_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nSetSmoothing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSetCalibrationFixationParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEyes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPOG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSetCalibrationTravelParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCamera)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnIsEnded;
        private System.Windows.Forms.Button btnShowPositioningWindow;
        private System.Windows.Forms.Button btnHidePositioningWindow;
        private System.Windows.Forms.Button btnIsTrackerPresent;
        private System.Windows.Forms.Button btnLedsOn;
        private System.Windows.Forms.Button btnStartCalibration;
        private System.Windows.Forms.Button btnLedsOff;
        private System.Windows.Forms.Button btnAreLedsOn;
        private System.Windows.Forms.TextBox tbIsTrackerPresent;
        private System.Windows.Forms.TextBox tbAreLedsOn;
        private System.Windows.Forms.TextBox tbIsEnded;
        private System.Windows.Forms.TextBox tbStart;
        private System.Windows.Forms.TextBox tbData;
        private System.Windows.Forms.ComboBox cbCalibPoints;
        private System.Windows.Forms.Label lbCalibPoints;
        private System.Windows.Forms.ComboBox cbEyeControl;
        private System.Windows.Forms.Label lbEyeControl;
        private System.Windows.Forms.Button btnHWID;
        private System.Windows.Forms.TextBox tbHWID;
        private System.Windows.Forms.NumericUpDown nSetSmoothing;
        private System.Windows.Forms.Label lbSetSmoothing;
        private System.Windows.Forms.Label lbSetCalibrationFixationParams;
        private System.Windows.Forms.NumericUpDown nSetCalibrationFixationParams;
        private System.Windows.Forms.TextBox tbCalibTarget;
        private System.Windows.Forms.PictureBox pbEyes;
        private System.Windows.Forms.PictureBox pbPOG;
        private System.Windows.Forms.PictureBox pbTarget;
        private System.Windows.Forms.Button btnRectify;
        private System.Windows.Forms.Button btnImprove;
        private System.Windows.Forms.CheckBox cbShowCalibGUI;
        private System.Windows.Forms.NumericUpDown nSetCalibrationTravelParams;
        private System.Windows.Forms.Label lbSetCalibrationTravelParams;
        private System.Windows.Forms.TextBox tbCalibResults;
        private System.Windows.Forms.CheckBox cbSmoothing;
        private System.Windows.Forms.Button btnCancelCalibration;
        private System.Windows.Forms.PictureBox pbCamera;
        private System.Windows.Forms.CheckBox cbShowCalibResults;
        private System.Windows.Forms.Label lbLicense;
        private System.Windows.Forms.TextBox tbLicense;
    }
}
