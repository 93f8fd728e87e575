using System.Drawing;
using System.Windows.Forms;

namespace ObnoVia
{
    public interface IDrawingManager
    {
        void SetUpPositioningDrawingArea(Control control, PictureBox pbDrawing);
        void SetUpCalibrationDrawingArea(Control control, PictureBox pbDrawing, Label lbInfo);
        void CleanUI();
        void DrawPositioning(ISystem trackingSystem);
        void DrawCalibrationResults(ISystem trackingSystem, int calibrationPoints);
        void DrawDetectionFeedback(ISystem trackingSystem, Button b, Bitmap good, Bitmap bad);
    }
}
