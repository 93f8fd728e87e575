using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObnoVia;
using Xunit;

namespace EasyClick_Lite.Tests {
    public class GazeTests : UiTest {

        /// <summary>
        /// Start's result is asserted here, so a start that fails shows up at once rather than as a
        /// pointer that never moves.
        /// </summary>
        private static ISystem StartGaze(params string[][] samples) {
            UseSamples(samples);
            ISystem system = new DuoFactory().CreateSystem();
            system.EnableMouseMove(true);
            Assert.Equal(1, system.Start());
            return system;
        }

        [Fact]
        public void GazeMovesThePointerButNotOnFramesWithoutEyesNorOffTheScreen() {
            // Starting at (5, 5) means that reaching (300, 200) can only come from the gaze
            // samples.
            Cursor.Position = new Point(5, 5);
            // Each block of 15 samples plays for about 15 × 33 = 495 ms; the eyeless block sits
            // between the on-screen block and the last block, whose x of 5000 is the off-screen
            // point.
            using (StartGaze(Repeat(15, Sample(300, 200)), Repeat(15, Sample(700, 500, eyes: false)), Repeat(15, Sample(5000, 100)))) {
                PumpUntil(() => Cursor.Position == new Point(300, 200));
                // All 45 samples take about 1485 ms, so 1600 ms outlasts the rest of the replay,
                // and a move from either later block would show by the check.
                Pump(1600);
                Assert.Equal(new Point(300, 200), Cursor.Position);
            }
        }

        [Fact]
        public void SamplesInQuickSuccessionNeverShowOlderOrMixedData() {
            using (ISystem system = new DuoFactory().CreateSystem()) {
                // The callback manager is driven directly, with no replay, so all 3000 samples
                // arrive as fast as the loop can make the calls.
                DuoCallbackManager callbacks = (DuoCallbackManager)system.CallbackManager();
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                object order = new object();
                int handled = 0;
                float newest = 0;
                bool wrong = false;
                callbacks.NewDataEvent += () => {
                    // The lock keeps the handler's updates and the PumpUntil check from
                    // interleaving.
                    lock (order) {
                        DuoCallbackManager.Data data = callbacks.LastData;
                        // Each call sets pogRaw.X and leftEye.X to the same x, so unequal values
                        // mean LastData mixes fields of two samples, and an X below the last one
                        // seen means older data came after newer.
                        wrong |= data.pogRaw.X < newest || data.leftEye.X != data.pogRaw.X;
                        newest = data.pogRaw.X;
                        handled++;
                    }
                };
                for (int x = 1; x <= 3000; x++) {
                    callbacks.fun_dataCallback(x, x, 200, x, 200, screen.Width, screen.Height, true, true, screen.Width, screen.Height, x, .5f, .02f, .7f, .5f, .02f, 0);
                }
                // The test expects exactly one NewDataEvent for each call.
                PumpUntil(() => { lock (order) return handled == 3000; });
                Assert.False(wrong);
                Assert.Equal(3000, callbacks.LastData.pogRaw.X);
            }
        }

        [Fact]
        public void SmoothingChoosesTheSmoothedPointOverTheRawOne() {
            DuoAPI.setSmoothValue(3);
            try {
                // Ten samples at x 300 followed by 330 and 390 leave (300 + 330 + 390) / 3 = 340
                // as the smoothed point and 390 as the raw one; each run of 12 samples takes about
                // 396 ms, well inside its 800 ms pump.
                using (ISystem system = StartGaze(Repeat(10, Sample(300, 200)), new[] { Sample(330, 200), Sample(390, 200) })) {
                    Pump(800);
                    Assert.Equal(new Point(340, 200), Cursor.Position);

                    // Starting again replays the samples from the first one, now with smoothing
                    // off, so the pointer should end on the raw 390.
                    system.MouseManager().SetSmoothing(false, 1);
                    Assert.Equal(1, system.Start());
                    Pump(800);
                    Assert.Equal(new Point(390, 200), Cursor.Position);
                }
            } finally {
                DuoAPI.setSmoothValue(1);
            }
        }

        [Fact]
        public void APhysicalMouseMovePausesGazeForTwoSeconds() {
            // 150 samples play for about 4950 ms, long enough to cover both pauses below.
            UseSamples(Repeat(150, Sample(600, 400)));
            using (ISystem system = new DuoFactory().CreateSystem()) {
                // The hook is started before the move, so the program can see a pointer move it
                // did not make itself.
                system.MouseManager().StartMouseHook();
                Pump(100);
                // A move that the program did not make, as a hand on the mouse makes.
                Cursor.Position = new Point(50, 50);
                Pump(100);
                system.EnableMouseMove(true);
                Assert.Equal(1, system.Start());
                // After one second, the first move's two-second pause still holds.
                Pump(1000);
                Assert.Equal(new Point(50, 50), Cursor.Position);
                // Each move counts the two seconds again.
                Cursor.Position = new Point(60, 60);
                // After this pump the first move is about 2.4 s old but the second only 1.3 s, so
                // only a restarted pause keeps the pointer at (60, 60).
                Pump(1300);
                Assert.Equal(new Point(60, 60), Cursor.Position);
                // The second pause ends about 700 ms later, while the samples are still playing.
                PumpUntil(() => Cursor.Position == new Point(600, 400), 3000);
            }
        }

        /// <summary>Counts the clicks on a button under the gaze point while the samples play.</summary>
        private static int Clicks(string[] samples, Settings.Click mode, bool enabled) {
            int clicks = 0;
            // The borderless form covers (100, 100) to (400, 400) with a single button, so gaze at
            // (250, 250) falls on it.
            using (Form target = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), Size = new Size(300, 300), FormBorderStyle = FormBorderStyle.None, TopMost = true })
            using (Button button = new Button { Dock = DockStyle.Fill }) {
                button.Click += (sender, e) => clicks++;
                target.Controls.Add(button);
                target.Show();
                UseSamples(samples);
                using (ISystem system = new DuoFactory().CreateSystem()) {
                    Settings.MouseSettings mouse = system.GetSettings().Mouse;
                    mouse.ClickMode = mode;
                    mouse.ClickEnabled = enabled;
                    mouse.DwellTime = 800;
                    mouse.BlinkTime = 200;
                    system.EnableMouseMove(true);
                    Assert.Equal(1, system.Start());
                    // The pump lasts the whole replay at 33 ms a sample, plus 700 ms for a click
                    // that comes after the last sample.
                    Pump(samples.Length * 33 + 700);
                }
            }
            return clicks;
        }

        [Fact]
        public void DwellOrBlinkClicksAsTheSettingsSay() {
            // Forty steady samples give about 1320 ms of gaze on one point, past the 800 ms dwell
            // time.
            string[] dwell = Repeat(40, Sample(250, 250));
            string[] blink = Repeat(5, Sample(250, 250)).Concat(Repeat(9, Sample(0, 0, eyes: false))).Concat(Repeat(3, Sample(250, 250))).ToArray();

            Assert.Equal(1, Clicks(dwell, Settings.Click.dwell, true));
            Assert.Equal(1, Clicks(blink, Settings.Click.blink, true));
            // A steady look has no eyeless gap, so blink mode gives no click.
            Assert.Equal(0, Clicks(dwell, Settings.Click.blink, true));
            Assert.Equal(0, Clicks(dwell, Settings.Click.dwell, false));
        }
    }
}
