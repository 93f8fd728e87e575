/*
 * Covers start-up. The splash closes by itself within 1.5 to 5 s. A started tracker applies the
 * stored dwell time, delivers gaze data and reports ended once disposed. Start returns -1 with a
 * status message box when the samples file is missing or another process already holds the
 * tracker.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ObnoVia;
using Xunit;

namespace EasyClick_Lite.Tests {
    public class StartTests : UiTest {

        [Fact]
        public void SplashClosesByItself() {
            Stopwatch watch = Stopwatch.StartNew();
            // Application.Run blocks until the splash closes, so the elapsed time is how long it
            // stayed up.
            Application.Run(new SplashView());
            Assert.InRange(watch.ElapsedMilliseconds, 1500, 5000);
        }

        [Fact]
        public void TrackerStartsWithTheSettingsAndSendsData() {
            UseSamples(Repeat(30, Sample(300, 200)));
            string output = CaptureConsole(() => {
                using (ISystem system = StartSystem()) {
                    DuoCallbackManager callbacks = (DuoCallbackManager)system.CallbackManager();
                    PumpUntil(() => callbacks.LastData.detectedL);
                }
            });
            Assert.Contains("DuoAPI.setDwellConfiguration(25, " + Properties.Settings.Default.DwellTime_Duo + ", False)", output);
            // Checked after the using block has disposed the system.
            Assert.True(DuoAPI.isApplicationEnded());
        }

        [Fact]
        public void StartFailsShowingTheStatusWhenThereIsNoCamera() {
            // With the samples path pointing at no file, Start returns -1. The message box, closed
            // by UiTest's handler, must have said NO_CAMERA.
            Environment.SetEnvironmentVariable("DUO_SAMPLES", "/nonexistent/samples.txt");
            using (ISystem system = new DuoFactory().CreateSystem()) {
                Assert.Equal(-1, system.Start());
            }
            Assert.Equal("NO_CAMERA", MessageBoxText());
        }

        [Fact]
        public void ASecondCopyFindsTheCameraInUse() {
            UseSamples(Repeat(600, Sample(300, 200)));
            // The child process inherits DUO_SAMPLES and its 600 samples, so it can keep the
            // tracker busy while this process tries to start.
            Process first = Process.Start(new ProcessStartInfo("mono", "EasyClick_Lite.exe") {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            try {
                // The first copy prints the dwell set-up once its tracker has started.
                string line = null;
                // Reading on another thread lets the 20 s Join bound the wait, even if the child
                // never prints.
                Thread reader = new Thread(() => line = first.StandardOutput.ReadLine());
                reader.Start();
                Assert.True(reader.Join(20000));
                Assert.StartsWith("DuoAPI.setDwellConfiguration", line);

                using (ISystem system = new DuoFactory().CreateSystem()) {
                    Assert.Equal(-1, system.Start());
                }
                Assert.Equal(LanguageManager.LanguageString("St_error_api_in_use"), MessageBoxText());
            } finally {
                // The child is killed in finally so it never outlives the test.
                first.Kill();
                first.WaitForExit();
            }
        }
    }
}
