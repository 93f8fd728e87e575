using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Utils
{
    /// <summary>
    /// Low-level keyboard hook for the keys in HookedKeys. The events are raised on the thread that
    /// created the hook, and a key whose handler sets Handled is swallowed.
    /// </summary>
    public class globalKeyboardHook
    {
        public List<Keys> HookedKeys = new List<Keys>();

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        private readonly SynchronizationContext context;
        private readonly NativeMethods.LowLevelHookProc hookProc;
        private IntPtr hookId;

        public globalKeyboardHook()
        {
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            hookProc = HookProc;
            hookId = NativeMethods.SetLowLevelHook(NativeMethods.WH_KEYBOARD_LL, hookProc);
        }

        public void unhook()
        {
            NativeMethods.UnhookWindowsHookEx(hookId);
            hookId = IntPtr.Zero;
        }

        private IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // The first field of KBDLLHOOKSTRUCT is the virtual key code.
            Keys key = (Keys)Marshal.ReadInt32(lParam);
            if (nCode >= 0 && HookedKeys.Contains(key))
            {
                int message = (int)wParam;
                KeyEventHandler handler = message == NativeMethods.WM_KEYDOWN || message == NativeMethods.WM_SYSKEYDOWN ? KeyDown
                    : message == NativeMethods.WM_KEYUP || message == NativeMethods.WM_SYSKEYUP ? KeyUp : null;
                KeyEventArgs args = new KeyEventArgs(key);
                if (handler != null)
                {
                    context.Send(_ => handler(this, args), null);
                }
                if (args.Handled)
                {
                    return (IntPtr)1;
                }
            }
            return NativeMethods.CallNextHookEx(hookId, nCode, wParam, lParam);
        }
    }
}
