using ObnoVia;
using System;
using System.Windows.Forms;

namespace EasyClick_Lite {
    /// <summary>
    /// Draws the eyes live as the tracker sees them, green in range and red out of range.
    /// </summary>
    public partial class PositioningView : Form {

        private ISystem trackingSystem;

        public PositioningView(ISystem trackingSystem) {
            InitializeComponent();

            this.trackingSystem = trackingSystem;

            this.Text = LanguageManager.LanguageString("St_position");
            this.bt_close.Text = LanguageManager.LanguageString("St_close");
        }

        private void PositioningView_Load(object sender, EventArgs e) {
            trackingSystem.DrawingManager().SetUpPositioningDrawingArea(this, pb_positioning);
            trackingSystem.CallbackManager().NewDataEvent += NewData;
        }

        private void PositioningView_FormClosing(object sender, FormClosingEventArgs e) {
            trackingSystem.CallbackManager().NewDataEvent -= NewData;
            trackingSystem.DrawingManager().CleanUI();
        }

        private void NewData() {
            trackingSystem.DrawingManager().DrawPositioning(trackingSystem);
        }
    }
}
