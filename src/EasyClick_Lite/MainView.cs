/*
 * Shows a borderless, 70%-opaque vertical button bar at the right edge of the primary screen and
 * drives the tracking system passed to its constructor. The constructor sets texts and computes
 * fixed sizes from the screen height. Load picks icon sizes and installs a global keyboard hook,
 * and Shown starts the mouse hook and subscribes to new-data events. Every size change snaps the
 * form back to its stored size, lays out the buttons, moves the window and reports its screen
 * rectangle to the tracking system. Collapsing hides every button except the first, and shortcuts
 * act only while right Alt is held.
 */
using ObnoVia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utils;

namespace EasyClick_Lite {
    public partial class MainView : Form {

        private ISystem trackingSystem;
        private globalKeyboardHook gkh;
        private Boolean isAltGrPressed = false;

        /// <summary>
        /// Built over the panel's live control collection, so it also sees buttons that are removed
        /// or re-added by collapse and expand.
        /// </summary>
        private custom.TextRenderManager textRenderManager;

        /// <summary>
        /// Computed once in the constructor and never recalculated, so moving to a screen of
        /// another height keeps the old sizes.
        /// </summary>
        private Size formSize;
        private Size collapsedFormSize;
        private Size buttonSize;

        private Bitmap detectionIcon;
        private Bitmap noDetectionIcon;

        private Boolean collapsed = false;
        /// <summary>
        /// Holds the buttons taken out of the panel while collapsed, in their original order, so
        /// Expand_UI can put them back.
        /// </summary>
        private List<Control> collapsedList = new List<Control>();

        // - - - - - - - - - - - - - - - - - - - -

        public MainView(ISystem trackingSystem) {

            InitializeComponent();

            this.trackingSystem = trackingSystem;

            // InitializeComponent must run first because this reads fl_panel.Controls.
            textRenderManager = new custom.TextRenderManager(fl_panel.Controls);

            // Texts must be set before SetToolTips, which copies each button's Text into its
            // tooltip.
            SetStrings();

            // Runs while all six buttons are still in the panel, because the control count is the
            // divisor.
            CalculateSizes();

            this.Size = formSize;

            SetToolTips();
        }

        private void CalculateSizes() {

            // Example: a working area 1005 high gives a form height of 603. Because 603 / 6 is
            // integer division (100), the width is 100 * 1.35 = 135 and each button is 135 x 100.
            // The collapsed size is one button tall.
            Int32 desiredFormHeight = (Int32)(Screen.PrimaryScreen.WorkingArea.Height * 0.6);
            Int32 desiredFormWidth = (Int32)(desiredFormHeight / fl_panel.Controls.Count * 1.35);

            formSize = new Size(desiredFormWidth, desiredFormHeight);
            buttonSize = new Size(desiredFormWidth, desiredFormHeight / fl_panel.Controls.Count);

            collapsedFormSize = new Size(formSize.Width, buttonSize.Height);
        }

        private void SetStrings() {
            this.bt_pause.Text = LanguageManager.LanguageString("St_pause");
            this.bt_positioning.Text = LanguageManager.LanguageString("St_position");
            this.bt_calibration.Text = LanguageManager.LanguageString("St_calibrate");
            this.bt_settings.Text = LanguageManager.LanguageString("St_settings");
            this.bt_exit.Text = LanguageManager.LanguageString("St_exit");
        }

        private void SetIcons() {
            // Integer division makes the threshold a button height of 59. At 92, 3200 / 92 = 34,
            // so the 32-pixel icon is used. At 58, 3200 / 58 = 55, so the 24-pixel icon is used.
            this.bt_pause.Image = ((3200 / bt_pause.Height) < 55 ? EasyClick_Lite.Properties.Resources.ic_pausa_32 : EasyClick_Lite.Properties.Resources.ic_pausa_24);
            this.bt_positioning.Image = ((3200 / bt_positioning.Height) < 55 ? EasyClick_Lite.Properties.Resources.ic_positioning_32 : EasyClick_Lite.Properties.Resources.ic_positioning_24);
            this.bt_calibration.Image = ((3200 / bt_calibration.Height) < 55 ? EasyClick_Lite.Properties.Resources.ic_calibration_32 : EasyClick_Lite.Properties.Resources.ic_calibration_24);
            this.bt_settings.Image = ((3200 / bt_settings.Height) < 55 ? EasyClick_Lite.Properties.Resources.ic_settings_32 : EasyClick_Lite.Properties.Resources.ic_settings_24);
            this.bt_exit.Image = ((3200 / bt_exit.Height) < 55 ? EasyClick_Lite.Properties.Resources.ic_close_32 : EasyClick_Lite.Properties.Resources.ic_close_24);

            // NewData draws with these two bitmaps, so they must exist before the new-data
            // subscription made in Shown.
            this.detectionIcon = ((3200 / bt_trayIcon.Height) < 55 ? EasyClick_Lite.Properties.Resources.ic_eye_green_32 : EasyClick_Lite.Properties.Resources.ic_eye_green_24);
            this.noDetectionIcon = ((3200 / bt_trayIcon.Height) < 55 ? EasyClick_Lite.Properties.Resources.ic_eye_red_32 : EasyClick_Lite.Properties.Resources.ic_eye_red_24);
        }

