using System;
using System.Drawing;

namespace ObnoVia
{
    public interface ISystem : IDisposable
    {
        int Start();
        void RunCalibration(int calibrationTargets);
        void RunImproveCalibration();
        void EnableMouseMove(bool mouseMove);
        ICallbackManager CallbackManager();
        IDrawingManager DrawingManager();
        MouseManager MouseManager();
        Settings GetSettings();
        void SetMainViewInfo(Rectangle rect);
    }
}
