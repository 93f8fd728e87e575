/*
 * Moves the pointer and clicks on behalf of the tracker, but pauses both while the physical mouse
 * is in use. A low-level mouse hook reports each move. A move with zero flags sets the
 * interruption flag and restarts a two-second timer, and when the timer fires the flag clears.
 * Move and Click also drop any point outside the primary screen. StartMouseHook must run for
 * interruptions to be detected, and Dispose unhooks and stops the timer.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Utils;

namespace ObnoVia
{
    public class MouseManager
    {
        IMouseInput mouseInput;
        System.Timers.Timer interruptionTimer;
        IMouseHook mouseHook;

        bool isPhysicalMouseInterruption;
        public bool IsSmoothingAvailable { get; private set; }
        public bool IsSmoothingEnabled { get; set; }
        public int SmoothingValue { get; set; }

        public MouseManager(IMouseInput mouseInput, IMouseHook mouseHook, bool smoothingAvailable = true, bool enableSmoothing = true, int smoothing = 1)
        {
            this.mouseInput = mouseInput;
            this.mouseHook = mouseHook;
            IsSmoothingAvailable = smoothingAvailable;
            IsSmoothingEnabled = enableSmoothing;
            SmoothingValue = smoothing;

            isPhysicalMouseInterruption = false;
            interruptionTimer = new System.Timers.Timer();
            // The interval is in milliseconds, so gaze control resumes 2 s after the last physical
            // move.
            interruptionTimer.Interval = 2000;
            interruptionTimer.Elapsed += InterruptionTimer_Elapsed;
        }

        public void Dispose()
        {
            interruptionTimer.Elapsed -= InterruptionTimer_Elapsed;

            if (mouseHook != null)
            {
                mouseHook.CleanHook();
            }

            if (interruptionTimer != null)
            {
                interruptionTimer.Stop();
            }
        }

        public void StartMouseHook()
        {
            mouseHook.MouseMove += new Utils.NativeMethods.MouseHookCallback(Mhook_MouseMove);
            mouseHook.SetHook();
        }

        public void Move(Point point)
        {
            if (!Screen.PrimaryScreen.Bounds.Contains(point))
            {
                return;
            }

            if (isPhysicalMouseInterruption)
            {
                return;
            }

            mouseInput.MoveMouse(point);
        }

        public void Click(Point point)
        {
            if (!Screen.PrimaryScreen.Bounds.Contains(point))
            {
                return;
            }

            if (isPhysicalMouseInterruption)
            {
                return;
            }

            // LeftClick takes no point, so the click lands wherever the pointer is now; the point
            // only decides whether the click happens.
            mouseInput.LeftClick();
        }

        public void SetSmoothing(bool enabled, int value)
        {
            IsSmoothingEnabled = enabled;
            SmoothingValue = value;
        }

        /// <summary>
        /// Runs on a thread-pool thread. Stopping the timer keeps it from firing again every
        /// interval until the next physical move restarts it.
        /// </summary>
        private void InterruptionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            isPhysicalMouseInterruption = false;
            if (interruptionTimer != null)
            {
                interruptionTimer.Stop();
            }
        }

        private void Mhook_MouseMove(NativeMethods.MSLLHOOKSTRUCT mouseStruct)
        {
            // A nonzero flags value marks the event as injected or otherwise not a plain hardware
            // move, so only hardware moves pause gaze control.
            if (!mouseStruct.flags.Equals(0u))
            {
                return;
            }
            isPhysicalMouseInterruption = true;
            if (interruptionTimer != null)
            {
                // Start alone leaves a running timer as it is, so it is stopped first to count the
                // interval again from this move.
                interruptionTimer.Stop();
                interruptionTimer.Start();
            }
        }
    }
}
