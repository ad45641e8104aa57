/*
 * Collects the global settings of a measurement set (name, description, display font, default
 * calibration, encryption, step options and the cable model and length) and exposes its child
 * controls through properties so other code can fill and read them. CheckFields validates the name
 * and cable length, showing a warning box and stopping at the first failure. Browse, Clear and
 * font selection are forwarded to the wizard controller reached through IControllers. The
 * controller's font-changed event, once subscribed by RegisterCallbacks, restyles the description
 * box. The cable length box strips non-digits while the user types.
 */
using System;
using System.Text;
using System.Windows.Forms;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.Util;
using System.IO;
using WizardSetEditor.Code.ModelViewController.Controller;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.ModelViewController.View.Forms;
using WizardSetEditor.Code.ModelViewController.Model;

namespace WizardSetEditor.Code.UserControls
{
   public partial class GlobalParamsUserControl : System.Windows.Forms.UserControl
   {
      private IControllers m_controllers;
      /// <summary>
      /// Created once in the constructor and reused, so values entered in the settings dialog stay
      /// on this instance between openings and can be read back through EncryptionSettings.
      /// </summary>
      private EncryptionSettingsForm m_encryptionSettingsForm;

      public ComboBox FontComboBox
      {
         get { return m_fontComboBox; }
      }

      public GlobalParamsUserControl()
      {
         InitializeComponent();
         m_encryptionSettingsForm = new EncryptionSettingsForm();
      }

      /// <summary>
      /// Each call adds another subscription, so calling this twice makes CustomFontChanged run
      /// twice per event.
      /// </summary>
      public void RegisterCallbacks()
      {
        IControllers.GetIWizardController().FontChangedEvent += new FontChangedDelegate(CustomFontChanged);
      }

      /// <summary>
      /// Only the description box takes the chosen font; the other text boxes keep their designer
      /// font.
      /// </summary>
      public void CustomFontChanged(CustomFont customFont)
      {
         DescTextBox.Font = customFont.Font;
      }

      public ComboBox CalibrationComboBox
      {
         get { return m_calibrationComboBox; }
      }

      public TextBox CableLengthTextBox
      {
         get { return m_cableLengthTextBox; }
      }

      public TextBox CableModelTextBox
      {
         get { return m_cableModelTextBox; }
      }

      public TextBox DescTextBox
      {
         get { return m_descTextBox; }
      }

      public TextBox MeasSetTextBox
      {
         get { return m_measSetTextBox; }
      }

      public CheckBox EncryptionEnabledCheckBox
      {
         get { return m_encryptionCheckBox; }
      }

      public CheckBox SkipAndFinishMeasCheckBox
      {
         get { return m_skipAndFinishMeasCheckBox; }
      }

      public CheckBox VarNrOfMeasCheckBox
      {
         get { return m_varNrOfMeasCheckBox; }
      }

      public CheckBox ChangeCableModelCheckBox
      {
         get { return m_changeCableModelCheckBox; }
      }

      public Button ShowEncryptionSettingButton
      {
         get { return m_encryptionSettingsButton; }
      }

      public EncryptionSettingsForm EncryptionSettings
      {
        get { return m_encryptionSettingsForm; }
      }