        private void SetToolTips() {
            this.toolTip1.ShowAlways = true;

            this.toolTip1.SetToolTip(bt_trayIcon, (LanguageManager.LanguageString("St_collapse") + "\n(Alt Gr + " + ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.collapse) + ")"));
            this.toolTip1.SetToolTip(bt_pause, (bt_pause.Text + "\n(Alt Gr + " + ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.pause) + ")"));
            this.toolTip1.SetToolTip(bt_positioning, (bt_positioning.Text + "\n(Alt Gr + " + ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.positioning) + ")"));
            this.toolTip1.SetToolTip(bt_calibration, (bt_calibration.Text + "\n(Alt Gr + " + ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.calibration) + ")"));
            this.toolTip1.SetToolTip(bt_settings, (bt_settings.Text + "\n(Alt Gr + " + ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.settings) + ")"));
            this.toolTip1.SetToolTip(bt_exit, (bt_exit.Text + "\n(Alt Gr + " + ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.exit) + ")"));
        }

        private void locateWindow() {
            // Places the form flush with the right edge of the working area, centred on the
            // working area's height.
            Point locationTopRight = new Point((Screen.PrimaryScreen.WorkingArea.Right - Size.Width), Screen.PrimaryScreen.WorkingArea.Height / 2 - Size.Height / 2);
            this.Location = locationTopRight;
            // The rectangle is the client area converted to screen coordinates, so the tracking
            // system learns where the bar now sits.
            trackingSystem.SetMainViewInfo(this.RectangleToScreen(this.DisplayRectangle));
        }

        private void MainForm_Load(object sender, EventArgs e) {
            SetIcons();
            gkh = new Utils.globalKeyboardHook();

            // Each shortcut key is hooked, plus right Alt, because KeyDown needs to see right Alt
            // to track whether it is held.
            foreach (ShortcutManager.ShortcutKey x in Enum.GetValues(typeof(ShortcutManager.ShortcutKey))) {
                gkh.HookedKeys.Add(ShortcutManager.GetShortcut(x));
            }

            gkh.HookedKeys.Add(Keys.RMenu);

            gkh.KeyDown += new KeyEventHandler(gkh_KeyDown);
            gkh.KeyUp += new KeyEventHandler(gkh_KeyUp);
        }

        private void MainForm_Shown(object sender, EventArgs e) {
            trackingSystem.MouseManager().StartMouseHook();
            trackingSystem.EnableMouseMove(true);

            // Subscribed after the icons are set in Load, because NewData needs them.
            trackingSystem.CallbackManager().NewDataEvent += new Action(NewData);

            this.TopMost = true;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            trackingSystem.GetSettings().Save();

            // gkh is only created in Load, so it may still be null here.
            if (gkh != null) { gkh.unhook(); }
        }

        private void MainForm_SizeChanged(object sender, EventArgs e) {

            // Reassigning the stored size undoes any outside resize. Setting the same size again
            // raises no further SizeChanged.
            Size = (collapsed ? collapsedFormSize : formSize);

            foreach (Control c in fl_panel.Controls) {
                c.Size = buttonSize;
            }

            // The first button gets whatever height the others leave. For example, a 603-pixel
            // panel with five other buttons 100 high leaves 103. When collapsed it is the only
            // control, so it takes the whole panel height.
            fl_panel.Controls[0].Size = new Size(buttonSize.Width, (fl_panel.Height - (buttonSize.Height * (fl_panel.Controls.Count - 1))));

            // Runs after resizing so the new height is used for centring.
            locateWindow();

            textRenderManager.SetAllControlsSameTextSize();
        }

        private void bt_exit_Click(object sender, EventArgs e) {
            if (DialogResult.OK == new DialogAcceptCancel(LanguageManager.LanguageString("St_suretoclose"), Application.ProductName).ShowDialog()) {
                Application.Exit();
            }
        }

        private void bt_settings_Click(object sender, EventArgs e) {
            // Setting Checked from code raises no Click, so mouse movement is switched off
            // explicitly. The earlier pause state is restored after the dialog closes.
            Boolean wasPaused = bt_pause.Checked;
            bt_pause.Checked = true;
            trackingSystem.EnableMouseMove(!bt_pause.Checked);

            // The bar stays disabled while the modal dialog is open, so its buttons can't be used
            // meanwhile.
            this.Enabled = false;
            SettingsView svf = new SettingsView(trackingSystem);
            if (svf.ShowDialog() == DialogResult.OK) {
                // Settings are only applied when the dialog returns OK. Cancelling leaves them
                // unchanged.
                svf.SaveNewSettings();
            }
            this.Enabled = true;

            bt_pause.Checked = wasPaused;
            trackingSystem.EnableMouseMove(!bt_pause.Checked);
        }

        private void positioning_Click(object sender, EventArgs e) {
            this.Enabled = false;
            new PositioningView(trackingSystem).ShowDialog();
            this.Enabled = true;
        }

        private void calibration_Click(object sender, EventArgs e) {
            trackingSystem.RunCalibration(1);
        }

        private void pause_Click(object sender, EventArgs e) {
            // A CheckBox flips Checked before raising Click, so this reads the new state. The same
            // holds when the shortcut calls InvokeOnClick.
            trackingSystem.EnableMouseMove(!bt_pause.Checked);
        }

        private void bt_trayIcon_Click(object sender, EventArgs e) {

            if (collapsed) {
                Expand_UI();
            } else {
                Collapse_UI();
            }
        }

        private void Collapse_UI() {
            collapsed = true;

            foreach (Control c in fl_panel.Controls) {
                // Matched by Name, so renaming the first button in the designer would make it
                // collapse as well.
                if (c.Name != "bt_trayIcon") {
                    collapsedList.Add(c);
                }
            }

            // A second pass is needed because removing controls while enumerating the same
            // collection would disturb the loop.
            foreach (Control c in collapsedList) {
                fl_panel.Controls.Remove(c);
            }

            // Called directly so the collapsed size, button layout and position apply even if the
            // form size does not change.
            MainForm_SizeChanged(this, EventArgs.Empty);
            this.toolTip1.SetToolTip(bt_trayIcon, (LanguageManager.LanguageString("St_expand") + "\n(Alt Gr + " + ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.collapse) + ")"));
        }

        private void Expand_UI() {
            collapsed = false;

            foreach (Control c in collapsedList) {
                // Re-added at the end of the panel, after the first button, in the order they were
                // removed. This restores the original order.
                fl_panel.Controls.Add(c);
            }
            // Cleared so the next collapse starts from an empty list.
            collapsedList.Clear();
            MainForm_SizeChanged(this, EventArgs.Empty);
            this.toolTip1.SetToolTip(bt_trayIcon, (LanguageManager.LanguageString("St_collapse") + "\n(Alt Gr + " + ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.collapse) + ")"));
        }

        private void gkh_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.RMenu) {
                // Only right Alt clears the flag. Other key releases don't affect it.
                isAltGrPressed = false;
            }
        }

        private void gkh_KeyDown(object sender, KeyEventArgs e) {

            // Branches are checked in order, so if two shortcuts share a key, only the first
            // listed acts. Handled swallows the keystroke; right Alt itself goes on to the other
            // programs, where it types AltGr characters.
            if (e.KeyCode == Keys.RMenu) {
                isAltGrPressed = true;
            } else if (isAltGrPressed && e.KeyCode == ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.collapse)) {
                this.InvokeOnClick(bt_trayIcon, EventArgs.Empty);
                e.Handled = true;
            } else if (isAltGrPressed && e.KeyCode == ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.pause)) {
                this.InvokeOnClick(bt_pause, EventArgs.Empty);
                e.Handled = true;
            } else if (isAltGrPressed && e.KeyCode == ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.positioning)) {
                this.InvokeOnClick(bt_positioning, EventArgs.Empty);
                e.Handled = true;
            } else if (isAltGrPressed && e.KeyCode == ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.calibration)) {
                this.InvokeOnClick(bt_calibration, EventArgs.Empty);
                e.Handled = true;
            } else if (isAltGrPressed && e.KeyCode == ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.settings)) {
                this.InvokeOnClick(bt_settings, EventArgs.Empty);
                e.Handled = true;
            } else if (isAltGrPressed && e.KeyCode == ShortcutManager.GetShortcut(ShortcutManager.ShortcutKey.exit)) {
                this.InvokeOnClick(bt_exit, EventArgs.Empty);
                e.Handled = true;
            }
        }

        private void NewData() {
            // Runs on every new-data event. Showing detection state on the first button is left
            // entirely to the drawing manager.
            trackingSystem.DrawingManager().DrawDetectionFeedback(trackingSystem, bt_trayIcon, detectionIcon, noDetectionIcon);
        }

        private void AdjustTextToControl(Control control) {

            // The starting size is a sixth and a half of the control height. A 92-pixel button
            // starts at (Int32)14.15 = 14 points.
            control.Font = new Font(control.Font.FontFamily, (Int32)(control.Height / 6.5));
            Graphics g = control.CreateGraphics();
            SizeF measurementAux = g.MeasureString(control.Text, control.Font, (control.Width * 2));

            // The font shrinks one point at a time until the measured text is narrower than the
            // form width minus 10. The first measurement wraps at twice the control width and
            // later ones at the control width.
            while (measurementAux.Width >= (this.Size.Width - 10)) {

                control.Font = new Font(control.Font.FontFamily, (control.Font.Size - 1));
                measurementAux = g.MeasureString(control.Text, control.Font, control.Width);

            }

        }
    }
}
