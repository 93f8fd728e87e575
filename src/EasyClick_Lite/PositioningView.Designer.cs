namespace EasyClick_Lite {
    partial class PositioningView {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.pb_positioning = new System.Windows.Forms.PictureBox();
            this.bt_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pb_positioning)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_positioning
            // 
            this.pb_positioning.Location = new System.Drawing.Point(12, 12);
            this.pb_positioning.Name = "pb_positioning";
            this.pb_positioning.Size = new System.Drawing.Size(400, 300);
            this.pb_positioning.TabIndex = 0;
            this.pb_positioning.TabStop = false;
            // 
            // bt_close
            // 
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_close.Location = new System.Drawing.Point(162, 324);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(100, 30);
            this.bt_close.TabIndex = 1;
            this.bt_close.UseVisualStyleBackColor = true;
            // 
            // PositioningView
            // 
            this.CancelButton = this.bt_close;
            this.ClientSize = new System.Drawing.Size(424, 366);
            this.Controls.Add(this.pb_positioning);
            this.Controls.Add(this.bt_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositioningView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PositioningView_FormClosing);
            this.Load += new System.EventHandler(this.PositioningView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_positioning)).EndInit();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.PictureBox pb_positioning;
        private System.Windows.Forms.Button bt_close;
    }
}
