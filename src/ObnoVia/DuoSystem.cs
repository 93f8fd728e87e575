/*
 * Ties DuoAPI to the mouse. Start launches the API, sends dwell and blink settings and registers
 * callbacks; after that, gaze samples and dwell or blink events from the callback manager move the
 * mouse and click it, but only while EnableMouseMove is on and the click settings allow it. The
 * calibration methods block until the API reports the end, and any exception is turned into a
 * cancelled calibration. Every settings change sends the parameters again, and Dispose stops the
 * API, removes each handler added in the constructor and disposes the mouse manager.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EasyClick_Lite;
using Microsoft.Win32.SafeHandles;

namespace ObnoVia
{
    public class DuoSystem : ISystem, IDisposable
    {
        private readonly SafeHandle handle = new SafeFileHandle(IntPtr.Zero, true);
        private bool disposed;
        private ICallbackManager callbackManager;
        private IDrawingManager drawingManager;
        private MouseManager mouseManager;
        private Settings settings;
        private MainViewInfo mainViewInfo;

        /// <summary>
        /// Null until Start has called DuoAPI.start.
        /// </summary>
        private DuoAPI.START_STATUS? startStatus;
        /// <summary>
        /// False until EnableMouseMove(true) is called; all three event handlers return early while
        /// it is false.
        /// </summary>
        private bool mouseMove;

        public DuoSystem(ICallbackManager callbackManager, IDrawingManager drawingManager, MouseManager mouseManager, Settings settings)
        {
            this.callbackManager = callbackManager;
            this.drawingManager = drawingManager;
            this.mouseManager = mouseManager;
            this.settings = settings;

            // Dispose(true) removes these same subscriptions, so the two lists must stay matched.
            callbackManager.NewDataEvent += Callbacks_NewDataEvent;
            callbackManager.DwellEvent += Callbacks_DwellEvent;
            callbackManager.BlinkEvent += Callbacks_BlinkEvent;

            // Every settings change sends the dwell and blink configuration to the API again.
            settings.valueChangedEvent += SetupApiParameters;
        }

        public int Start()
        {
            try
            {
                startStatus = DuoAPI.start();
                
                // Returns 1 only for START_OK; every other outcome shows a message and returns -1.
                switch (startStatus)
                {
                    case DuoAPI.START_STATUS.START_OK:
                        // Parameters are sent only after a successful start, and the callbacks are
                        // registered after them.
                        SetupApiParameters();
                        callbackManager.SetCallbacks();
                        return 1;
                    case DuoAPI.START_STATUS.CAMERA_IN_USE:
                        MessageBox.Show(LanguageManager.LanguageString("St_error_api_in_use"), LanguageManager.LanguageString("St_error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return -1;
                }
                // Statuses not handled above show their enum name as the message text.
                MessageBox.Show(startStatus.ToString(), LanguageManager.LanguageString("St_error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }
            catch (Exception)
            {
                MessageBox.Show(LanguageManager.LanguageString("St_error_api_unknown"), LanguageManager.LanguageString("St_error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }
        }

        public void RunCalibration(int calibrationTargets)
        {
            try
            {
                // A single target selects rectification; any other count goes to a full
                // calibration unchanged.
                if (calibrationTargets == 1)
                {
                    DuoAPI.startCalibrationRectification();
                }
                else
                {
                    DuoAPI.startCalibration(calibrationTargets);
                }
                // Blocks until the device reports that calibration has ended.
                DuoAPI.waitForCalibrationToEnd(1);
            }
            catch (Exception)
            {
                // A failed run counts as cancelled, so its result is not taken for a calibration.
                DuoCallbackManager().fun_calibrationCancelledCallback();
            }
        }

        public void RunImproveCalibration()
        {
            try
            {
                DuoAPI.startImproveCalibration();
                DuoAPI.waitForCalibrationToEnd(1);
            }
            catch (Exception)
            {
                DuoCallbackManager().fun_calibrationCancelledCallback();
            }
        }

        public void EnableMouseMove(bool mouseMove)
        {
            this.mouseMove = mouseMove;
        }

        public ICallbackManager CallbackManager()
        {
            return callbackManager;
        }

        public IDrawingManager DrawingManager()
        {
            return drawingManager;
        }

        public MouseManager MouseManager()
        {
            return mouseManager;
        }

        public Settings GetSettings()
        {
            return settings;
        }

        public void SetMainViewInfo(Rectangle rect)
        {
            mainViewInfo = new MainViewInfo(rect);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return here, so the API is stopped and the handlers removed only
            // once.
            if (disposed)
                return;

            // The finalizer passes false, which only sets the flag and touches no managed objects.
            if (disposing)
            {
                handle.Dispose();
                try
                {
                    // Exceptions from stop are ignored so the unsubscribing below still runs.
                    DuoAPI.stop();

                }
                catch (Exception)
                {

                }
                callbackManager.NewDataEvent -= Callbacks_NewDataEvent;
                callbackManager.DwellEvent -= Callbacks_DwellEvent;
                callbackManager.BlinkEvent -= Callbacks_BlinkEvent;
                settings.valueChangedEvent -= SetupApiParameters;
                //Remove refences from internal classes
                callbackManager = null;
                // The mouse manager passed to the constructor is disposed here along with this
                // object.
                mouseManager.Dispose();
            }

            disposed = true;
        }

        ~DuoSystem()
        {
            Dispose(false);
        }

        private void SetupApiParameters()
        {
            try
            {
                // Dwell time comes from the mouse settings; any exception from either call is
                // swallowed.
                DuoAPI.setDwellConfiguration(25, settings.Mouse.DwellTime, false);
                // The second blink value is twice the blink time, so a blink time of 300 gives
                // 600.0.
                DuoAPI.setBlinkConfiguration(settings.Mouse.BlinkTime, settings.Mouse.BlinkTime * 2d, false);
            }
            catch (Exception)
            {
                
            }
        }

        private DuoCallbackManager DuoCallbackManager()
        {
            // Yields null when the manager is not a DuoCallbackManager or after Dispose has
            // cleared it, and callers use the result directly.
            return callbackManager as DuoCallbackManager;
        }

        private void Callbacks_NewDataEvent()
        {
            if (!mouseMove)
                return;

            // Samples where neither detectedL nor detectedR is set leave the cursor where it is.
            if (!DuoCallbackManager().LastData.detectedL && !DuoCallbackManager().LastData.detectedR)
                return;
            
            // With smoothing on the pog position is used, otherwise pogRaw.
            PointF p = mouseManager.IsSmoothingEnabled ? new PointF(DuoCallbackManager().LastData.pog.X, DuoCallbackManager().LastData.pog.Y) : 
                new PointF(DuoCallbackManager().LastData.pogRaw.X, DuoCallbackManager().LastData.pogRaw.Y);

            // The int casts truncate toward zero, so 100.7 becomes 100.
            mouseManager.Move(new Point((int)p.X, (int)p.Y));
        }

        private void Callbacks_DwellEvent(Point p)
        {
            if (!mouseMove)
                return;

            if (!settings.Mouse.ClickEnabled)
                return;
            // The blink handler below applies the same checks with Click.blink, so only the click
            // source chosen in the settings can click.
            if (settings.Mouse.ClickMode != Settings.Click.dwell)
                return;
            mouseManager.Click(p);
        }

        private void Callbacks_BlinkEvent(Point p)
        {
            if (!mouseMove)
                return;

            if (!settings.Mouse.ClickEnabled)
                return;
            if (settings.Mouse.ClickMode != Settings.Click.blink)
                return;
            mouseManager.Click(p);
        }
    }
}
