namespace EasyClick_Lite {
    partial class GettingStartedView {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lb_instructions = new System.Windows.Forms.Label();
            this.pb_calibration = new System.Windows.Forms.PictureBox();
            this.lb_result = new System.Windows.Forms.Label();
            this.bt_1point = new System.Windows.Forms.Button();
            this.bt_5points = new System.Windows.Forms.Button();
            this.bt_improve = new System.Windows.Forms.Button();
            this.bt_next = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pb_calibration)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_instructions
            // 
            this.lb_instructions.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lb_instructions.Location = new System.Drawing.Point(12, 12);
            this.lb_instructions.Name = "lb_instructions";
            this.lb_instructions.Size = new System.Drawing.Size(456, 40);
            this.lb_instructions.TabIndex = 0;
            // 
            // pb_calibration
            // 
            this.pb_calibration.Location = new System.Drawing.Point(12, 60);
            this.pb_calibration.Name = "pb_calibration";
            this.pb_calibration.Size = new System.Drawing.Size(456, 285);
            this.pb_calibration.TabIndex = 1;
            this.pb_calibration.TabStop = false;
            // 
            // lb_result
            // 
            this.lb_result.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lb_result.Location = new System.Drawing.Point(12, 350);
            this.lb_result.Name = "lb_result";
            this.lb_result.Size = new System.Drawing.Size(456, 40);
            this.lb_result.TabIndex = 2;
            this.lb_result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_1point
            // 
            this.bt_1point.Image = global::EasyClick_Lite.Properties.Resources.ic_1point;
            this.bt_1point.Location = new System.Drawing.Point(12, 400);
            this.bt_1point.Name = "bt_1point";
            this.bt_1point.Size = new System.Drawing.Size(100, 60);
            this.bt_1point.TabIndex = 3;
            this.bt_1point.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_1point.UseVisualStyleBackColor = true;
            this.bt_1point.Click += new System.EventHandler(this.bt_1point_Click);
            // 
            // bt_5points
            // 
            this.bt_5points.Image = global::EasyClick_Lite.Properties.Resources.ic_5points;
            this.bt_5points.Location = new System.Drawing.Point(120, 400);
            this.bt_5points.Name = "bt_5points";
            this.bt_5points.Size = new System.Drawing.Size(100, 60);
            this.bt_5points.TabIndex = 4;
            this.bt_5points.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_5points.UseVisualStyleBackColor = true;
            this.bt_5points.Click += new System.EventHandler(this.bt_5points_Click);
            // 
            // bt_improve
            // 
            this.bt_improve.Location = new System.Drawing.Point(228, 400);
            this.bt_improve.Name = "bt_improve";
            this.bt_improve.Size = new System.Drawing.Size(100, 60);
            this.bt_improve.TabIndex = 5;
            this.bt_improve.UseVisualStyleBackColor = true;
            this.bt_improve.Click += new System.EventHandler(this.bt_improve_Click);
            // 
            // bt_next
            // 
            this.bt_next.Image = global::EasyClick_Lite.Properties.Resources.ic_next_32;
            this.bt_next.Location = new System.Drawing.Point(368, 400);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(100, 60);
            this.bt_next.TabIndex = 6;
            this.bt_next.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bt_next.UseVisualStyleBackColor = true;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            // 
            // GettingStartedView
            // 
            this.ClientSize = new System.Drawing.Size(480, 472);
            this.Controls.Add(this.lb_instructions);
            this.Controls.Add(this.pb_calibration);
            this.Controls.Add(this.lb_result);
            this.Controls.Add(this.bt_1point);
            this.Controls.Add(this.bt_5points);
            this.Controls.Add(this.bt_improve);
            this.Controls.Add(this.bt_next);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GettingStartedView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.GettingStartedView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_calibration)).EndInit();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Label lb_instructions;
        private System.Windows.Forms.PictureBox pb_calibration;
        private System.Windows.Forms.Label lb_result;
        private System.Windows.Forms.Button bt_1point;
        private System.Windows.Forms.Button bt_5points;
        private System.Windows.Forms.Button bt_improve;
        private System.Windows.Forms.Button bt_next;
    }
}
