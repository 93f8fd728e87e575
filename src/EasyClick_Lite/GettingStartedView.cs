using ObnoVia;
using System;
using System.Windows.Forms;

namespace EasyClick_Lite {
    /// <summary>
    /// The first step after the start: a 1- or 5-point calibration with its result drawn, an
    /// improvement of the last one, and Next, which closes it so that the bar follows.
    /// </summary>
    public partial class GettingStartedView : Form {

        private ISystem trackingSystem;

        /// <summary>
        /// The target count of the last calibration, with which an improvement is drawn.
        /// </summary>
        private int calibrationPoints;

        public GettingStartedView(ISystem trackingSystem) {
            InitializeComponent();

            this.trackingSystem = trackingSystem;

            this.Text = LanguageManager.LanguageString("St_gettingstarted");
            this.lb_instructions.Text = LanguageManager.LanguageString("St_calibrationinfo");
            this.bt_1point.Text = LanguageManager.LanguageString("St_1point");
            this.bt_5points.Text = LanguageManager.LanguageString("St_5points");
            this.bt_improve.Text = LanguageManager.LanguageString("St_improve");
            this.bt_next.Text = LanguageManager.LanguageString("St_next");
        }

        private void GettingStartedView_Load(object sender, EventArgs e) {
            trackingSystem.DrawingManager().SetUpCalibrationDrawingArea(this, pb_calibration, lb_result);
        }

        private void bt_1point_Click(object sender, EventArgs e) {
            Calibrate(1);
        }

        private void bt_5points_Click(object sender, EventArgs e) {
            Calibrate(5);
        }

        private void bt_improve_Click(object sender, EventArgs e) {
            trackingSystem.DrawingManager().CleanUI();
            trackingSystem.RunImproveCalibration();
            trackingSystem.DrawingManager().DrawCalibrationResults(trackingSystem, calibrationPoints);
        }

        private void bt_next_Click(object sender, EventArgs e) {
            Close();
        }

        private void Calibrate(int points) {
            calibrationPoints = points;
            // The last result is cleared first, so a 1-point run does not leave the circles of a
            // 5-point one on view.
            trackingSystem.DrawingManager().CleanUI();
            trackingSystem.RunCalibration(points);
            trackingSystem.DrawingManager().DrawCalibrationResults(trackingSystem, points);
        }
    }
}
