namespace EasyClick_Lite {
    partial class SettingsView {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.cb_clickEnabled = new System.Windows.Forms.CheckBox();
            this.rb_dwell = new System.Windows.Forms.RadioButton();
            this.rb_blink = new System.Windows.Forms.RadioButton();
            this.lb_dwellTime = new System.Windows.Forms.Label();
            this.nud_dwellTime = new System.Windows.Forms.NumericUpDown();
            this.lb_blinkTime = new System.Windows.Forms.Label();
            this.nud_blinkTime = new System.Windows.Forms.NumericUpDown();
            this.cb_smoothing = new System.Windows.Forms.CheckBox();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_dwellTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_blinkTime)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_clickEnabled
            // 
            this.cb_clickEnabled.Location = new System.Drawing.Point(12, 12);
            this.cb_clickEnabled.Name = "cb_clickEnabled";
            this.cb_clickEnabled.Size = new System.Drawing.Size(276, 24);
            this.cb_clickEnabled.TabIndex = 0;
            // 
            // rb_dwell
            // 
            this.rb_dwell.Location = new System.Drawing.Point(12, 44);
            this.rb_dwell.Name = "rb_dwell";
            this.rb_dwell.Size = new System.Drawing.Size(130, 24);
            this.rb_dwell.TabIndex = 1;
            // 
            // rb_blink
            // 
            this.rb_blink.Location = new System.Drawing.Point(150, 44);
            this.rb_blink.Name = "rb_blink";
            this.rb_blink.Size = new System.Drawing.Size(130, 24);
            this.rb_blink.TabIndex = 2;
            // 
            // lb_dwellTime
            // 
            this.lb_dwellTime.Location = new System.Drawing.Point(12, 80);
            this.lb_dwellTime.Name = "lb_dwellTime";
            this.lb_dwellTime.Size = new System.Drawing.Size(160, 24);
            this.lb_dwellTime.TabIndex = 3;
            // 
            // nud_dwellTime
            // 
            this.nud_dwellTime.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_dwellTime.Location = new System.Drawing.Point(180, 78);
            this.nud_dwellTime.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nud_dwellTime.Name = "nud_dwellTime";
            this.nud_dwellTime.Size = new System.Drawing.Size(108, 24);
            this.nud_dwellTime.TabIndex = 4;
            // 
            // lb_blinkTime
            // 
            this.lb_blinkTime.Location = new System.Drawing.Point(12, 112);
            this.lb_blinkTime.Name = "lb_blinkTime";
            this.lb_blinkTime.Size = new System.Drawing.Size(160, 24);
            this.lb_blinkTime.TabIndex = 5;
            // 
            // nud_blinkTime
            // 
            this.nud_blinkTime.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.nud_blinkTime.Location = new System.Drawing.Point(180, 110);
            this.nud_blinkTime.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nud_blinkTime.Name = "nud_blinkTime";
            this.nud_blinkTime.Size = new System.Drawing.Size(108, 24);
            this.nud_blinkTime.TabIndex = 6;
            // 
            // cb_smoothing
            // 
            this.cb_smoothing.Location = new System.Drawing.Point(12, 144);
            this.cb_smoothing.Name = "cb_smoothing";
            this.cb_smoothing.Size = new System.Drawing.Size(276, 24);
            this.cb_smoothing.TabIndex = 7;
            // 
            // bt_ok
            // 
            this.bt_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_ok.Location = new System.Drawing.Point(64, 184);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 30);
            this.bt_ok.TabIndex = 8;
            this.bt_ok.UseVisualStyleBackColor = true;
            // 
            // bt_cancel
            // 
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.Location = new System.Drawing.Point(156, 184);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(80, 30);
            this.bt_cancel.TabIndex = 9;
            this.bt_cancel.UseVisualStyleBackColor = true;
            // 
            // SettingsView
            // 
            this.AcceptButton = this.bt_ok;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new System.Drawing.Size(300, 226);
            this.Controls.Add(this.cb_clickEnabled);
            this.Controls.Add(this.rb_dwell);
            this.Controls.Add(this.rb_blink);
            this.Controls.Add(this.lb_dwellTime);
            this.Controls.Add(this.nud_dwellTime);
            this.Controls.Add(this.lb_blinkTime);
            this.Controls.Add(this.nud_blinkTime);
            this.Controls.Add(this.cb_smoothing);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.nud_dwellTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_blinkTime)).EndInit();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.CheckBox cb_clickEnabled;
        private System.Windows.Forms.RadioButton rb_dwell;
        private System.Windows.Forms.RadioButton rb_blink;
        private System.Windows.Forms.Label lb_dwellTime;
        private System.Windows.Forms.NumericUpDown nud_dwellTime;
        private System.Windows.Forms.Label lb_blinkTime;
        private System.Windows.Forms.NumericUpDown nud_blinkTime;
        private System.Windows.Forms.CheckBox cb_smoothing;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Button bt_cancel;
    }
}
