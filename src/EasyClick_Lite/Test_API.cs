/*
 * Drives the DuoAPI eye tracker from a test form: most buttons and option controls call one DuoAPI
 * static method and show any result in the text box beside them. Start sets the license, starts
 * the tracker and, only if the start succeeds, wraps the form's callback methods in delegates and
 * registers them. Callbacks that touch controls check InvokeRequired and, when called off the UI
 * thread, re-post themselves with the same arguments through BeginInvoke, so all drawing and text
 * updates happen on the UI thread. Gaze, eye and target dots are drawn into three off-screen
 * bitmaps through Graphics objects made once in setupDrawArea, and these must exist before any
 * data arrives. Closing the form stops the tracker.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using ObnoVia;
using System.Runtime.InteropServices;

namespace EasyClick_Lite
{
    public partial class Test_API : Form
    {
        /// <summary>
        /// Each delegate handed to DuoAPI is kept in a field so it stays reachable, and cannot be
        /// garbage collected, while DuoAPI may still call it; a local in btnStart_Click would leave
        /// it unreferenced once that method returns.
        /// </summary>
        DuoAPI.DATA_CALLBACK dataCallback;
        
        DuoAPI.CALIBRATION_RESULTS_CALLBACK calibrationResultsCallback;

        DuoAPI.CALIBRATION_RESULTS_POINTS_CALLBACK calibrationResultsPointsCallback;

        DuoAPI.CALIBRATION_CANCELLED_CALLBACK calibrationCancelledCallback;

        DuoAPI.CALIBRATION_TARGET_CALLBACK calibrationTargetCallback;

        DuoAPI.CALIBRATION_POINT_ERROR_CALLBACK calibrationPointErrorCallback;

        DuoAPI.IMAGE_CALLBACK imageCallback;

        /// <summary>
        /// Off-screen canvases, each the size of its picture box, that are redrawn and then
        /// assigned to that box's Image.
        /// </summary>
        Bitmap DrawAreaEyes;
        Bitmap DrawAreaPOG;
        Bitmap DrawAreaTarget;

        /// <summary>
        /// Latest camera frame; kept so the previous frame can be disposed when the next one
        /// replaces it.
        /// </summary>
        Image imageCamera;

        /// <summary>
        /// graphics objects to draw on picure boxes
        /// </summary>
        Graphics gEyes;
        Graphics gPOG;
        Graphics gTarget;

        /// <summary>
        /// Callback for reading live data as defined in ObnoVia.DuoAPI.DATA_CALLBACK
        /// </summary>
        public void fun_dataCallback(long timestamp, float pogX, float pogY, float pogRawX, float pogRawY, int screenWidth, int screenHeight, bool detectedL, bool detectedR, int resWidth, int resHeight, float leftEyeX, float leftEyeY, float leftEyeSize, float rightEyeX, float rightEyeY, float rightEyeSize, float distanceFactor)
        {
            float x, y;
            // The checkbox chooses between the smoothed and the raw gaze point; the re-posted call
            // passes both pairs, so the choice is made again on the UI thread.
            if (cbSmoothing.Checked) { x = pogX; y = pogY; }
            else { x = pogRawX; y = pogRawY; }

            // BeginInvoke queues the same method with the same arguments and returns without
            // waiting, so the calling thread is not blocked; the queued run takes the else branch.
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DuoAPI.DATA_CALLBACK(fun_dataCallback),
                    new object[] { timestamp, pogX, pogY, pogRawX, pogRawY, screenWidth, screenHeight, detectedL, detectedR, resWidth, resHeight, leftEyeX, leftEyeY, leftEyeSize, rightEyeX, rightEyeY, rightEyeSize, distanceFactor });
            }
            else
            {
                // With neither eye found, the text is emptied and both boxes are cleared and given
                // a null image, so they show only their background.
                if (detectedL || detectedR)
                {
                    tbData.Text = "x: " + x + "\r\ny: " + y + "\r\nd: " + distanceFactor.ToString("0.0");

                    gEyes.Clear(Color.White);
                    // Eye coordinates are fractions of the box and the size is scaled by 1000,
                    // e.g. leftEyeX 0.5 in the 149-wide box gives x 74 and leftEyeSize 0.02 gives
                    // a 20 px circle whose top-left corner sits at that point.
                    if (detectedL) { gEyes.FillEllipse(Brushes.Gray, new Rectangle((int)(leftEyeX * this.pbEyes.Size.Width), (int)(leftEyeY * this.pbEyes.Size.Height), (int)(leftEyeSize * 1000), (int)(leftEyeSize * 1000))); }
                    if (detectedR) { gEyes.FillEllipse(Brushes.Gray, new Rectangle((int)(rightEyeX * this.pbEyes.Size.Width), (int)(rightEyeY * this.pbEyes.Size.Height), (int)(rightEyeSize * 1000), (int)(rightEyeSize * 1000))); }
                    pbEyes.Image = DrawAreaEyes;

                    gPOG.Clear(Color.White);
                    // Gaze is scaled from the reported resolution to the box, e.g. x 960 with
                    // resWidth 1920 gives 0.5 × 149 = 74.
                    gPOG.FillEllipse(Brushes.Gray, new Rectangle((int)(x / resWidth * this.pbPOG.Size.Width), (int)(y / resHeight * this.pbPOG.Size.Height), 10, 10));
                    pbPOG.Image = DrawAreaPOG;
                    
                }
                else
                {
                    tbData.Text = "";

                    gEyes.Clear(Color.White);
                    pbEyes.Image = null;

                    gPOG.Clear(Color.White);
                    pbPOG.Image = null;
                }
            }
        }

        /// <summary>
        /// Shows the calibration errors; the caller may be on another thread, so it is re-posted
        /// like the data callback.
        /// </summary>
        public void fun_calibrationResultsCallback(double leftPrecisionError, double leftAccuracyError, double rightPrecisionError, double rightAccuracyError, double combinedPrecisionError, double combinedAccuracyError, bool cancelled)
        {
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DuoAPI.CALIBRATION_RESULTS_CALLBACK(fun_calibrationResultsCallback),
                    new object[] { leftPrecisionError, leftAccuracyError, rightPrecisionError, rightAccuracyError, combinedPrecisionError, combinedAccuracyError, cancelled });
            }
            else
            {
                // Labels pair L, R or C (left, right, combined) with P or A (precision, accuracy).
                tbCalibResults.Text =
                "LP: " + leftPrecisionError + "\r\n" +
                "LA: " + leftAccuracyError + "\r\n" +
                "RP: " + rightPrecisionError + "\r\n" +
                "RA: " + rightAccuracyError + "\r\n" +
                "CP: " + combinedPrecisionError + "\r\n" +
                "CA: " + combinedAccuracyError + "\r\n" +
                "Cancelled: " + cancelled;
            }
        }

        public void fun_calibrationResultsPointsCallback(int nPoints, IntPtr _xCoords, IntPtr _yCoords, IntPtr _leftErrorsPx, IntPtr _rightErrorsPx, IntPtr _combinedErrorsPx, IntPtr _leftErrorsNorm, IntPtr _rightErrorsNorm, IntPtr _combinedErrorsNorm)
        {
            // With no points there is nothing to copy; otherwise each pointer must address nPoints
            // doubles.
            if(nPoints == 0) { return; }

            double[] _arrXCoords = new double[nPoints];
            double[] _arrYCoords = new double[nPoints];

            double[] _arrLeftErrorsPx = new double[nPoints];
            double[] _arrRightErrorsPx = new double[nPoints];
            double[] _arrCombinedErrorsPx = new double[nPoints];

            double[] _arrLeftErrorsNorm = new double[nPoints];
            double[] _arrRightErrorsNorm = new double[nPoints];
            double[] _arrCombinedErrorsNorm = new double[nPoints];

            // Marshal.Copy reads exactly nPoints doubles from each pointer into managed arrays,
            // which keeps the values after the callback returns.
            Marshal.Copy(_xCoords, _arrXCoords, 0, nPoints);
            Marshal.Copy(_yCoords, _arrYCoords, 0, nPoints);

            Marshal.Copy(_leftErrorsPx, _arrLeftErrorsPx, 0, nPoints);
            Marshal.Copy(_rightErrorsPx, _arrRightErrorsPx, 0, nPoints);
            Marshal.Copy(_combinedErrorsPx, _arrCombinedErrorsPx, 0, nPoints);

            Marshal.Copy(_leftErrorsNorm, _arrLeftErrorsNorm, 0, nPoints);
            Marshal.Copy(_rightErrorsNorm, _arrRightErrorsNorm, 0, nPoints);
            Marshal.Copy(_combinedErrorsNorm, _arrCombinedErrorsNorm, 0, nPoints);

            //print all

            for (int i = 0; i < _arrXCoords.Length; i++)
            {
                // All eight groups go to the console on one line, in the order x, y, pixel errors
                // left, right, combined, then normalised errors in the same order, each value at
                // two decimals, e.g. 1.234 prints "1.23 ". No control is touched, so no thread
                // switch is needed.
                Console.Write(_arrXCoords[i].ToString("0.00") + " ");
            }
            for (int i = 0; i < _arrYCoords.Length; i++)
            {
                Console.Write(_arrYCoords[i].ToString("0.00") + " ");
            }

            for (int i = 0; i < _arrLeftErrorsPx.Length; i++)
            {
                Console.Write(_arrLeftErrorsPx[i].ToString("0.00") + " ");
            }
            for (int i = 0; i < _arrRightErrorsPx.Length; i++)
            {
                Console.Write(_arrRightErrorsPx[i].ToString("0.00") + " ");
            }
            for (int i = 0; i < _arrCombinedErrorsPx.Length; i++)
            {
                Console.Write(_arrCombinedErrorsPx[i].ToString("0.00") + " ");
            }

            for (int i = 0; i < _arrLeftErrorsNorm.Length; i++)
            {
                Console.Write(_arrLeftErrorsNorm[i].ToString("0.00") + " ");
            }
            for (int i = 0; i < _arrRightErrorsNorm.Length; i++)
            {
                Console.Write(_arrRightErrorsNorm[i].ToString("0.00") + " ");
            }
            for (int i = 0; i < _arrCombinedErrorsNorm.Length; i++)
            {
                Console.Write(_arrCombinedErrorsNorm[i].ToString("0.00") + " ");
            }

        }

        public void fun_calibrationCancelledCallback()
        {
        }

        public void fun_calibrationTargetCallback(double pointX, double pointY, int screenWidth, int screenHeight, bool fixated)
        {
            // This runs before the thread check, so a call made off the UI thread logs twice: once
            // on arrival and once in the re-posted run.
            Console.WriteLine("Target: " + pointX + " " + pointY + "  " + screenWidth + " " + screenHeight + " " + fixated);
            if (InvokeRequired)
            {
                BeginInvoke(
                    new DuoAPI.CALIBRATION_TARGET_CALLBACK(fun_calibrationTargetCallback),
                    new object[] { pointX, pointY, screenWidth, screenHeight, fixated });
            }
            else
            {

                tbCalibTarget.Text = "x: " + pointX + "\r\ny: " + pointY + "\r\nfixated: " + fixated;

                gTarget.Clear(Color.White);
                // Subtracting 5, half the 10 px diameter, centres the dot on the target, e.g.
                // pointX 960 of 1920 gives 74 − 5 = 69.
                gTarget.FillEllipse(Brushes.Gray, new Rectangle((int)(pointX / screenWidth * this.pbTarget.Size.Width) - 5, (int)(pointY / screenHeight * this.pbTarget.Size.Height) - 5, 10, 10));
                pbTarget.Image = DrawAreaTarget;
            }
        }

        public bool fun_calibrationPointErrorCallback()
        {
            // Returns true only when Retry is chosen, and DuoAPI gets that answer. MessageBox.Show
            // blocks the thread it runs on until the user answers, and with no InvokeRequired
            // check it runs on whichever thread made the call.
            return MessageBox.Show("Retry?", "User not found", MessageBoxButtons.RetryCancel) == DialogResult.Retry;
        }

        public void fun_imageCallback(IntPtr data, int rows, int cols, int channels, long timestamp)
        {
            if (InvokeRequired)
            {
                // The buffer is only valid during this call, so its pixels are copied and the copy
                // is what the UI thread shows.
                byte[] pixels = new byte[channels * cols * rows];
                // Copies channels × cols × rows bytes, e.g. 640 × 480 × 1 = 307200 for a
                // single-channel frame.
                Marshal.Copy(data, pixels, 0, pixels.Length);
                BeginInvoke((MethodInvoker)(() =>
                {
                    // Pinning stops the GC from moving the array while the Bitmap reads it through
                    // the raw address; it is freed only after the nested call has copied the frame
                    // and disposed the bitmap that used the address.
                    GCHandle pinned = GCHandle.Alloc(pixels, GCHandleType.Pinned);
                    fun_imageCallback(pinned.AddrOfPinnedObject(), rows, cols, channels, timestamp);
                    pinned.Free();
                }));
            }
            else
            {
                // The previous frame's GDI+ resources are released before the new one is built, so
                // only the latest frame is held.
                if (imageCamera != null) { imageCamera.Dispose(); }
                // The frame bitmap uses the given buffer as its pixels, so the shown image is a copy
                // of it that outlives the buffer. Stride is channels times cols, e.g. 640 bytes for
                // a 640-wide single-channel frame, and GDI+ requires it to be a multiple of 4.
                Bitmap frame = new Bitmap(cols, rows, channels * cols, PixelFormat.Format8bppIndexed, data);
                ColorPalette pal = frame.Palette;
                // The indexed format's palette is not grey by default; mapping entry j to (j, j,
                // j) shows each byte as its grey level, e.g. 128 as mid grey.
                for (int j = 0; j <= 255; j++)
                {
                    pal.Entries[j] = Color.FromArgb(j, j, j);
                }
                frame.Palette = pal;
                imageCamera = new Bitmap(frame);
                frame.Dispose();
                pbCamera.Image = imageCamera;
            }
        }

        public Test_API()
        {
            // InitializeComponent must run first because setupGui and setupDrawArea read the
            // controls it creates, including the picture box sizes.
            InitializeComponent();
            setupGui();
            setupDrawArea();
        }

        void Test_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping on close means the tracker does not keep running after the form is gone.
            ObnoVia.DuoAPI.stop();
        }

        public void setupGui()
        {
            // Index 0 is the "5" item, so btnStartCalibration_Click always finds a valid index.
            cbCalibPoints.SelectedIndex = 0;
            // Setting the index fires SelectedIndexChanged, so eye control mode is sent to DuoAPI
            // here, before Start.
            cbEyeControl.SelectedIndex = (int)DuoAPI.CONTROLLING_EYE.CONTROL_ANY;
        }

        public void setupDrawArea()
        {
            // Each canvas is 149 × 110, the designer size of its picture box; resizing a box
            // without rebuilding these would leave the drawing at the old size.
            DrawAreaEyes = new Bitmap(pbEyes.Size.Width, pbEyes.Size.Height);
            DrawAreaPOG = new Bitmap(pbPOG.Size.Width, pbPOG.Size.Height);
            DrawAreaTarget = new Bitmap(pbTarget.Size.Width, pbTarget.Size.Height);

            // These Graphics objects live as long as the form and are reused by every callback
            // rather than made per frame.
            gEyes = Graphics.FromImage(DrawAreaEyes);
            gPOG = Graphics.FromImage(DrawAreaPOG);
            gTarget = Graphics.FromImage(DrawAreaTarget);

            gEyes.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            gPOG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            gTarget.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        }

        #region button callbacks

        void btnIsTrackerPresent_Click(object sender, EventArgs e)
        {
            // The leading line break puts the answer on the second line of the 52 px multiline
            // box; the other query buttons do the same.
            tbIsTrackerPresent.Text = "\r\n" + (DuoAPI.trackerIsPresent() ? "True" : "False");
        }

        void btnStart_Click(object sender, EventArgs e)
        {
            // The license is set before start, since start is what reports INVALID_LICENSE.
            DuoAPI.setLicense("YOUR_LICENSE_KEY");
            DuoAPI.START_STATUS res = DuoAPI.start();
            tbStart.Text = "\r\n" + res.ToString();
            switch (res)
            {
                // Callbacks are created and registered only on a successful start.
                case DuoAPI.START_STATUS.START_OK:
                    {
                        dataCallback = new DuoAPI.DATA_CALLBACK (fun_dataCallback);
                        
                        calibrationResultsCallback = new DuoAPI.CALIBRATION_RESULTS_CALLBACK(fun_calibrationResultsCallback);
                        
                        calibrationResultsPointsCallback = new DuoAPI.CALIBRATION_RESULTS_POINTS_CALLBACK (fun_calibrationResultsPointsCallback);
                        
                        calibrationCancelledCallback = new DuoAPI.CALIBRATION_CANCELLED_CALLBACK (fun_calibrationCancelledCallback);
                        
                        calibrationTargetCallback = new DuoAPI.CALIBRATION_TARGET_CALLBACK (fun_calibrationTargetCallback);

                        calibrationPointErrorCallback = new DuoAPI.CALIBRATION_POINT_ERROR_CALLBACK (fun_calibrationPointErrorCallback);

                        imageCallback = new DuoAPI.IMAGE_CALLBACK (fun_imageCallback);

                        DuoAPI.setDataCallback(dataCallback);

                        DuoAPI.setCalibrationResultsCallback(calibrationResultsCallback);

                        DuoAPI.setCalibrationResultsPointsCallback(calibrationResultsPointsCallback);

                        DuoAPI.setCalibrationCancelledCallback(calibrationCancelledCallback);

                        DuoAPI.setCalibrationTargetCallback(calibrationTargetCallback);

                        DuoAPI.setCalibrationPointErrorCallback(calibrationPointErrorCallback);

                        // Start sets the eye control mode that the combo box shows.
                        DuoAPI.setUserEyeControlMode((DuoAPI.CONTROLLING_EYE)cbEyeControl.SelectedIndex);

                        DuoAPI.setImageCallback(imageCallback);

                        break;
                    }
                // Every failure status listed calls stop, so the tracker is not left half started;
                // a status not listed here leads to no action.
                case DuoAPI.START_STATUS.QT_GUI_ERROR:
                    {
                        DuoAPI.stop();
                        break;
                    }
                case DuoAPI.START_STATUS.NO_CAMERA:
                    {
                        DuoAPI.stop();
                        break;
                    }
                case DuoAPI.START_STATUS.CAMERA_IN_USE:
                    {
                        DuoAPI.stop();
                        break;
                    }
                case DuoAPI.START_STATUS.CAMERA_ERROR:
                    {
                        DuoAPI.stop();
                        break;
                    }
                case DuoAPI.START_STATUS.INVALID_LICENSE:
                    {
                        DuoAPI.stop();
                        break;
                    }
            }
        }

        void btnStop_Click(object sender, EventArgs e)
        {
            DuoAPI.stop();
            // Only the start and target boxes are emptied; the other boxes keep their last values.
            tbStart.Text = "";
            tbCalibTarget.Text = "";
        }

        void btnIsEnded_Click(object sender, EventArgs e)
        {
            tbIsEnded.Text = "\r\n" + (DuoAPI.isApplicationEnded() ? "True" : "False");
        }

        void btnLedsOn_Click(object sender, EventArgs e)
        {
            ObnoVia.DuoAPI.switchOnLedLights();
        }

        void btnLedsOff_Click(object sender, EventArgs e)
        {
            ObnoVia.DuoAPI.switchOffLedLights();
        }

        void btnAreLedsOn_Click(object sender, EventArgs e)
        {
            tbAreLedsOn.Text = "\r\n" + (ObnoVia.DuoAPI.areLedLightsOn() ? "True" : "False");
        }

        void btnShowPositioningWindow_Click(object sender, EventArgs e)
        {
            DuoAPI.showPositioningWindow();
        }

        void btnHidePositioningWindow_Click(object sender, EventArgs e)
        {
            DuoAPI.hidePositioningWindow();
        }

        void btnStartCalibration_Click(object sender, EventArgs e)
        {
            // The array repeats the combo items in order, so an index maps to its count, e.g.
            // index 2 gives 16 targets.
            int[] points = { 5, 9, 16 };
            DuoAPI.startCalibration(points[cbCalibPoints.SelectedIndex]);
            DuoAPI.waitForCalibrationToEnd(1);
        }

        void btnRectify_Click(object sender, EventArgs e)
        {
            DuoAPI.startCalibrationRectification();
            DuoAPI.waitForCalibrationToEnd(1);
        }
        void btnImprove_Click(object sender, EventArgs e)
        {
            DuoAPI.startImproveCalibration();
            DuoAPI.waitForCalibrationToEnd(1);
        }

        void cbEyeControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is cast straight to CONTROLLING_EYE, so the item order Left, Right, Any,
            // Both must match the enum order; setupGui likewise uses CONTROL_ANY as an index,
            // which makes "Any" selected only when that value is 2.
            ObnoVia.DuoAPI.setUserEyeControlMode((DuoAPI.CONTROLLING_EYE)cbEyeControl.SelectedIndex);
        }

        private void btnHWID_Click(object sender, EventArgs e)
        {
            tbHWID.Text = "\r\n" + ObnoVia.DuoAPI.getHWNumber();
        }

        private void calibrationParams_ValueChanged(object sender, EventArgs e)
        {
            // Both spinners share this handler, so changing either sends both values. The designer
            // gives each a range of 0.5 to 5 s in 0.1 steps, starting at 2 for travel and 0.5 for
            // fixation, and attaches the handler after setting those values, so DuoAPI receives
            // them only once a spinner changes, e.g. as setCalibrationParameters(2.0, 0.5).
            double travelSeconds = (double)nSetCalibrationTravelParams.Value;
            double fixationSeconds = (double)nSetCalibrationFixationParams.Value;

            DuoAPI.setCalibrationParameters(travelSeconds, fixationSeconds);
        }

        private void cbShowCalibGUI_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox starts checked and the handler runs only on a change, so nothing is
            // sent until the user toggles it.
            ObnoVia.DuoAPI.showCalibrationGUI(cbShowCalibGUI.Checked);
        }

        private void cbShowCalibResults_CheckedChanged(object sender, EventArgs e)
        {
            ObnoVia.DuoAPI.showCalibrationResultsGUI(cbShowCalibResults.Checked);
        }

        private void nSetSmoothing_ValueChanged(object sender, EventArgs e)
        {
            // The spinner has no decimal places and a range of 0 to 15, so the cast passes whole
            // values only.
            ObnoVia.DuoAPI.setSmoothValue((int)nSetSmoothing.Value);
        }

        private void btnCancelCalibration_Click(object sender, EventArgs e)
        {
            ObnoVia.DuoAPI.cancelCalibration();
        }
        #endregion
    }
}
