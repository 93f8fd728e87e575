namespace EasyClick_Lite {
    partial class MainView {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.fl_panel = new System.Windows.Forms.FlowLayoutPanel();
            this.bt_trayIcon = new System.Windows.Forms.Button();
            this.bt_pause = new System.Windows.Forms.CheckBox();
            this.bt_positioning = new System.Windows.Forms.Button();
            this.bt_calibration = new System.Windows.Forms.Button();
            this.bt_settings = new System.Windows.Forms.Button();
            this.bt_exit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fl_panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fl_panel
            // 
            this.fl_panel.Controls.Add(this.bt_trayIcon);
            this.fl_panel.Controls.Add(this.bt_pause);
            this.fl_panel.Controls.Add(this.bt_positioning);
            this.fl_panel.Controls.Add(this.bt_calibration);
            this.fl_panel.Controls.Add(this.bt_settings);
            this.fl_panel.Controls.Add(this.bt_exit);
            this.fl_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fl_panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fl_panel.Location = new System.Drawing.Point(0, 0);
            this.fl_panel.Margin = new System.Windows.Forms.Padding(0);
            this.fl_panel.Name = "fl_panel";
            this.fl_panel.Size = new System.Drawing.Size(120, 646);
            this.fl_panel.TabIndex = 0;
            // 
            // bt_trayIcon
            // 
            this.bt_trayIcon.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuItem;
            this.bt_trayIcon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bt_trayIcon.BackColor = System.Drawing.Color.Transparent;
            this.bt_trayIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_trayIcon.CausesValidation = false;
            this.bt_trayIcon.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bt_trayIcon.FlatAppearance.BorderSize = 0;
            this.bt_trayIcon.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_trayIcon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_trayIcon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_trayIcon.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.bt_trayIcon.ForeColor = System.Drawing.Color.White;
            this.bt_trayIcon.Image = global::EasyClick_Lite.Properties.Resources.ic_eye_green_32;
            this.bt_trayIcon.Location = new System.Drawing.Point(0, 0);
            this.bt_trayIcon.Margin = new System.Windows.Forms.Padding(0);
            this.bt_trayIcon.Name = "bt_trayIcon";
            this.bt_trayIcon.Size = new System.Drawing.Size(120, 92);
            this.bt_trayIcon.TabIndex = 1;
            this.bt_trayIcon.TabStop = false;
            this.bt_trayIcon.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_trayIcon.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_trayIcon.UseVisualStyleBackColor = false;
            this.bt_trayIcon.Click += new System.EventHandler(this.bt_trayIcon_Click);
            // 
            // bt_pause
            // 
            this.bt_pause.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuItem;
            this.bt_pause.Appearance = System.Windows.Forms.Appearance.Button;
            this.bt_pause.BackColor = System.Drawing.Color.Transparent;
            this.bt_pause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_pause.CausesValidation = false;
            this.bt_pause.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bt_pause.FlatAppearance.BorderSize = 0;
            this.bt_pause.FlatAppearance.CheckedBackColor = System.Drawing.Color.Silver;
            this.bt_pause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_pause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_pause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_pause.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.bt_pause.ForeColor = System.Drawing.Color.White;
            this.bt_pause.Image = ((System.Drawing.Image)(resources.GetObject("bt_pause.Image")));
            this.bt_pause.Location = new System.Drawing.Point(0, 92);
            this.bt_pause.Margin = new System.Windows.Forms.Padding(0);
            this.bt_pause.Name = "bt_pause";
            this.bt_pause.Size = new System.Drawing.Size(120, 92);
            this.bt_pause.TabIndex = 0;
            this.bt_pause.TabStop = false;
            this.bt_pause.Text = "Pause";
            this.bt_pause.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_pause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_pause.UseVisualStyleBackColor = false;
            this.bt_pause.Click += new System.EventHandler(this.pause_Click);
            // 
            // bt_positioning
            // 
            this.bt_positioning.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuItem;
            this.bt_positioning.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bt_positioning.BackColor = System.Drawing.Color.Transparent;
            this.bt_positioning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_positioning.CausesValidation = false;
            this.bt_positioning.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bt_positioning.FlatAppearance.BorderSize = 0;
            this.bt_positioning.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_positioning.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_positioning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_positioning.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.bt_positioning.ForeColor = System.Drawing.Color.White;
            this.bt_positioning.Image = ((System.Drawing.Image)(resources.GetObject("bt_positioning.Image")));
            this.bt_positioning.Location = new System.Drawing.Point(0, 184);
            this.bt_positioning.Margin = new System.Windows.Forms.Padding(0);
            this.bt_positioning.Name = "bt_positioning";
            this.bt_positioning.Size = new System.Drawing.Size(120, 92);
            this.bt_positioning.TabIndex = 1;
            this.bt_positioning.TabStop = false;
            this.bt_positioning.Text = "Position";
            this.bt_positioning.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_positioning.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_positioning.UseVisualStyleBackColor = false;
            this.bt_positioning.Click += new System.EventHandler(this.positioning_Click);
            // 
            // bt_calibration
            // 
            this.bt_calibration.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuItem;
            this.bt_calibration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bt_calibration.BackColor = System.Drawing.Color.Transparent;
            this.bt_calibration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_calibration.CausesValidation = false;
            this.bt_calibration.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bt_calibration.FlatAppearance.BorderSize = 0;
            this.bt_calibration.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_calibration.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_calibration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_calibration.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.bt_calibration.ForeColor = System.Drawing.Color.White;
            this.bt_calibration.Image = ((System.Drawing.Image)(resources.GetObject("bt_calibration.Image")));
            this.bt_calibration.Location = new System.Drawing.Point(0, 276);
            this.bt_calibration.Margin = new System.Windows.Forms.Padding(0);
            this.bt_calibration.Name = "bt_calibration";
            this.bt_calibration.Size = new System.Drawing.Size(120, 92);
            this.bt_calibration.TabIndex = 2;
            this.bt_calibration.TabStop = false;
            this.bt_calibration.Text = "Calibrate";
            this.bt_calibration.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_calibration.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_calibration.UseVisualStyleBackColor = false;
            this.bt_calibration.Click += new System.EventHandler(this.calibration_Click);
            // 
            // bt_settings
            // 
            this.bt_settings.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuItem;
            this.bt_settings.BackColor = System.Drawing.Color.Transparent;
            this.bt_settings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_settings.CausesValidation = false;
            this.bt_settings.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bt_settings.FlatAppearance.BorderSize = 0;
            this.bt_settings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_settings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_settings.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.bt_settings.ForeColor = System.Drawing.Color.White;
            this.bt_settings.Image = ((System.Drawing.Image)(resources.GetObject("bt_settings.Image")));
            this.bt_settings.Location = new System.Drawing.Point(0, 368);
            this.bt_settings.Margin = new System.Windows.Forms.Padding(0);
            this.bt_settings.Name = "bt_settings";
            this.bt_settings.Size = new System.Drawing.Size(120, 92);
            this.bt_settings.TabIndex = 4;
            this.bt_settings.TabStop = false;
            this.bt_settings.Text = "Settings";
            this.bt_settings.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_settings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_settings.UseMnemonic = false;
            this.bt_settings.UseVisualStyleBackColor = true;
            this.bt_settings.Click += new System.EventHandler(this.bt_settings_Click);
            // 
            // bt_exit
            // 
            this.bt_exit.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuItem;
            this.bt_exit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bt_exit.BackColor = System.Drawing.Color.Transparent;
            this.bt_exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_exit.CausesValidation = false;
            this.bt_exit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bt_exit.FlatAppearance.BorderSize = 0;
            this.bt_exit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_exit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Maroon;
            this.bt_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_exit.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.bt_exit.ForeColor = System.Drawing.Color.White;
            this.bt_exit.Image = global::EasyClick_Lite.Properties.Resources.ic_close_32;
            this.bt_exit.Location = new System.Drawing.Point(0, 460);
            this.bt_exit.Margin = new System.Windows.Forms.Padding(0);
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.Size = new System.Drawing.Size(120, 94);
            this.bt_exit.TabIndex = 3;
            this.bt_exit.TabStop = false;
            this.bt_exit.Text = "Exit";
            this.bt_exit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bt_exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_exit.UseVisualStyleBackColor = false;
            this.bt_exit.Click += new System.EventHandler(this.bt_exit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fl_panel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 646);
            this.panel1.TabIndex = 3;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 800;
            this.toolTip1.AutoPopDelay = 8000;
            this.toolTip1.BackColor = System.Drawing.Color.White;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 160;
            // 
            // MainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(120, 646);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MainView";
            this.Opacity = 0.7D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EasyClick Lite";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.fl_panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button bt_trayIcon;
        private System.Windows.Forms.Button bt_positioning;
        private System.Windows.Forms.Button bt_calibration;
        private System.Windows.Forms.CheckBox bt_pause;
        private System.Windows.Forms.FlowLayoutPanel fl_panel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bt_settings;
        private System.Windows.Forms.Button bt_exit;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
