using System.Windows.Forms;

namespace EasyClick_Lite {
    /// <summary>
    /// Asks a question: OK returns DialogResult.OK, Cancel returns DialogResult.Cancel.
    /// </summary>
    public partial class DialogAcceptCancel : Form {

        public DialogAcceptCancel(string message, string title) {
            InitializeComponent();

            this.lb_message.Text = message;
            this.Text = title;
            this.bt_ok.Text = LanguageManager.LanguageString("St_ok");
            this.bt_cancel.Text = LanguageManager.LanguageString("St_cancel");
        }
    }
}
