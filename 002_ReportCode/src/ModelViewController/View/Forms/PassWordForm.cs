/*
 * Shows a fixed-size modal dialog that asks for a password with masked input and returns the typed
 * text through a ref parameter. The static ShowDialog overloads build the prompt, then create,
 * show and dispose the form. The text is copied out only when the dialog closes with OK. The
 * constructor runs InitializeComponent first, so the label exists before its text is set.
 */
using System;
using System.Windows.Forms;

namespace Report.Code.ModelViewController.View.Forms
{
    /// <summary>
    /// Modal prompt for the password of a protected file. Serves the report program (dataset
    /// files) and the Wizard Set Editor (encrypted measurement sets).
    /// </summary>
    public class PassWordForm : Form
    {
        private Label m_promptLabel;
        private TextBox m_passWordTextBox;
        private Button m_okButton;
        private Button m_cancelButton;

        public PassWordForm(string prompt)
        {
            InitializeComponent();
            m_promptLabel.Text = prompt;
        }

        /// <summary>
        /// Asks for a password. On OK the typed text is returned in password; otherwise password
        /// is left as it was.
        /// </summary>
        public static DialogResult ShowDialog(ref string password)
        {
            return ShowDialog(null, ref password);
        }

        /// <summary>
        /// Asks for the password of the named file.
        /// </summary>
        public static DialogResult ShowDialog(string fileName, ref string password)
        {
            string prompt = "Password:";
            if (!String.IsNullOrEmpty(fileName))
            {
                // Only the file name part of the path is shown, so C:\data\set.dat gives "Password
                // for set.dat:". A prompt too long for the label is cut with an ellipsis.
                prompt = "Password for " + System.IO.Path.GetFileName(fileName) + ":";
            }
            using (PassWordForm form = new PassWordForm(prompt))
            {
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The text is read inside the using block, before the form is disposed. Cancel
                    // or closing the window leaves the caller's value untouched.
                    password = form.m_passWordTextBox.Text;
                }
                return result;
            }
        }

        private void InitializeComponent()
        {
            this.m_promptLabel = new Label();
            this.m_passWordTextBox = new TextBox();
            this.m_okButton = new Button();
            this.m_cancelButton = new Button();
            this.SuspendLayout();
            this.m_promptLabel.AutoEllipsis = true;
            this.m_promptLabel.Location = new System.Drawing.Point(12, 12);
            this.m_promptLabel.Size = new System.Drawing.Size(276, 16);
            this.m_passWordTextBox.Location = new System.Drawing.Point(12, 32);
            this.m_passWordTextBox.Name = "m_passWordTextBox";
            this.m_passWordTextBox.Size = new System.Drawing.Size(276, 20);
            this.m_passWordTextBox.UseSystemPasswordChar = true;
            this.m_okButton.DialogResult = DialogResult.OK;
            this.m_okButton.Location = new System.Drawing.Point(132, 64);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.Text = "OK";
            this.m_cancelButton.DialogResult = DialogResult.Cancel;
            this.m_cancelButton.Location = new System.Drawing.Point(213, 64);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_cancelButton.Text = "Cancel";
            this.AcceptButton = this.m_okButton;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new System.Drawing.Size(300, 99);
            this.Controls.Add(this.m_promptLabel);
            this.Controls.Add(this.m_passWordTextBox);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassWordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
