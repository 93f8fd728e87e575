using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObnoVia;
using Xunit;

// The tracker stand-in, the pointer and the keyboard are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyClick_Lite.Tests {
    /// <summary>
    /// Helpers shared by the tests: a samples file for the tracker stand-in, pumping the UI thread
    /// while waiting, and answering modal windows.
    /// </summary>
    public abstract class UiTest : IDisposable {

        private readonly List<System.Windows.Forms.Timer> answers = new List<System.Windows.Forms.Timer>();
        private string messageBoxText;

        protected UiTest() {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext)) {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
            DuoAPI.setCalibrationParameters(0.05, 0.05);
            // No test waits on a message box: the first one is closed and its text kept.
            WhenShown<Form>(box => {
                messageBoxText = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }, f => f.GetType().Name == "MessageBoxForm");
        }

        public virtual void Dispose() {
            answers.ForEach(timer => timer.Dispose());
            DuoAPI.stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
                f.Close();
            }
        }

        /// <summary>One sample line: gaze point, both eyes detected or not, distance factor.</summary>
        protected static string Sample(int x, int y, bool eyes = true, double distance = 0) {
            int e = eyes ? 1 : 0;
            return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {2} {3} .3 .5 .7 .5", x, y, e, distance);
        }

        protected static string[] Repeat(int count, string line) {
            return Enumerable.Repeat(line, count).ToArray();
        }

        /// <summary>Writes the samples file and points DUO_SAMPLES at it.</summary>
        protected static void UseSamples(params string[][] parts) {
            string path = Path.Combine(Path.GetTempPath(), "duo-samples-" + Process.GetCurrentProcess().Id + ".txt");
            File.WriteAllLines(path, parts.SelectMany(p => p));
            Environment.SetEnvironmentVariable("DUO_SAMPLES", path);
        }

        protected static ISystem StartSystem() {
            ISystem system = new DuoFactory().CreateSystem();
            Assert.Equal(1, system.Start());
            return system;
        }

        /// <summary>Handles the UI thread's messages until the condition holds.</summary>
        protected static void PumpUntil(Func<bool> condition, int timeoutMs = 5000) {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition()) {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static void Pump(int ms) {
            Stopwatch watch = Stopwatch.StartNew();
            PumpUntil(() => watch.ElapsedMilliseconds >= ms, ms + 1000);
        }

        protected static T Find<T>(Control parent, string name) where T : Control {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Runs answer on the first form of type T that shows up while a modal loop runs.</summary>
        protected void WhenShown<T>(Action<T> answer, Func<T, bool> match = null) where T : Form {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) => {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form != null) {
                    timer.Stop();
                    answer(form);
                }
            };
            answers.Add(timer);
            timer.Start();
        }

        /// <summary>The text of the message box that was closed, if one was shown.</summary>
        protected string MessageBoxText() {
            return messageBoxText;
        }

        protected static string CaptureConsole(Action action) {
            TextWriter original = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try {
                action();
            } finally {
                Console.SetOut(original);
            }
            return output.ToString();
        }
    }
}
