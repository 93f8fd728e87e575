using ObnoVia;
using System.Windows.Forms;

namespace EasyClick_Lite {
    /// <summary>
    /// Shows the click and smoothing options; SaveNewSettings applies what was chosen.
    /// </summary>
    public partial class SettingsView : Form {

        private ISystem trackingSystem;

        public SettingsView(ISystem trackingSystem) {
            InitializeComponent();

            this.trackingSystem = trackingSystem;

            this.Text = LanguageManager.LanguageString("St_settings");
            this.cb_clickEnabled.Text = LanguageManager.LanguageString("St_clickenabled");
            this.rb_dwell.Text = LanguageManager.LanguageString("St_dwell");
            this.rb_blink.Text = LanguageManager.LanguageString("St_blink");
            this.lb_dwellTime.Text = LanguageManager.LanguageString("St_dwelltime");
            this.lb_blinkTime.Text = LanguageManager.LanguageString("St_blinktime");
            this.cb_smoothing.Text = LanguageManager.LanguageString("St_smoothing");
            this.bt_ok.Text = LanguageManager.LanguageString("St_ok");
            this.bt_cancel.Text = LanguageManager.LanguageString("St_cancel");

            Settings.MouseSettings mouse = trackingSystem.GetSettings().Mouse;
            this.cb_clickEnabled.Checked = mouse.ClickEnabled;
            this.rb_dwell.Checked = mouse.ClickMode == Settings.Click.dwell;
            this.rb_blink.Checked = mouse.ClickMode == Settings.Click.blink;
            this.nud_dwellTime.Value = (decimal)mouse.DwellTime;
            this.nud_blinkTime.Value = (decimal)mouse.BlinkTime;

            // Smoothing is offered only where the mouse manager has it.
            this.cb_smoothing.Visible = trackingSystem.MouseManager().IsSmoothingAvailable;
            this.cb_smoothing.Checked = trackingSystem.MouseManager().IsSmoothingEnabled;
        }

        /// <summary>
        /// Writes the chosen values into the settings and tells their listeners, so the tracker gets
        /// the new dwell and blink times. Saving to the config file happens when the bar closes.
        /// </summary>
        public void SaveNewSettings() {
            Settings settings = trackingSystem.GetSettings();
            settings.Mouse.ClickEnabled = this.cb_clickEnabled.Checked;
            settings.Mouse.ClickMode = this.rb_blink.Checked ? Settings.Click.blink : Settings.Click.dwell;
            settings.Mouse.DwellTime = (double)this.nud_dwellTime.Value;
            settings.Mouse.BlinkTime = (double)this.nud_blinkTime.Value;

            trackingSystem.MouseManager().SetSmoothing(this.cb_smoothing.Checked, trackingSystem.MouseManager().SmoothingValue);

            settings.NotifyChanges();
        }
    }
}
