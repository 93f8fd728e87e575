using System;
using System.Runtime.InteropServices;

namespace Utils
{
    /// <summary>
    /// Low-level mouse hook that raises MouseMove, on the hook's own thread, for every pointer move.
    /// </summary>
    public class globalMouseHook1 : IMouseHook
    {
        public event NativeMethods.MouseHookCallback MouseMove;

        /// <summary>
        /// Kept in a field so the delegate lives as long as the native hook holds it.
        /// </summary>
        private NativeMethods.LowLevelHookProc hookProc;
        private IntPtr hookId = IntPtr.Zero;

        public void SetHook()
        {
            hookProc = HookProc;
            hookId = NativeMethods.SetLowLevelHook(NativeMethods.WH_MOUSE_LL, hookProc);
        }

        public void CleanHook()
        {
            NativeMethods.UnhookWindowsHookEx(hookId);
            hookId = IntPtr.Zero;
        }

        private IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && (int)wParam == NativeMethods.WM_MOUSEMOVE)
            {
                MouseMove?.Invoke(Marshal.PtrToStructure<NativeMethods.MSLLHOOKSTRUCT>(lParam));
            }
            return NativeMethods.CallNextHookEx(hookId, nCode, wParam, lParam);
        }
    }
}
