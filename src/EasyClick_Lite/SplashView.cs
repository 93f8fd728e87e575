using System;
using System.Windows.Forms;

namespace EasyClick_Lite {
    /// <summary>
    /// Shows the splash image, centred and without border, and closes itself after two seconds.
    /// </summary>
    public partial class SplashView : Form {

        public SplashView() {
            InitializeComponent();
        }

        private void closeTimer_Tick(object sender, EventArgs e) {
            closeTimer.Stop();
            Close();
        }
    }
}
