using System;
using System.Drawing;

namespace ObnoVia
{
    public interface ICallbackManager
    {
        event Action NewDataEvent;
        event Action NewCalibrationResultsPointsEvent;
        event Action CalibrationCancelledEvent;
        event Action<Point> DwellEvent;
        event Action<Point> BlinkEvent;

        void SetCallbacks();
    }
}
