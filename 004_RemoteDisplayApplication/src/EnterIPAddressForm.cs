/*
 * Builds a small fixed dialog in code with one text box and OK/Cancel buttons. The caller shows it
 * modally and then reads Cancelled and IP. The buttons close the dialog through their DialogResult
 * values, with no click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace RemoteDisplayApplication
{
  /// <summary>
  /// Asks for the instrument's address. Cancelled stays true unless OK is pressed, so closing the
  /// window also cancels.
  /// </summary>
  public class EnterIPAddressForm : System.Windows.Forms.Form
  {
    private TextBox ipTextBox;

    public EnterIPAddressForm()
    {
      Label ipLabel = new Label();
      ipLabel.Text = "Instrument IP address:";
      ipLabel.Location = new Point(12, 12);
      ipLabel.AutoSize = true;

      this.ipTextBox = new TextBox();
      this.ipTextBox.Location = new Point(12, 32);
      this.ipTextBox.Width = 276;

      Button okButton = new Button();
      okButton.Text = "OK";
      okButton.Location = new Point(132, 62);
      // Setting DialogResult on the button makes a click close a modal form with that result.
      okButton.DialogResult = DialogResult.OK;

      Button cancelButton = new Button();
      cancelButton.Text = "Cancel";
      cancelButton.Location = new Point(213, 62);
      cancelButton.DialogResult = DialogResult.Cancel;

      this.Controls.AddRange(new Control[] { ipLabel, this.ipTextBox, okButton, cancelButton });
      // Enter presses OK and Escape presses Cancel.
      this.AcceptButton = okButton;
      this.CancelButton = cancelButton;
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.ShowInTaskbar = false;
      this.ClientSize = new Size(300, 97);
      this.Text = "Remote Display";
    }

    public bool Cancelled
    {
      // Any result other than OK counts as cancelled, including closing the window from its title
      // bar.
      get { return this.DialogResult != DialogResult.OK; }
    }

    public string IP
    {
      get { return this.ipTextBox.Text.Trim(); }
    }
  }
}
