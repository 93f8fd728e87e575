// Stand-in for the eye tracker maker's SDK (ObnoVia.DuoAPI), which drives a device these machines
// lack. Its camera is the text file named by the environment variable DUO_SAMPLES: one sample a line,
// "X Y L R D LX LY RX RY" (gaze point in pixels of the primary screen, left and right eye detected as
// 1 or 0, distance factor, eye centres as fractions of the camera image); "#" starts a comment, and a
// line "calibration E1 E2 ..." gives the errors in pixels that the next calibration reports. The
// samples are replayed once, one every 33 ms, on the stand-in's own thread. It has no window of its
// own: the calls that would show one print a line instead. It accepts no licence key.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ObnoVia
{
    public static class DuoAPI
    {
        public enum START_STATUS { START_OK, QT_GUI_ERROR, NO_CAMERA, CAMERA_IN_USE, CAMERA_ERROR, INVALID_LICENSE }

        public enum CONTROLLING_EYE { CONTROL_LEFT, CONTROL_RIGHT, CONTROL_ANY, CONTROL_BOTH }

        public delegate void DATA_CALLBACK(long timestamp, float pogX, float pogY, float pogRawX, float pogRawY, int screenWidth, int screenHeight, bool detectedL, bool detectedR, int resWidth, int resHeight, float leftEyeX, float leftEyeY, float leftEyeSize, float rightEyeX, float rightEyeY, float rightEyeSize, float distanceFactor);
        public delegate void CALIBRATION_RESULTS_CALLBACK(double leftPrecisionError, double leftAccuracyError, double rightPrecisionError, double rightAccuracyError, double combinedPrecisionError, double combinedAccuracyError, bool cancelled);
        public delegate void CALIBRATION_RESULTS_POINTS_CALLBACK(int nPoints, IntPtr xCoords, IntPtr yCoords, IntPtr leftErrorsPx, IntPtr rightErrorsPx, IntPtr combinedErrorsPx, IntPtr leftErrorsNorm, IntPtr rightErrorsNorm, IntPtr combinedErrorsNorm);
        public delegate void CALIBRATION_CANCELLED_CALLBACK();
        public delegate void CALIBRATION_TARGET_CALLBACK(double pointX, double pointY, int screenWidth, int screenHeight, bool fixated);
        public delegate bool CALIBRATION_POINT_ERROR_CALLBACK();
        public delegate void IMAGE_CALLBACK(IntPtr data, int rows, int cols, int channels, long timestamp);
        public delegate void DWELL_CALLBACK(int pointX, int pointY, int screenWidth, int screenHeight);
        public delegate void BLINK_CALLBACK(int pointX, int pointY, int screenWidth, int screenHeight);

        private const int SampleMs = 33;
        private const int ImageCols = 160;
        private const int ImageRows = 120;

        /// <summary>
        /// The mark that tells other processes that this one has the tracker started: it holds the
        /// process id, and counts only while that process runs.
        /// </summary>
        private static readonly string MarkPath = Path.Combine(Path.GetTempPath(), "DuoAPI.started");

        private static readonly object sync = new object();
        private static DATA_CALLBACK dataCallback;
        private static CALIBRATION_RESULTS_CALLBACK resultsCallback;
        private static CALIBRATION_RESULTS_POINTS_CALLBACK resultsPointsCallback;
        private static CALIBRATION_CANCELLED_CALLBACK cancelledCallback;
        private static CALIBRATION_TARGET_CALLBACK targetCallback;
        private static CALIBRATION_POINT_ERROR_CALLBACK pointErrorCallback;
        private static IMAGE_CALLBACK imageCallback;
        private static DWELL_CALLBACK dwellCallback;
        private static BLINK_CALLBACK blinkCallback;

        private static string license;
        private static bool started;
        private static bool ledsOn;
        private static double travelSeconds = 0.5;
        private static double fixationSeconds = 0.5;
        private static int smoothValue = 1;
        private static double dwellRadius, dwellTime, blinkMin, blinkMax;

        private static ManualResetEvent replayStopped = new ManualResetEvent(true);
        private static readonly ManualResetEvent calibrationCancelled = new ManualResetEvent(false);
        private static Thread calibration;
        private static Queue<double[]> calibrationErrors = new Queue<double[]>();
        private static PointF[] lastTargets = new PointF[0];
        private static float[] current;
        private static readonly IntPtr[] frames = new IntPtr[8];

        private static string SamplesPath => Environment.GetEnvironmentVariable("DUO_SAMPLES") ?? "";

        public static void setDataCallback(DATA_CALLBACK callback) { dataCallback = callback; }
        public static void setCalibrationResultsCallback(CALIBRATION_RESULTS_CALLBACK callback) { resultsCallback = callback; }
        public static void setCalibrationResultsPointsCallback(CALIBRATION_RESULTS_POINTS_CALLBACK callback) { resultsPointsCallback = callback; }
        public static void setCalibrationCancelledCallback(CALIBRATION_CANCELLED_CALLBACK callback) { cancelledCallback = callback; }
        public static void setCalibrationTargetCallback(CALIBRATION_TARGET_CALLBACK callback) { targetCallback = callback; }
        public static void setCalibrationPointErrorCallback(CALIBRATION_POINT_ERROR_CALLBACK callback) { pointErrorCallback = callback; }
        public static void setImageCallback(IMAGE_CALLBACK callback) { imageCallback = callback; }
        public static void setDwellCallback(DWELL_CALLBACK callback) { dwellCallback = callback; }
        public static void setBlinkCallback(BLINK_CALLBACK callback) { blinkCallback = callback; }

        public static bool trackerIsPresent()
        {
            return File.Exists(SamplesPath);
        }

        public static void setLicense(string key)
        {
            license = key;
        }

        public static START_STATUS start()
        {
            lock (sync)
            {
                if (license != null)
                    return START_STATUS.INVALID_LICENSE;
                if (!trackerIsPresent())
                    return START_STATUS.NO_CAMERA;
                if (MarkedByAnotherProcess())
                    return START_STATUS.CAMERA_IN_USE;

                stop();
                List<float[]> samples = new List<float[]>();
                calibrationErrors = new Queue<double[]>();
                foreach (string line in File.ReadAllLines(SamplesPath))
                {
                    string[] words = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length > 0 && words[0] == "calibration")
                        calibrationErrors.Enqueue(words.Skip(1).Select(w => double.Parse(w, CultureInfo.InvariantCulture)).ToArray());
                    else if (words.Length > 0)
                        samples.Add(words.Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray());
                }
                File.WriteAllText(MarkPath, Process.GetCurrentProcess().Id.ToString());
                started = true;
                ManualResetEvent stopped = replayStopped = new ManualResetEvent(false);
                new Thread(() => Replay(samples, stopped)) { IsBackground = true }.Start();
                return START_STATUS.START_OK;
            }
        }

        public static void stop()
        {
            lock (sync)
            {
                replayStopped.Set();
                calibrationCancelled.Set();
                if (started)
                    File.Delete(MarkPath);
                started = false;
            }
        }

        public static bool isApplicationEnded()
        {
            return !started;
        }

        public static void switchOnLedLights() { ledsOn = true; }
        public static void switchOffLedLights() { ledsOn = false; }
        public static bool areLedLightsOn() { return ledsOn; }

        public static string getHWNumber()
        {
            uint hash = 17;
            foreach (char c in Environment.MachineName)
                hash = hash * 31 + c;
            return "DUO-" + hash.ToString("X8");
        }

        public static void showPositioningWindow() { Print("showPositioningWindow"); }
        public static void hidePositioningWindow() { Print("hidePositioningWindow"); }
        public static void showCalibrationGUI(bool show) { Print("showCalibrationGUI", show); }
        public static void showCalibrationResultsGUI(bool show) { Print("showCalibrationResultsGUI", show); }
        public static void setUserEyeControlMode(CONTROLLING_EYE mode) { Print("setUserEyeControlMode", mode); }

        public static void setCalibrationParameters(double travel, double fixation)
        {
            travelSeconds = travel;
            fixationSeconds = fixation;
            Print("setCalibrationParameters", travel, fixation);
        }

        public static void setSmoothValue(int value)
        {
            smoothValue = value;
            Print("setSmoothValue", value);
        }

        public static void setDwellConfiguration(int radius, double time, bool showFeedback)
        {
            dwellRadius = radius;
            dwellTime = time;
            Print("setDwellConfiguration", radius, time, showFeedback);
        }

        public static void setBlinkConfiguration(double minTime, double maxTime, bool showFeedback)
        {
            blinkMin = minTime;
            blinkMax = maxTime;
            Print("setBlinkConfiguration", minTime, maxTime, showFeedback);
        }

        /// <summary>
        /// Five targets run bottom-left, bottom-right, top-right, top-left, centre; nine and sixteen
        /// on a 3×3 and a 4×4 grid.
        /// </summary>
        public static void startCalibration(int points)
        {
            int side = (int)Math.Round(Math.Sqrt(points));
            Calibrate(points == 5
                ? new[] { new PointF(0.1f, 0.9f), new PointF(0.9f, 0.9f), new PointF(0.9f, 0.1f), new PointF(0.1f, 0.1f), new PointF(0.5f, 0.5f) }
                : Enumerable.Range(0, side * side).Select(i => new PointF(0.1f + 0.8f * (i % side) / (side - 1), 0.1f + 0.8f * (i / side) / (side - 1))).ToArray());
        }

        public static void startCalibrationRectification()
        {
            Calibrate(new[] { new PointF(0.5f, 0.5f) });
        }

        public static void startImproveCalibration()
        {
            Calibrate(lastTargets);
        }

        public static void cancelCalibration()
        {
            calibrationCancelled.Set();
        }

        public static void waitForCalibrationToEnd(int unused)
        {
            Thread running;
            lock (sync)
                running = calibration;
            running?.Join();
        }

        private static void Print(string call, params object[] values)
        {
            Console.WriteLine("DuoAPI." + call + "(" + string.Join(", ", values) + ")");
        }

        private static bool MarkedByAnotherProcess()
        {
            try
            {
                int id = int.Parse(File.ReadAllText(MarkPath));
                return id != Process.GetCurrentProcess().Id && !Process.GetProcessById(id).HasExited;
            }
            catch (Exception)
            {
                // No mark, or the process that left it has ended.
                return false;
            }
        }

        private static void Replay(List<float[]> samples, ManualResetEvent stopped)
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Queue<PointF> recent = new Queue<PointF>();
            PointF? dwellStart = null, lastSeen = null;
            long dwellSince = 0, lostSince = -1;
            bool dwellFired = false;

            for (int i = 0; i < samples.Count && !stopped.WaitOne(i == 0 ? 0 : SampleMs); i++)
            {
                float[] s = current = samples[i];
                long time = i * SampleMs;
                PointF raw = new PointF(s[0], s[1]);
                bool detectedL = s[2] != 0, detectedR = s[3] != 0;

                recent.Enqueue(raw);
                while (recent.Count > Math.Max(1, smoothValue))
                    recent.Dequeue();
                dataCallback?.Invoke(time, recent.Average(p => p.X), recent.Average(p => p.Y), raw.X, raw.Y, screen.Width, screen.Height,
                    detectedL, detectedR, screen.Width, screen.Height, s[5], s[6], 0.02f, s[7], s[8], 0.02f, s[4]);
                imageCallback?.Invoke(Frame(i, s), ImageRows, ImageCols, 1, time);

                if (!detectedL && !detectedR)
                {
                    dwellStart = null;
                    if (lastSeen.HasValue && lostSince < 0)
                        lostSince = time;
                    continue;
                }

                if (!dwellStart.HasValue || Distance(raw, dwellStart.Value) > dwellRadius)
                {
                    dwellStart = raw;
                    dwellSince = time;
                    dwellFired = false;
                }
                else if (!dwellFired && time - dwellSince >= dwellTime)
                {
                    dwellFired = true;
                    dwellCallback?.Invoke((int)dwellStart.Value.X, (int)dwellStart.Value.Y, screen.Width, screen.Height);
                }

                if (lostSince >= 0 && time - lostSince >= blinkMin && time - lostSince <= blinkMax)
                    blinkCallback?.Invoke((int)lastSeen.Value.X, (int)lastSeen.Value.Y, screen.Width, screen.Height);
                lostSince = -1;
                lastSeen = raw;
            }
        }

        private static double Distance(PointF a, PointF b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        /// <summary>
        /// A dark one-channel camera frame with a bright spot at each detected eye. The buffers are
        /// reused in turn and never freed, since a shown bitmap may still point at one.
        /// </summary>
        private static IntPtr Frame(int index, float[] s)
        {
            IntPtr frame = frames[index % frames.Length];
            if (frame == IntPtr.Zero)
                frame = frames[index % frames.Length] = Marshal.AllocHGlobal(ImageRows * ImageCols);
            byte[] pixels = new byte[ImageRows * ImageCols];
            for (int y = 0; y < ImageRows; y++)
                for (int x = 0; x < ImageCols; x++)
                {
                    bool left = s[2] != 0 && Math.Abs(x - s[5] * ImageCols) < 6 && Math.Abs(y - s[6] * ImageRows) < 6;
                    bool right = s[3] != 0 && Math.Abs(x - s[7] * ImageCols) < 6 && Math.Abs(y - s[8] * ImageRows) < 6;
                    pixels[y * ImageCols + x] = (byte)(left || right ? 255 : 20);
                }
            Marshal.Copy(pixels, 0, frame, pixels.Length);
            return frame;
        }

        private static void Calibrate(PointF[] targets)
        {
            lock (sync)
            {
                if (!started || (calibration != null && calibration.IsAlive))
                    return;
                lastTargets = targets;
                calibrationCancelled.Reset();
                calibration = new Thread(() => RunCalibration(targets)) { IsBackground = true };
                calibration.Start();
            }
        }

        private static void RunCalibration(PointF[] targets)
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            bool finished = targets.Length > 0 && targets.All(t => ShowTarget(t.X * screen.Width, t.Y * screen.Height, screen));
            double[] errors = null;
            lock (sync)
                if (finished && calibrationErrors.Count > 0)
                    errors = calibrationErrors.Dequeue();

            if (errors == null || errors.Length < targets.Length)
            {
                cancelledCallback?.Invoke();
                resultsCallback?.Invoke(0, 0, 0, 0, 0, 0, true);
                return;
            }

            errors = errors.Take(targets.Length).ToArray();
            double mean = errors.Average();
            double deviation = Math.Sqrt(errors.Average(e => (e - mean) * (e - mean)));
            resultsCallback?.Invoke(deviation, mean, deviation, mean, deviation, mean, false);

            double diagonal = Math.Sqrt((double)screen.Width * screen.Width + (double)screen.Height * screen.Height);
            IntPtr[] arrays = new[]
            {
                targets.Select(t => (double)t.X * screen.Width).ToArray(),
                targets.Select(t => (double)t.Y * screen.Height).ToArray(),
                errors,
                errors.Select(e => e / diagonal).ToArray()
            }.Select(values =>
            {
                IntPtr array = Marshal.AllocHGlobal(values.Length * sizeof(double));
                Marshal.Copy(values, 0, array, values.Length);
                return array;
            }).ToArray();
            try
            {
                resultsPointsCallback?.Invoke(targets.Length, arrays[0], arrays[1], arrays[2], arrays[2], arrays[2], arrays[3], arrays[3], arrays[3]);
            }
            finally
            {
                foreach (IntPtr array in arrays)
                    Marshal.FreeHGlobal(array);
            }
        }

        /// <summary>
        /// Shows one target: travel, then fixation. With no eye in the current sample the
        /// point-error callback decides: true shows the target again, false or none cancels.
        /// Returns false when the calibration is cancelled.
        /// </summary>
        private static bool ShowTarget(double x, double y, Rectangle screen)
        {
            while (true)
            {
                targetCallback?.Invoke(x, y, screen.Width, screen.Height, false);
                if (calibrationCancelled.WaitOne(TimeSpan.FromSeconds(travelSeconds)))
                    return false;
                targetCallback?.Invoke(x, y, screen.Width, screen.Height, true);
                if (calibrationCancelled.WaitOne(TimeSpan.FromSeconds(fixationSeconds)))
                    return false;
                float[] sample = current;
                if (sample != null && (sample[2] != 0 || sample[3] != 0))
                    return true;
                if (pointErrorCallback == null || !pointErrorCallback())
                    return false;
            }
        }
    }
}
