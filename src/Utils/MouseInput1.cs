using System;
using System.Drawing;

namespace Utils
{
    /// <summary>
    /// Moves the system pointer and clicks with the left button where the pointer is.
    /// </summary>
    public class MouseInput1 : IMouseInput
    {
        public void MoveMouse(Point point)
        {
            NativeMethods.SetCursorPos(point.X, point.Y);
        }

        public void LeftClick()
        {
            NativeMethods.mouse_event(NativeMethods.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, UIntPtr.Zero);
            NativeMethods.mouse_event(NativeMethods.MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero);
        }
    }
}
