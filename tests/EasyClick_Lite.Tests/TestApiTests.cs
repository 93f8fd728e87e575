/*
 * Drives the Test_API window. Each button asks the tracker and writes the answer into a paired
 * text control after a leading "\r\n". Setter calls are checked through the DuoAPI lines they
 * print to the console. The live displays are fed by calling the window's callback methods
 * directly, the image callback also from a second thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ObnoVia;
using Xunit;

namespace EasyClick_Lite.Tests {
    public class TestApiTests : UiTest {

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own freshly shown
        /// window.
        /// </summary>
        private readonly Test_API window = new Test_API();

        public TestApiTests() {
            window.Show();
        }

        public override void Dispose() {
            window.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Clicks the button and returns the text of the control that shows its answer.
        /// </summary>
        private string Click(string button, string answer) {
            Find<Button>(window, button).PerformClick();
            return Find<Control>(window, answer).Text;
        }

        [Fact]
        public void EachButtonAsksTheTrackerAndShowsItsAnswer() {
            UseSamples(Repeat(30, Sample(300, 200)));
            Assert.Equal("\r\nTrue", Click("btnIsTrackerPresent", "tbIsTrackerPresent"));
            Assert.StartsWith("\r\nDUO-", Click("btnHWID", "tbHWID"));
            try {
                // The window's licence key is refused, so the tracker stays stopped.
                Assert.Equal("\r\nINVALID_LICENSE", Click("btnStart", "tbStart"));
            } finally {
                // The licence is cleared whether or not the assertion passed.
                DuoAPI.setLicense(null);
            }
            Assert.Equal("\r\nTrue", Click("btnIsEnded", "tbIsEnded"));

            Find<Button>(window, "btnLedsOn").PerformClick();
            Assert.Equal("\r\nTrue", Click("btnAreLedsOn", "tbAreLedsOn"));
            Find<Button>(window, "btnLedsOff").PerformClick();
            Assert.Equal("\r\nFalse", Click("btnAreLedsOn", "tbAreLedsOn"));

            string output = CaptureConsole(() => {
                Find<ComboBox>(window, "cbEyeControl").SelectedIndex = 1;
                Find<NumericUpDown>(window, "nSetSmoothing").Value = 3;
                Find<NumericUpDown>(window, "nSetCalibrationTravelParams").Value = 1;
                Find<Button>(window, "btnShowPositioningWindow").PerformClick();
            });
            // The output is split on newlines with empty entries dropped, so it must be exactly
            // these four calls in this order. Combo index 1 gives CONTROL_RIGHT, and travel value
            // 1 gives the parameters (1, 0.5).
            Assert.Equal(new[] {
                "DuoAPI.setUserEyeControlMode(CONTROL_RIGHT)",
                "DuoAPI.setSmoothValue(3)",
                "DuoAPI.setCalibrationParameters(1, 0.5)",
                "DuoAPI.showPositioningWindow()"
            }, output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            // The smoothing is set back to 1, so later tests do not start with the 3 set above.
            DuoAPI.setSmoothValue(1);
        }

        [Fact]
        public void LiveDisplaysShowWhatTheTrackerSends() {
            // With the first flag true, the text shows x, y and the last value with one decimal.
            // That value is formatted through ToString, so the decimal mark follows the current
            // culture.
            window.fun_dataCallback(0, 640, 512, 600, 500, 1280, 1024, true, false, 1280, 1024, 0.5f, 0.5f, 0.02f, 0.6f, 0.5f, 0.02f, 0.1f);
            Assert.Equal("x: 640\r\ny: 512\r\nd: " + 0.1f.ToString("0.0"), Find<TextBox>(window, "tbData").Text);
            Assert.NotNull(Find<PictureBox>(window, "pbEyes").Image);
            Assert.NotNull(Find<PictureBox>(window, "pbPOG").Image);

            // With the first flag false, the text is emptied and the eye image removed.
            window.fun_dataCallback(33, 640, 512, 600, 500, 1280, 1024, false, false, 1280, 1024, 0.5f, 0.5f, 0.02f, 0.6f, 0.5f, 0.02f, 0.1f);
            Assert.Equal("", Find<TextBox>(window, "tbData").Text);
            Assert.Null(Find<PictureBox>(window, "pbEyes").Image);

            // The buffer holds one byte per pixel. The image is asserted to be 160 wide and 120
            // high, so height comes before width in the arguments.
            IntPtr frame = Marshal.AllocHGlobal(160 * 120);
            window.fun_imageCallback(frame, 120, 160, 1, 0);
            Assert.Equal(new System.Drawing.Size(160, 120), Find<PictureBox>(window, "pbCamera").Image.Size);

            // A frame from the tracker's thread shows as it was sent, though the tracker reuses its
            // buffer as soon as the call returns.
            PictureBox camera = Find<PictureBox>(window, "pbCamera");
            Image shown = camera.Image;
            // The frame is all 255 during the call and zeroed right after Join. A centre pixel
            // still at 255 shows the window kept what it saw during the call.
            Marshal.Copy(Enumerable.Repeat((byte)255, 160 * 120).ToArray(), 0, frame, 160 * 120);
            Thread tracker = new Thread(() => window.fun_imageCallback(frame, 120, 160, 1, 33));
            tracker.Start();
            tracker.Join();
            Marshal.Copy(new byte[160 * 120], 0, frame, 160 * 120);
            // The new image is set on the UI thread, so messages are pumped until it replaces the
            // previous one.
            PumpUntil(() => camera.Image != shown);
            Assert.Equal(255, ((Bitmap)camera.Image).GetPixel(80, 60).R);

            window.fun_calibrationTargetCallback(640, 512, 1280, 1024, true);
            Assert.Equal("x: 640\r\ny: 512\r\nfixated: True", Find<TextBox>(window, "tbCalibTarget").Text);

            // The sixth value appears as CA and the flag as Cancelled.
            window.fun_calibrationResultsCallback(1, 2, 3, 4, 5, 6, false);
            Assert.EndsWith("CA: 6\r\nCancelled: False", Find<TextBox>(window, "tbCalibResults").Text);
        }
    }
}
