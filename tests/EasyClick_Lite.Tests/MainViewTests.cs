/*
 * Tests the MainView bar against a started ISystem whose gaze samples come from the file written
 * by UseSamples. Each test calls ShowBar first, because Control and the asserts rely on the bar
 * and system fields it sets. The bar is driven by PerformClick, by the real pointer and by xdotool
 * key events, and UI messages are handled by pumping rather than by a message loop. Modal dialogs
 * are answered through WhenShown timers that are registered before the click that opens them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObnoVia;
using Utils;
using Xunit;

namespace EasyClick_Lite.Tests {
    public class MainViewTests : UiTest {

        /// <summary>
        /// Set only by ShowBar, so it stays null in a test that never shows the bar; that is why
        /// Dispose uses ?.
        /// </summary>
        private ISystem system;
        private MainView bar;

        /// <summary>
        /// The samples file must be written before StartSystem, which asserts Start returns 1. The
        /// 300 ms pump lets the shown bar handle its first messages before the test looks at it.
        /// </summary>
        private void ShowBar(params string[][] samples) {
            UseSamples(samples);
            system = StartSystem();
            bar = new MainView(system);
            bar.Show();
            Pump(300);
        }

        /// <summary>
        /// base.Dispose stops DuoAPI and closes every open form, the bar included, before the
        /// system itself is disposed.
        /// </summary>
        public override void Dispose() {
            base.Dispose();
            system?.Dispose();
        }

        /// <summary>
        /// Searches the bar's whole control tree; Single throws unless exactly one control has that
        /// name.
        /// </summary>
        private T Control<T>(string name) where T : Control {
            return Find<T>(bar, name);
        }

        /// <summary>
        /// Goes through real mouse input rather than PerformClick, aiming at the control's centre
        /// in screen coordinates; a 100×40 control is clicked at its own (50, 20).
        /// </summary>
        private static void ClickWithPointer(Control control) {
            MouseInput1 input = new MouseInput1();
            input.MoveMouse(control.PointToScreen(new Point(control.Width / 2, control.Height / 2)));
            input.LeftClick();
            Pump(300);
        }

        /// <summary>
        /// Waits for xdotool to exit, then pumps 150 ms so the key events reach the bar's handlers.
        /// </summary>
        private static void Xdotool(string arguments) {
            Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }).WaitForExit();
            Pump(150);
        }

        [Fact]
        public void TheTopButtonShowsWhetherTheEyesAreDetected() {
            // Thirty samples without eyes, then sixty with them, so the image should first turn
            // red (hue below 10°) and then green (hue above 90°). GetHue returns degrees from 0 to
            // 360.
            ShowBar(Repeat(30, Sample(300, 200, eyes: false)), Repeat(60, Sample(300, 200)));
            Button eye = Control<Button>("bt_trayIcon");
            PumpUntil(() => ((Bitmap)eye.Image).GetPixel(5, 5).GetHue() < 10);
            PumpUntil(() => ((Bitmap)eye.Image).GetPixel(5, 5).GetHue() > 90);
        }

        [Fact]
        public void PauseStopsAndResumesGazeControl() {
            ShowBar(Repeat(60, Sample(300, 200, eyes: false)));
            CheckBox pause = Control<CheckBox>("bt_pause");
            ClickWithPointer(pause);
            Assert.True(pause.Checked);
            // The position right after the real click is the reference: while paused, gaze at
            // (300, 200) must leave it unchanged.
            Point onPause = Cursor.Position;

            // DUO_SAMPLES now names a file in which the eyes are detected. Start is called again
            // on the same running system and must still return 1.
            UseSamples(Repeat(20, Sample(300, 200)));
            Assert.Equal(1, system.Start());
            Pump(1000);
            Assert.Equal(onPause, Cursor.Position);

            ClickWithPointer(pause);
            Assert.False(pause.Checked);
            Assert.Equal(1, system.Start());
            // Once resumed, the pointer has to land exactly on the gaze point within PumpUntil's
            // default 5 s.
            PumpUntil(() => Cursor.Position == new Point(300, 200));
        }

        [Fact]
        public void CalibrationButtonRunsAOnePointRectification() {
            // The leading line precedes 120 samples at (640, 512). The result expected below is a
            // single combined error of 20 px.
            ShowBar(new[] { "calibration 20" }, Repeat(120, Sample(640, 512)));
            // The asserts follow the click with no pumping, so the calibration must be finished
            // when the click handler returns.
            Control<Button>("bt_calibration").PerformClick();
            DuoCallbackManager callbacks = (DuoCallbackManager)system.CallbackManager();
            Assert.False(callbacks.IsLastCalibrationCancelled);
            Assert.Equal(new[] { 20d }, callbacks.LastCalibrationResultsPoints._combinedErrorsPx);
        }

        [Fact]
        public void CollapseKeepsOnlyTheTopButtonAndExpandRestoresTheColumn() {
            ShowBar(Repeat(30, Sample(300, 200, eyes: false)));
            FlowLayoutPanel panel = Control<FlowLayoutPanel>("fl_panel");
            // The panel's names in order and the bar's height are recorded so that the expanded
            // state can be compared after collapsing.
            string[] column = panel.Controls.Cast<Control>().Select(c => c.Name).ToArray();
            int height = bar.Height;
            Button top = Control<Button>("bt_trayIcon");

            // The first click leaves only bt_trayIcon and shrinks the bar to that button's height.
            // The second click has to restore the same order and height.
            top.PerformClick();
            Assert.Equal(new[] { "bt_trayIcon" }, panel.Controls.Cast<Control>().Select(c => c.Name));
            Assert.Equal(top.Height, bar.Height);

            top.PerformClick();
            Assert.Equal(column, panel.Controls.Cast<Control>().Select(c => c.Name));
            Assert.Equal(height, bar.Height);
        }

        [Fact]
        public void ExitAsksFirstCancelKeepsTheBarAndOkEndsIt() {
            ShowBar(Repeat(30, Sample(300, 200, eyes: false)));
            // The answer must be registered before the click, because PerformClick opens the modal
            // dialog and does not return until the timer closes it.
            WhenShown<DialogAcceptCancel>(dialog => dialog.CancelButton.PerformClick());
            Control<Button>("bt_exit").PerformClick();
            Assert.True(bar.Visible);

            WhenShown<DialogAcceptCancel>(dialog => dialog.AcceptButton.PerformClick());
            Control<Button>("bt_exit").PerformClick();
            Pump(200);
            Assert.False(bar.Visible);
        }

        [Fact]
        public void AltGrShortcutsClickTheButtons() {
            ShowBar(Repeat(30, Sample(300, 200, eyes: false)));
            FlowLayoutPanel panel = Control<FlowLayoutPanel>("fl_panel");
            CheckBox pause = Control<CheckBox>("bt_pause");

            // m pressed without AltGr must leave all six controls in the panel.
            Xdotool("keydown m");
            Xdotool("keyup m");
            Assert.Equal(6, panel.Controls.Count);

            // With AltGr (ISO_Level3_Shift) held, m collapses the column to one control and p
            // checks pause.
            Xdotool("keydown ISO_Level3_Shift");
            Xdotool("keydown m");
            Xdotool("keyup m");
            Xdotool("keydown p");
            Xdotool("keyup p");
            Xdotool("keyup ISO_Level3_Shift");
            PumpUntil(() => panel.Controls.Count == 1);
            Assert.True(pause.Checked);

            // Right Alt itself goes on to the other programs, where it types AltGr characters.
            globalKeyboardHook hook = (globalKeyboardHook)typeof(MainView).GetField("gkh", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bar);
            // Reflection reaches the private gkh hook and its HookProc, so the hook can be called
            // directly with a chosen key.
            MethodInfo hookProc = typeof(globalKeyboardHook).GetMethod("HookProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // 24 bytes hold a Windows KBDLLHOOKSTRUCT on 64-bit: four 4-byte fields and an 8-byte
            // pointer. Only its first field, vkCode, is written.
            IntPtr key = Marshal.AllocHGlobal(24);
            Marshal.WriteInt32(key, (int)Keys.RMenu);
            // The assert only rules out a return of 1, for both the key-down and the key-up
            // message of Right Alt.
            foreach (int message in new[] { NativeMethods.WM_SYSKEYDOWN, NativeMethods.WM_SYSKEYUP }) {
                Assert.NotEqual((IntPtr)1, (IntPtr)hookProc.Invoke(hook, new object[] { 0, (IntPtr)message, key }));
            }
            Marshal.FreeHGlobal(key);
        }

        [Fact]
        public void ButtonTextsComeFromTheLanguageResourcesAndShareOneFittingSize() {
            ShowBar(Repeat(30, Sample(300, 200, eyes: false)));
            CheckBox pause = Control<CheckBox>("bt_pause");
            // Pause is compared with a literal, while Exit is compared with the language lookup.
            // The tooltip adds the shortcut on a second line.
            Assert.Equal("Pause", pause.Text);
            Assert.Equal(LanguageManager.LanguageString("St_exit"), Control<Button>("bt_exit").Text);
            Assert.Equal("Pause\n(Alt Gr + P)", ((ToolTip)typeof(MainView).GetField("toolTip1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(bar)).GetToolTip(pause));

            Control[] buttons = Control<FlowLayoutPanel>("fl_panel").Controls.Cast<Control>().ToArray();
            // All buttons share one font size. Each text, wrapped at twice the control's width,
            // must still end more than 10 px short of its edge; a 140 px button needs text under
            // 130 px.
            Assert.Single(buttons.Select(c => c.Font.Size).Distinct());
            using (Graphics g = bar.CreateGraphics()) {
                Assert.All(buttons, c => Assert.True(g.MeasureString(c.Text, c.Font, c.Width * 2).Width < c.Width - 10));
            }
        }

        [Fact]
        public void SettingsOkAppliesAndPersistsThemAndCancelLeavesThem() {
            ShowBar(Repeat(30, Sample(300, 200, eyes: false)));
            // The finally block resets the stored settings, so values saved here do not carry into
            // other tests.
            try {
                WhenShown<SettingsView>(view => {
                    Find<NumericUpDown>(view, "nud_dwellTime").Value = 1500;
                    Find<RadioButton>(view, "rb_blink").Checked = true;
                    Find<CheckBox>(view, "cb_smoothing").Checked = false;
                    view.AcceptButton.PerformClick();
                });
                // The console is captured because the new dwell time shows up as a printed DuoAPI
                // call carrying 1500.
                string output = CaptureConsole(() => Control<Button>("bt_settings").PerformClick());
                Assert.Contains("DuoAPI.setDwellConfiguration(25, 1500, False)", output);
                Assert.Equal(Settings.Click.blink, system.GetSettings().Mouse.ClickMode);
                Assert.False(system.MouseManager().IsSmoothingEnabled);

                // Cancel after entering 3000 must leave the applied 1500 in place.
                WhenShown<SettingsView>(view => {
                    Find<NumericUpDown>(view, "nud_dwellTime").Value = 3000;
                    view.CancelButton.PerformClick();
                });
                Control<Button>("bt_settings").PerformClick();
                Assert.Equal(1500, system.GetSettings().Mouse.DwellTime);

                // Closing the bar saves them; the next start reads them back from the config file.
                bar.Close();
                // Reload drops the in-memory values and rereads the persisted ones, so the new
                // system sees only what Close saved.
                Properties.Settings.Default.Reload();
                Settings saved = new DuoFactory().CreateSystem().GetSettings();
                Assert.Equal(1500, saved.Mouse.DwellTime);
                Assert.Equal(Settings.Click.blink, saved.Mouse.ClickMode);
            } finally {
                Properties.Settings.Default.Reset();
            }
        }
    }
}
