/*
 * A modal dialog that edits the password and instrument restrictions of a SettingsModelImpl. Each
 * time it is shown, it copies the model's values into its controls and loads remembered serial
 * numbers from the user settings into the combo box. Add and Remove edit only the list box. OK
 * checks that at least one serial number is listed or all instruments are allowed, then writes
 * back to the model. It also adds new serial numbers to the remembered list and saves the user
 * settings. Cancel leaves the model unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Model;

namespace WizardSetEditor.Code.ModelViewController.View.Forms
{
    /// <summary>
    /// Edits the protection of an encrypted set: its password and the instruments (by serial
    /// number) that may run it, or all instruments. Shows the settings model's values each time it
    /// opens and writes them back on OK only. Serial numbers once entered are remembered in the
    /// user settings and offered again.
    /// </summary>
    public class EncryptionSettingsForm : Form
    {
        /// <summary>
        /// Must be set before OK is pressed; the OK handler uses it without a null check.
        /// </summary>
        private SettingsModelImpl m_settingsModel;

        private Label m_passWordLabel;
        private TextBox m_passWordTextBox;
        private CheckBox m_allInstrumentsCheckBox;
        private Label m_serialLabel;
        private ComboBox m_serialComboBox;
        private Button m_addSerialButton;
        private ListBox m_serialListBox;
        private Button m_removeSerialButton;
        private Button m_okButton;
        private Button m_cancelButton;

        public EncryptionSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The global parameters that this dialog edits.
        /// </summary>
        public SettingsModelImpl SettingsModel
        {
            get { return m_settingsModel; }
            set { m_settingsModel = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // With no model set, the controls keep whatever they showed before.
            if (Visible && m_settingsModel != null)
            {
                m_passWordTextBox.Text = m_settingsModel.PassWord;
                m_allInstrumentsCheckBox.Checked = m_settingsModel.UseAllSerialNumbers;
                m_serialListBox.Items.Clear();
                foreach (string serial in m_settingsModel.SerialNumbers)
                {
                    m_serialListBox.Items.Add(serial);
                }
                m_serialComboBox.Items.Clear();
                m_serialComboBox.Items.AddRange(RememberedSerials());
                m_serialComboBox.Text = "";
                UpdateSerialControls();
            }
        }

        private static string[] RememberedSerials()
        {
            // Entries are separated by ';' and empty entries are dropped, so "A1;B2;" gives "A1"
            // and "B2" without an empty item from the trailing separator.
            return Properties.Settings.Default.m_instrumentSerials.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void UpdateSerialControls()
        {
            bool restricted = !m_allInstrumentsCheckBox.Checked;
            m_serialComboBox.Enabled = restricted;
            m_addSerialButton.Enabled = restricted;
            m_serialListBox.Enabled = restricted;
            // Remove is enabled only while restricted and while a list item is selected.
            m_removeSerialButton.Enabled = restricted && m_serialListBox.SelectedIndex >= 0;
        }

        private void m_addSerialButton_Click(object sender, EventArgs e)
        {
            string serial = m_serialComboBox.Text.Trim();
            // Blank entries and exact duplicates (the comparison is case-sensitive) are ignored.
            if (serial.Length > 0 && !m_serialListBox.Items.Contains(serial))
            {
                m_serialListBox.Items.Add(serial);
            }
            // The box is cleared even when nothing was added.
            m_serialComboBox.Text = "";
        }

        private void m_removeSerialButton_Click(object sender, EventArgs e)
        {
            if (m_serialListBox.SelectedIndex >= 0)
            {
                m_serialListBox.Items.RemoveAt(m_serialListBox.SelectedIndex);
            }
            UpdateSerialControls();
        }

        private void m_okButton_Click(object sender, EventArgs e)
        {
            // Returning without setting DialogResult leaves the dialog open so the user can fix
            // the entry.
            if (!m_allInstrumentsCheckBox.Checked && m_serialListBox.Items.Count == 0)
            {
                MessageBox.Show("Please add at least one Instrument Serial Number, or allow all Instruments.",
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_settingsModel.PassWord = m_passWordTextBox.Text;
            m_settingsModel.UseAllSerialNumbers = m_allInstrumentsCheckBox.Checked;
            // The model's list is rebuilt from the list box, and the serial numbers are kept even
            // when all instruments are allowed.
            m_settingsModel.SerialNumbers.Clear();
            List<string> remembered = new List<string>(RememberedSerials());
            foreach (string serial in m_serialListBox.Items)
            {
                m_settingsModel.SerialNumbers.Add(serial);
                if (!remembered.Contains(serial))
                {
                    remembered.Add(serial);
                }
            }
            // Entries are written ';'-separated with a trailing ';', the form that
            // RememberedSerials reads back. Entries are only added, never removed.
            Properties.Settings.Default.m_instrumentSerials = string.Join(";", remembered.ToArray()) + ";";
            Properties.Settings.Default.Save();
            // Setting DialogResult closes the modal dialog. The OK button has no DialogResult of
            // its own, so only this handler closes the dialog with OK, and only after the check
            // passes.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Creates and lays out the controls in code and wires their events. The check box and list
        /// selection refresh the enabled states, and Cancel closes the dialog through its
        /// DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_passWordLabel = new Label();
            this.m_passWordTextBox = new TextBox();
            this.m_allInstrumentsCheckBox = new CheckBox();
            this.m_serialLabel = new Label();
            this.m_serialComboBox = new ComboBox();
            this.m_addSerialButton = new Button();
            this.m_serialListBox = new ListBox();
            this.m_removeSerialButton = new Button();
            this.m_okButton = new Button();
            this.m_cancelButton = new Button();
            this.SuspendLayout();
            // 
            // m_passWordLabel
            // 
            this.m_passWordLabel.AutoSize = true;
            this.m_passWordLabel.Location = new System.Drawing.Point(12, 15);
            this.m_passWordLabel.Text = "Password";
            // 
            // m_passWordTextBox
            // 
            this.m_passWordTextBox.Location = new System.Drawing.Point(130, 12);
            this.m_passWordTextBox.MaxLength = 32;
            this.m_passWordTextBox.Name = "m_passWordTextBox";
            this.m_passWordTextBox.Size = new System.Drawing.Size(200, 20);
            this.m_passWordTextBox.UseSystemPasswordChar = true;
            // 
            // m_allInstrumentsCheckBox
            // 
            this.m_allInstrumentsCheckBox.Location = new System.Drawing.Point(12, 44);
            this.m_allInstrumentsCheckBox.Name = "m_allInstrumentsCheckBox";
            this.m_allInstrumentsCheckBox.Size = new System.Drawing.Size(318, 22);
            this.m_allInstrumentsCheckBox.Text = "Allow all Instruments";
            this.m_allInstrumentsCheckBox.CheckedChanged += delegate { UpdateSerialControls(); };
            // 
            // m_serialLabel
            // 
            this.m_serialLabel.AutoSize = true;
            this.m_serialLabel.Location = new System.Drawing.Point(12, 77);
            this.m_serialLabel.Text = "Instrument Serial No.";
            // 
            // m_serialComboBox
            // 
            this.m_serialComboBox.Location = new System.Drawing.Point(130, 74);
            this.m_serialComboBox.Name = "m_serialComboBox";
            this.m_serialComboBox.Size = new System.Drawing.Size(119, 21);
            // 
            // m_addSerialButton
            // 
            this.m_addSerialButton.Location = new System.Drawing.Point(255, 73);
            this.m_addSerialButton.Name = "m_addSerialButton";
            this.m_addSerialButton.Size = new System.Drawing.Size(75, 23);
            this.m_addSerialButton.Text = "Add";
            this.m_addSerialButton.Click += new EventHandler(this.m_addSerialButton_Click);
            // 
            // m_serialListBox
            // 
            this.m_serialListBox.Location = new System.Drawing.Point(130, 102);
            this.m_serialListBox.Name = "m_serialListBox";
            this.m_serialListBox.Size = new System.Drawing.Size(119, 95);
            this.m_serialListBox.SelectedIndexChanged += delegate { UpdateSerialControls(); };
            // 
            // m_removeSerialButton
            // 
            this.m_removeSerialButton.Location = new System.Drawing.Point(255, 102);
            this.m_removeSerialButton.Name = "m_removeSerialButton";
            this.m_removeSerialButton.Size = new System.Drawing.Size(75, 23);
            this.m_removeSerialButton.Text = "Remove";
            this.m_removeSerialButton.Click += new EventHandler(this.m_removeSerialButton_Click);
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(174, 212);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.Text = "OK";
            this.m_okButton.Click += new EventHandler(this.m_okButton_Click);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.DialogResult = DialogResult.Cancel;
            this.m_cancelButton.Location = new System.Drawing.Point(255, 212);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_cancelButton.Text = "Cancel";
            // 
            // EncryptionSettingsForm
            // 
            this.AcceptButton = this.m_okButton;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new System.Drawing.Size(342, 247);
            this.Controls.Add(this.m_passWordLabel);
            this.Controls.Add(this.m_passWordTextBox);
            this.Controls.Add(this.m_allInstrumentsCheckBox);
            this.Controls.Add(this.m_serialLabel);
            this.Controls.Add(this.m_serialComboBox);
            this.Controls.Add(this.m_addSerialButton);
            this.Controls.Add(this.m_serialListBox);
            this.Controls.Add(this.m_removeSerialButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EncryptionSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Encryption Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
