using System.Drawing;

namespace ObnoVia
{
    /// <summary>
    /// The screen rectangle of the main bar, as DuoSystem.SetMainViewInfo receives it.
    /// </summary>
    public class MainViewInfo
    {
        public Rectangle Rect;

        public MainViewInfo(Rectangle rect)
        {
            Rect = rect;
        }
    }
}
