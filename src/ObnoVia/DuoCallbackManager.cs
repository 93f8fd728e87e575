using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ObnoVia
{
    public class DuoCallbackManager : ICallbackManager
    {
        #region Callbacks
        public event Action NewDataEvent;
        public event Action NewCalibrationResultsPointsEvent;
        public event Action CalibrationCancelledEvent;
        /// <summary>
        /// Dwell and blink points are already scaled to the primary screen when these events fire.
        /// </summary>
        public event Action<Point> DwellEvent;
        public event Action<Point> BlinkEvent;


        /// <summary>
        /// The delegates are kept in fields so the garbage collector does not free them while
        /// native code still holds their pointers.
        /// </summary>
        DuoAPI.DATA_CALLBACK dataCallback;
        DuoAPI.CALIBRATION_RESULTS_POINTS_CALLBACK calibrationResultsPointsCallback;
        DuoAPI.CALIBRATION_CANCELLED_CALLBACK calibrationCancelledCallback;
        DuoAPI.DWELL_CALLBACK dwellCallback;
        DuoAPI.BLINK_CALLBACK blinkCallback;
        #endregion


        public struct Data
        {
            public PointF pog;
            public PointF pogRaw;
            public PointF leftEye;
            public PointF rightEye;
            public bool detectedL;
            public bool detectedR;
            public float distanceFactor;
            public Data(bool detectedL, bool detectedR, PointF pog, PointF pogRaw, PointF leftEye, PointF rightEye, float distanceFactor)
            {
                this.pog = pog;
                this.pogRaw = pogRaw;
                this.detectedL = detectedL;
                this.detectedR = detectedR;
                this.leftEye = leftEye;
                this.rightEye = rightEye;
                this.distanceFactor = distanceFactor;
            }
        }

        private readonly object lastDataLock = new object();
        private DuoCallbackManager.Data lastData;

        /// <summary>
        /// Read and replaced under a lock, so no reader sees a sample half written.
        /// </summary>
        public DuoCallbackManager.Data LastData { get { lock (lastDataLock) return lastData; } private set { lock (lastDataLock) lastData = value; } }

        public struct CalibrationResultsPoints
        {

            public int nPoints;
            /// <summary>
            /// Vector de desviaciones medias en píxeles ignorando las muestras perdidas. Sólo con datos del ojo izquierdo.
            /// </summary>
            public double[] _leftErrorsPx;
            /// <summary>
            /// Vector de desviaciones medias en píxeles ignorando las muestras perdidas. Sólo con datos del ojo derecho.
            /// </summary>
            public double[] _rightErrorsPx;
            /// <summary>
            /// Vector de desviaciones medias en píxeles ignorando las muestras perdidas. Con datos de ambos ojos.
            /// </summary>
            public double[] _combinedErrorsPx;

            public CalibrationResultsPoints(int nPoints, double[] _leftErrorsPx, double[] _rightErrorsPx, double[] _combinedErrorsPx)
            {
                this.nPoints = nPoints;
                this._leftErrorsPx = _leftErrorsPx;
                this._rightErrorsPx = _rightErrorsPx;
                this._combinedErrorsPx = _combinedErrorsPx;
            }
        }

        public CalibrationResultsPoints LastCalibrationResultsPoints { get; private set; }

        public bool IsLastCalibrationCancelled { get; private set; }

        public DuoCallbackManager()
        {
        }

        /// <summary>
        /// Función que asigna los callbacks necesarios a funciones internas y lógica necesaria extra.
        /// </summary>
        public void SetCallbacks()
        {
            // The delegates must be stored in the fields before they are registered; see the note
            // on the fields.
            dataCallback = new DuoAPI.DATA_CALLBACK(fun_dataCallback);
            calibrationResultsPointsCallback = new DuoAPI.CALIBRATION_RESULTS_POINTS_CALLBACK(fun_calibrationResultsPointsCallback);
            calibrationCancelledCallback = new DuoAPI.CALIBRATION_CANCELLED_CALLBACK(fun_calibrationCancelledCallback);
            dwellCallback = new DuoAPI.DWELL_CALLBACK(fun_dwellCallback);
            blinkCallback = new DuoAPI.BLINK_CALLBACK(fun_blinkCallback);

            DuoAPI.setDataCallback(dataCallback);
            DuoAPI.setCalibrationResultsPointsCallback(calibrationResultsPointsCallback);
            DuoAPI.setCalibrationCancelledCallback(calibrationCancelledCallback);
            DuoAPI.setDwellCallback(dwellCallback);
            DuoAPI.setBlinkCallback(blinkCallback);
        }

        #region Callbacks.

        /// <summary>
        /// This data callback conveys the instantaneous data stream from all Duo Tracker units. Use this callback to indentify if the user's eyes were identified by the Duo Tracker. 
        /// </summary>
        public void fun_dataCallback(
          long timestamp,
          float pogX,
          float pogY,
          float pogRawX,
          float pogRawY,
          int screenWidth,
          int screenHeight,
          bool detectedL,
          bool detectedR,
          int resWidth,
          int resHeight,
          float leftEyeX,
          float leftEyeY,
          float leftEyeSize,
          float rightEyeX,
          float rightEyeY,
          float rightEyeSize,
          float distanceFactor)
        {
            // LastData is replaced whole on the native callback thread, in the order the samples
            // come, and the handlers then run on a new thread.
            LastData = new Data(detectedL, detectedR,
                            new PointF(Screen.PrimaryScreen.Bounds.Width * pogX / screenWidth, Screen.PrimaryScreen.Bounds.Height * pogY / screenHeight),
                            new PointF(Screen.PrimaryScreen.Bounds.Width * pogRawX / screenWidth, Screen.PrimaryScreen.Bounds.Height * pogRawY / screenHeight),
                            new PointF(leftEyeX, leftEyeY),
                            new PointF(rightEyeX, rightEyeY),
                            distanceFactor);

            new Thread(() =>
            {
                NewDataEvent?.Invoke();
            }).Start();
        }

        /// <summary>
        /// Este callback proporciona los errores medios de la última calibración. El conjunto de datos representa la diferencia en tre la ubicación de las miradas determinadas a partir de los ojos izquierdo y derecho para cada punto de calibración.
        /// </summary>
        /// <param name="nPoints">El n de puntos de calibración del último proceso</param>
        /// <param name="_xCoords">Coordenadas X en pixeles usadas como objetivo de calibracion</param>
        /// <param name="_yCoords">Coordanedas Y en pixeles usadas como objetivo de calibracion</param>
        public void fun_calibrationResultsPointsCallback(
            int nPoints,
            IntPtr _xCoords,
            IntPtr _yCoords,
            IntPtr _leftErrorsPx,
            IntPtr _rightErrorsPx,
            IntPtr _combinedErrorsPx,
            IntPtr _leftErrorsNorm,
            IntPtr _rightErrorsNorm,
            IntPtr _combinedErrorsNorm
            )
        {
            // A new result clears the cancelled state that DrawCalibrationResults checks.
            IsLastCalibrationCancelled = false;

            double[] leftErrorsPx = new double[nPoints];
            double[] rightErrorsPx = new double[nPoints];
            double[] combinedErrorsPx = new double[nPoints];
            // The native arrays are copied into managed ones here, so the stored results do not
            // depend on the native buffers later.
            Marshal.Copy(_leftErrorsPx, leftErrorsPx, 0, nPoints);
            Marshal.Copy(_rightErrorsPx, rightErrorsPx, 0, nPoints);
            Marshal.Copy(_combinedErrorsPx, combinedErrorsPx, 0, nPoints);

            LastCalibrationResultsPoints = new CalibrationResultsPoints(nPoints, leftErrorsPx, rightErrorsPx, combinedErrorsPx);

            NewCalibrationResultsPointsEvent?.Invoke();
        }

        public void fun_calibrationCancelledCallback()
        {
            // The earlier result points are kept; only this flag marks them as stale.
            IsLastCalibrationCancelled = true;
            CalibrationCancelledEvent?.Invoke();
        }

        public void fun_dwellCallback(
            int pointX,
            int pointY,
            int screenWidth,
            int screenHeight
            )
        {
            new Thread(() =>
            {
                DwellEvent?.Invoke(
                    new Point(
                        Screen.PrimaryScreen.Bounds.Width * pointX / screenWidth,
                        Screen.PrimaryScreen.Bounds.Height * pointY / screenHeight));
            }).Start();
        }

        public void fun_blinkCallback(
            int pointX,
            int pointY,
            int screenWidth,
            int screenHeight
            )
        {
            new Thread(() =>
            {
                BlinkEvent?.Invoke(
                    new Point(
                        Screen.PrimaryScreen.Bounds.Width * pointX / screenWidth,
                        Screen.PrimaryScreen.Bounds.Height * pointY / screenHeight));
            }).Start();
        }
        #endregion
    }
}
