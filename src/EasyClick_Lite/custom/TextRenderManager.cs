using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyClick_Lite.custom {
    /// <summary>
    /// Gives all the controls of a collection one font size: the largest at which every control's
    /// text fits its control.
    /// </summary>
    public class TextRenderManager {

        private Control.ControlCollection controls;

        public TextRenderManager(Control.ControlCollection controls) {
            this.controls = controls;
        }

        public void SetAllControlsSameTextSize() {
            float size = float.MaxValue;
            foreach (Control c in controls) {
                size = Math.Min(size, FittingSize(c));
            }

            foreach (Control c in controls) {
                c.Font = new Font(c.Font.FontFamily, size);
            }
        }

        /// <summary>
        /// Starts at Height / 6.5 and drops 1 pt until the text is narrower than the control less
        /// 10 px, as MainView.AdjustTextToControl does. An empty text fits at the start size.
        /// </summary>
        private static float FittingSize(Control control) {
            float size = (Int32)(control.Height / 6.5);
            using (Graphics g = control.CreateGraphics()) {
                while (size > 1 && g.MeasureString(control.Text, new Font(control.Font.FontFamily, size), control.Width * 2).Width >= control.Width - 10) {
                    size--;
                }
            }
            return size;
        }
    }
}