      /// <summary>
      /// Runs the checks in order (empty name, name characters, cable length), skipping the later
      /// ones once one fails, so the user sees at most one warning. A name of only spaces is not
      /// empty and passes the first check.
      /// </summary>
      public bool CheckFields()
      {
         bool bSuccess = true;
         if (MeasSetTextBox.Text.CompareTo("") == 0)
         {
            bSuccess = false;
            MessageBox.Show("The Measurement Set Name is Invalid.",
                            "Warning",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
         }
         if (bSuccess && !MeasSetNameValidate())
         {
            bSuccess = false;
         }
         if (bSuccess && !CableLengthValidate())
         {
            bSuccess = false;
         }
         return bSuccess;
      }

      /// <summary>
      /// An empty box is accepted because the cable length is optional. Otherwise the value must
      /// parse and lie within 3 to 1500 inclusive: "3" and "1500" pass, "2" and "1501" fail, and
      /// the box is selected so the user can correct it.
      /// </summary>
      private bool CableLengthValidate()
      {
         bool bSuccess = true;
         string strCableLength = m_cableLengthTextBox.Text;
         float floatCableLength = 0;
         bool convertSucceeded = float.TryParse( strCableLength, out floatCableLength);
         
         WizardErrorProvider errorProvider = Core.Instance().ErrorProvider;

         if (strCableLength.CompareTo("") != 0)
         {
            if (!convertSucceeded)
            {
               bSuccess = false;
               m_cableLengthTextBox.Select();
               MessageBox.Show("Only Numeric Input allowed in this Field",
                               "Warning",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);

            }
            else if (floatCableLength < 3 || floatCableLength > 1500)
            {
               bSuccess = false;
               m_cableLengthTextBox.Select();
               string strMessage = "Entered Cable Length: " + strCableLength + " does not fit in range [3, 1500] meters.";
               MessageBox.Show(strMessage,
                               "Warning",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
            }
         }
         return bSuccess;
      }

      private bool MeasSetNameValidate()
      {

         bool bSuccess = true;
         // The rejected set is the system's invalid file name characters plus a comma.
         char[] invalidPathChars = Path.GetInvalidFileNameChars();
         char[] invalidChars = new char[invalidPathChars.Length + 1];
         Array.Copy(invalidPathChars, invalidChars, invalidPathChars.Length);
         invalidChars[invalidChars.Length - 1] = ',' ;
         string strMeasSetName = MeasSetTextBox.Text;
         
         // The first pass rejects any character above 127 and stops at the first one. IndexOf
         // returns its first occurrence, which is the current character, and the position shown is
         // 1-based.
         foreach (char singleChar in strMeasSetName.ToCharArray())
         {
            int charPos = 0;
            if (singleChar > 127)
            {
               charPos = strMeasSetName.IndexOf(singleChar);
               bSuccess = false;
               MessageBox.Show("Measurement Set Name has an invalid Character: " + singleChar + " at Position: " + (charPos + 1),
                               "Warning",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
               m_measSetTextBox.Focus();
               m_measSetTextBox.Select(charPos, 1);
               break;
            }
         }
         if (bSuccess)
         {
            // The second pass walks the rejected set in its own order, not the name's. A character
            // from the system list can therefore be reported before an earlier comma in the name.
            foreach (char invalidChar in invalidChars)
            {
               int charPos = strMeasSetName.IndexOf(invalidChar);
               if (charPos != -1)
               {
                  bSuccess = false;
                  MessageBox.Show("Measurement Set Name has an invalid Character: " + invalidChar + " at Position: " + (charPos + 1),
                                  "Warning",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Warning);
                  m_measSetTextBox.Focus();
                  m_measSetTextBox.Select(charPos, 1);
                  break;
               }
            }
         }
         return bSuccess;
      }

     private void setCableModelButton_Click(object sender, EventArgs e)
     {
       // Only the bare file name is kept, so the dialog opens in InitialDirectory instead of the
       // last file's folder. After OK, the chosen folder is written to the application settings
       // and saved.
       m_openCableModelFileDialog.FileName = System.IO.Path.GetFileName(m_openCableModelFileDialog.FileName);
       m_openCableModelFileDialog.InitialDirectory = Util.Util.DeterMineCableModelFolder();
       DialogResult dr = m_openCableModelFileDialog.ShowDialog();
       if (dr == DialogResult.OK)
       {
         IControllers.GetIWizardController().OpenCableModel(m_openCableModelFileDialog.FileName);

         string directory = System.IO.Path.GetDirectoryName(m_openCableModelFileDialog.FileName);
         Properties.Settings.Default.m_defaultCableModelFolder = directory;
         Properties.Settings.Default.Save();
        }
     }

      public void SelectMeasurementSetNameTextBox()
      {
         // Puts the caret at the start with nothing highlighted before giving the box focus.
         MeasSetTextBox.SelectionStart = 0;
         MeasSetTextBox.SelectionLength = 0;
         MeasSetTextBox.Select();
      }


    private void m_clearCableModelbutton_Click(object sender, EventArgs e)
    {
      // An empty path is what the controller receives to clear the cable model.
      IControllers.GetIWizardController().OpenCableModel("");
    }

    private void m_cableLengthTextBox_TextChanged(object sender, EventArgs e)
    {
      // Setting Text raises TextChanged again, so the handler is detached while the filtered text
      // is written and then reattached. The caret is clamped to the new length: "12a" with the
      // caret at 3 becomes "12" with the caret at 2.
      int pos = m_cableLengthTextBox.SelectionStart;
      string oldtext = m_cableLengthTextBox.Text;
      StringBuilder strBuilder = new StringBuilder();
      foreach (char ch in oldtext)
      {
        // clip out all characters except the digits 0 .. 9
        if (ch >= '0' && ch <= '9')
          strBuilder.Append(ch);
      }

      m_cableLengthTextBox.TextChanged -= new EventHandler(this.m_cableLengthTextBox_TextChanged);
      m_cableLengthTextBox.Text = strBuilder.ToString();
      if (pos >= m_cableLengthTextBox.Text.Length)  pos = m_cableLengthTextBox.Text.Length;
      m_cableLengthTextBox.SelectionStart = pos;
      m_cableLengthTextBox.TextChanged +=new EventHandler(this.m_cableLengthTextBox_TextChanged);
    }

    private void m_fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // SelectedIndex is -1 when nothing is selected, and that value is passed on unchanged.
      IControllers.GetIWizardController().ChangeCustomFont(m_fontComboBox.SelectedIndex);
    }

    public IControllers IControllers
    {
      get
      {
         return m_controllers;
      }
      set
      {
        m_controllers = value;
      }
    }

    private void m_encryptionCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // The Settings button is enabled only while encryption is checked.
      m_encryptionSettingsButton.Enabled = m_encryptionCheckBox.Checked;
    }

    private void m_encryptionSettingsButton_Click(object sender, EventArgs e)
    {
       // Opens modally, blocking this control until the dialog closes.
       m_encryptionSettingsForm.ShowDialog();
    }
   }
  
}
