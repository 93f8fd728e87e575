using System.Drawing;

namespace Utils
{
    public interface IMouseInput
    {
        void MoveMouse(Point point);
        void LeftClick();
    }
}
