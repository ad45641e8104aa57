/*
 * Edits one measurement in a modal-style dialog: it copies the current item of the supplied
 * BindingSource into the text boxes, combo boxes and picture fields, and writes them back to that
 * same object only when Ok passes validation. Hardware settings are not stored directly: each
 * combo box change goes to the IBiasTController, and the controller's change events move the combo
 * boxes back into line. The caller must set BiasTController and SelectedRow before calling
 * SetHandlers, because SetHandlers subscribes to the controller and asks it to load the row's
 * settings. Closing the form, by any route, removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.View.Forms;
using WizardSetEditor.Code.ModelViewController.Controller;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.Util;
using ShowBitmap;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.View.Forms
{
    public partial class MeasurementForm : Form
    {
        /// <summary>
        /// max is the starting value, so a form closed other than through Ok or Cancel still
        /// reports max.
        /// </summary>
        public enum ClosingState { cancelled, confirmed, max };
        /// <summary>
        /// Chooses which control the SelectedMeasurementColumn setter focuses.
        /// </summary>
        public enum SelectedMeasColumn { MeasurementName, MeasurementInstruction, MeasurementBiasTDefault };
        private ClosingState m_closingState = ClosingState.max;
        /// <summary>
        /// Last instruction text with at most five lines; the TextChanged handler falls back to it
        /// when an edit adds a sixth line.
        /// </summary>
        private string m_ApprovedMeasurementInstruction = "";
        private int m_maxWidth = Constants.DEVICE_SCREEN_WIDTH;
        /// <summary>
        /// Source of the edited item; its Current entry is read once, in the constructor.
        /// </summary>
        private BindingSource m_bindingSourceTable;
        /// <summary>
        /// Written to only in the Ok handler, so Cancel leaves the measurement untouched.
        /// </summary>
        private IMeasurement m_measurement;
        /// <summary>
        /// SetUIStrings must run before the calibration SelectedValue is set below, because it
        /// binds the data source that SelectedValue looks up.
        /// </summary>
        public MeasurementForm(BindingSource bindingSourceTable, System.Drawing.Font font)
        {
            InitializeComponent();
            SetUIStrings();
            // set the name and instruction
            m_bindingSourceTable = bindingSourceTable;
            // The cast requires the current item to be a MeasurementImpl; any other type throws
            // InvalidCastException here.
            m_measurement = (MeasurementImpl)m_bindingSourceTable.Current;
            Measurement = m_measurement.Dataset;
            MeasurementName = m_measurement.Name;
            MeasurementInstruction = m_measurement.Instructions;
            m_pictureBitmap = m_measurement.PictureBitmap;
            // Preview needs a picture, so the button starts enabled only when the measurement
            // already has one.
            m_previewPictButton.Enabled = (m_pictureBitmap != null);
            m_instrPictureTextBox.Text = m_measurement.PictureBitmapName;
            m_bitmapGenerator = new BitmapGenerator();
            m_font = font;
            // if we have an instruction bitmap, make the combined bitmap available for preview directly
            if (m_pictureBitmap != null)
            {
                // Built from the name and instruction already loaded above, so these assignments
                // must come first.
                m_combinedBitmap = ImageUtil.GenerateCombinedBitmap(m_bitmapGenerator, m_font,
                                                                    MeasurementName, MeasurementInstruction,
                                                                    m_pictureBitmap);
            }
             // Works because the combo box ValueMember is the dictionary Key, so the stored
             // calibration enum selects the matching entry.
             m_specificCalComboBox.SelectedValue = m_measurement.CalibrationType;
            
        }
        /// <summary>
        /// The subscriptions come before the mediate call so that any mode or level events it
        /// raises for SelectedRow already update the combo boxes; both BiasTController and
        /// SelectedRow must be set before this runs.
        /// </summary>
        public void SetHandlers()
        {
            // subscribe to mode change handlers
            m_biasTController.Bnc1ModeChangedEventHandler += new Bnc1ModeChangedDelegate(Bnc1ModeChanged);
            m_biasTController.Bnc2ModeChangedEventHandler += new Bnc2ModeChangedDelegate(Bnc2ModeChanged);
            m_biasTController.BiasTModeChangedEventHandler += new BiasTModeChangedDelegate(BiasTModeChanged);
            m_biasTController.BiasTLevelChangedEventHandler += new BiasTLevelChangedDelegate(BiasTLevelChanged);
            // propagate BNC and Bias mode setting to GUI
            BiasTController.MediateSettingsForMeasurementIndex(SelectedRow);

        }
        /// <summary>
        /// Fills the combo boxes in a fixed order; the BiasTConversions index mappings depend on
        /// that order, so reordering the Add calls changes which mode each entry selects.
        /// </summary>
        public void SetUIStrings()

        {
            Core core = Core.Instance();
            // Internationalize the control
            m_bnc1Label.Text = core.GetString("bnc1Label");
            m_bnc1ComboBox.Items.Add(core.GetString("bnc1_Choice_0"));
            m_bnc1ComboBox.Items.Add(core.GetString("bnc1_Choice_1"));
            m_bnc1ComboBox.Items.Add(core.GetString("bnc1_Choice_2"));

            m_bnc2Label.Text = core.GetString("bnc2Label");
            m_bnc2ComboBox.Items.Add(core.GetString("bnc2_Choice_0"));
            m_bnc2ComboBox.Items.Add(core.GetString("bnc2_Choice_1"));
            // This fourth bnc1 entry is added after the bnc2 items, so bnc1 ends with four choices
            // and bnc2 with three.
            m_bnc1ComboBox.Items.Add(core.GetString("bnc1_Choice_3"));
            m_bnc2ComboBox.Items.Add(core.GetString("bnc2_Choice_2"));

            m_intDCBiasLabel.Text = core.GetString("IntDCBiasLabel");
            m_intDCBiasComboBox.Items.Add(core.GetString("IntDCBias_Choice_0"));
            m_intDCBiasComboBox.Items.Add(core.GetString("IntDCBias_Choice_1"));
            m_intDCBiasComboBox.Items.Add(core.GetString("IntDCBias_Choice_2"));
            
            m_intDCBiasLabel.Text = core.GetString("IntDCBiasLabel");
            m_intDCBiasLvlVoltlabel.Text = core.GetString("IntDCBiasLevelLabel");

            // Adds one entry per whole volt from the minimum to the maximum level inclusive; each
            // entry is the number followed by the localized volt abbreviation, and its position is
            // what ConvertIndexToBiasTLevel receives.
            for (int i = (int)BiasTInterfaces.minBiasTLevel ; i <= (int)BiasTInterfaces.maxBiasTLevel; i++)
            {
                string voltLevel = i.ToString() + core.GetString("Unit_Volt_Abbr");
                m_intDCBiasLvlComboBox.Items.Add(voltLevel);
            }
            
            // Binding the dictionary shows each Value as text and makes SelectedValue the Key,
            // while SelectedItem is the whole KeyValuePair that the Ok handler unpacks.
            m_specificCalComboBox.DisplayMember = "Value";
            m_specificCalComboBox.ValueMember = "Key";
            m_specificCalComboBox.DataSource = new BindingSource(Core.Instance().CalibrationType.Dictionary, null);


        }

        /// <summary>
        /// Only the name and instruction boxes take the custom font; the other controls keep the
        /// form font.
        /// </summary>
        public void SetNameInstructionFont(CustomFont customfont)
        {
            Font font = customfont.Font;
            m_measurementNametextBox.Font = font;
            m_measurementInstrTextBox.Font = font;
        }
        /// <summary>
        /// Reads and writes the text box directly, so the value is always what is on screen.
        /// </summary>
        public string MeasurementName
        {
            get { return m_measurementNametextBox.Text; }
            set { m_measurementNametextBox.Text = value; }
        }
        public ClosingState MeasFormClosingState
        {
            get { return m_closingState; }
            set { m_closingState = value; }
        }
        public string MeasurementInstruction
        {
            get { return m_measurementInstrTextBox.Text; }
            set { m_measurementInstrTextBox.Text = value; }
        }
        /// <summary>
        /// Kept by the TextChanged handler and used there to restore the text.
        /// </summary>
        public string ApprovedMeasurementInstruction
        {
            get { return m_ApprovedMeasurementInstruction; }
            set { m_ApprovedMeasurementInstruction = value; }
        }
        public string Measurement
        {
            get
            {
                return m_MeasurementTextBox.Text;
            }
            set
            {
                m_MeasurementTextBox.Text = value;
            }
        }
        /// <summary>
        /// Write-only: sets the caret at the start of the chosen text box, or focuses BNC 1 for the
        /// bias column, so the dialog opens on the cell the user picked.
        /// </summary>
        public SelectedMeasColumn SelectedMeasurementColumn
        {
            set
            {
                switch (value)
                {
                    case SelectedMeasColumn.MeasurementName:
                        // set cursor at beginning of text and focus it
                        m_measurementNametextBox.SelectionStart = 0;
                        m_measurementNametextBox.SelectionLength = 0;
                        m_measurementNametextBox.Select();
                        break;
                    case SelectedMeasColumn.MeasurementInstruction:
                        m_measurementInstrTextBox.SelectionStart = 0;
                        m_measurementInstrTextBox.SelectionLength = 0;
                        m_measurementInstrTextBox.Select();
                        break;
                    case SelectedMeasColumn.MeasurementBiasTDefault:
                        m_bnc1ComboBox.Select();
                        break;
                }
            }
        }


        /// <summary>
        /// Nothing is written back unless both checks pass; a failed check leaves the dialog open
        /// with the problem selected.
        /// </summary>
        private void m_okButton_Click(object sender, EventArgs e)
        {
            // The && means that when the name fails, InstructionsValidate does not run, so no
            // trimming happens on that click.
            if (MeasNameValidate() && InstructionsValidate())
            {
                // validate is OK
                MeasFormClosingState = ClosingState.confirmed;
                // store the Bnc and Bias Settings in the data tables
                 BiasTController.StoreMediatedSettings(SelectedRow);
                  // store the name, instructions and the the custom picturein the data table
                m_measurement.Name = MeasurementName;
                // InstructionsValidate has already cut the text to five lines, so the trimmed text
                // is what gets stored.
                m_measurement.Instructions = MeasurementInstruction;
                m_measurement.PictureBitmap = m_pictureBitmap;
                m_measurement.PictureBitmapName = m_instrPictureTextBox.Text;
                // SelectedItem is a KeyValuePair because of the dictionary binding set up in
                // SetUIStrings; only its Key is stored.
                KeyValuePair<CalibrationTypeWrapper.CalibrationTypeEnum, String> calType = (KeyValuePair<CalibrationTypeWrapper.CalibrationTypeEnum, String>) m_specificCalComboBox.SelectedItem;
                m_measurement.CalibrationType =  calType.Key;
                this.Close();
            }
            // if validate went wrong, leave the dialog open
        }

        /// <summary>
        /// Sets the state before Close so the caller sees cancelled; the measurement and the
        /// controller's stored settings stay unchanged.
        /// </summary>
        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            MeasFormClosingState = ClosingState.cancelled;
            this.Close();
        }

        /// <summary>
        /// Rejects any character that is invalid in a file name, plus comma, and reports only the
        /// first hit.
        /// </summary>
        private bool MeasNameValidate()
        {
            bool goodMeasName = true;

            // The check list is the platform's invalid file name characters with a comma appended
            // as the last element.
            char[] invalidCharsPath = System.IO.Path.GetInvalidFileNameChars();
            char[] invalidChars = new char[invalidCharsPath.Length + 1];
            System.Array.Copy(invalidCharsPath, invalidChars, invalidCharsPath.Length);
            invalidChars[invalidChars.Length - 1] = ',';
            string testString = m_measurementNametextBox.Text;
            int foundPos;
            // The loop goes through the invalid characters, not through the name, so the reported
            // character is the first one in the list order that appears. For example, "a,b"
            // reports the comma at position 1 and selects it, when it contains no other invalid
            // character.
            foreach (char c in invalidChars)
            {
                foundPos = testString.IndexOf(c);
                if (foundPos != -1)
                {
                    goodMeasName = false;
                    MessageBox.Show("Measurement Name has an invalid Character: " + c + " at Position: " + foundPos,
                        "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_measurementNametextBox.Focus();
                    m_measurementNametextBox.Select(foundPos, 1);
                    break;
                }
            }

            return goodMeasName;
        }

        /// <summary>
        /// Cuts the instruction text down to five lines instead of rejecting it, and always returns
        /// true.
        /// </summary>
        private bool InstructionsValidate()
        {
            bool goodInstr = true;
            string trimmedInstructions = m_measurementInstrTextBox.Text;
            int lineCount = 0;
            int location = 0;
            // The caret position is kept so it can be put back after the text is replaced.
            int stringPos = m_measurementInstrTextBox.SelectionStart;
            // location is the index of the current character, so at the fifth '\n' it points at
            // that newline.
            foreach (char c in m_measurementInstrTextBox.Text)
            {
                // we search for 5 lines, the Last element of 6 is nothing
                if (c == '\n')
                {
                    lineCount++;
                    // Example with CRLF lines of one letter each: "a\r\nb\r\nc\r\nd\r\ne\r\nf" has
                    // its fifth '\n' at index 14, and Substring(0, 13) gives
                    // "a\r\nb\r\nc\r\nd\r\ne", which drops the "\r\n" pair and everything after
                    // it.
                    if (lineCount > 4)
                    {
                        // we found line 5 we need to cut
                        trimmedInstructions = trimmedInstructions.Substring(0, location - 1);
                        // A caret inside the kept text stays where it was; otherwise it is moved
                        // to the new end.
                        if (stringPos < trimmedInstructions.Length)
                            break;
                        // selection is beyond 5 lines: move cursor to end of string
                        stringPos = trimmedInstructions.Length;
                        break;
                    }
                }
                location++;
            }
            // Text with four or fewer newlines is left as it is, and the caret is not moved.
            if (lineCount > 4)
            {
                m_measurementInstrTextBox.Text = trimmedInstructions;
                m_measurementInstrTextBox.Select(stringPos, 0);
            }
            return goodInstr;
        }

        /// <summary>
        /// Undoes any edit that produces more than five lines by restoring the last approved text;
        /// any other edit becomes the new approved text.
        /// </summary>
        private void m_measurementInstrTextBox_TextChanged(object sender, EventArgs e)
        {
            // only 5 lines allowed
            if (m_measurementInstrTextBox.Lines.Length > 5)
            {
                // This assignment raises TextChanged again; the restored text has at most five
                // lines, so that nested call just records it as approved.
                MeasurementInstruction = ApprovedMeasurementInstruction;
                // Lets the restored text be drawn before the modal message box blocks the UI.
                System.Windows.Forms.Application.DoEvents();
                MessageBox.Show("Only 5 lines are allowed.");
                m_measurementInstrTextBox.Select(0, 0);
            }
            else
                ApprovedMeasurementInstruction = MeasurementInstruction;
        }

        // pass BNC selection to controller
        private void m_bnc1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the controller changes the setting; the combo box shows the result through
            // Bnc1ModeChanged.
            m_biasTController.ChangeBnc1Mode(BiasTConversions.ConvertIndexToBNC1Mode(m_bnc1ComboBox.SelectedIndex));
        }

        // pass BNC selection to controller
        private void m_bnc2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_biasTController.ChangeBnc2Mode(BiasTConversions.ConvertIndexToBNC2Mode(m_bnc2ComboBox.SelectedIndex));
        }

        // pass bias mode selection to controller
        private void m_intDCBiasComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_biasTController.ChangeBiasTMode(BiasTConversions.ConvertIndexToBiasTMode(m_intDCBiasComboBox.SelectedIndex));
        }

        // pass bias level selection to controller
        private void m_intDCBiasLvlComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_biasTController.ChangeBiasTLevel(BiasTConversions.ConvertIndexToBiasTLevel(m_intDCBiasLvlComboBox.SelectedIndex));
        }

        // respond to connector mode settings
        private void Bnc1ModeChanged(BiasTInterfaces.Bnc1Mode bnc1Mode)
        {
            // change combobox entry to new selection if it is different from what the user selected
            // prone to avoid recursion
            int index = BiasTConversions.ConvertBNC1ModeToIndex(bnc1Mode);
            // Setting SelectedIndex raises SelectedIndexChanged, which calls the controller again;
            // skipping an unchanged index stops that loop from repeating.
            if (index != m_bnc1ComboBox.SelectedIndex)
                m_bnc1ComboBox.SelectedIndex = index;
        }
        // respond to connector mode settings
        private void Bnc2ModeChanged(BiasTInterfaces.Bnc2Mode bnc2Mode)
        {
            // change combobox entry to new selection if it is different from what the user selected
            // prone to avoid recursion
            int index = BiasTConversions.ConvertBNC2ModeToIndex(bnc2Mode);
            if (index != m_bnc2ComboBox.SelectedIndex)
                m_bnc2ComboBox.SelectedIndex = index;
        }
        // respond to bias mode settings
        private void BiasTModeChanged(BiasTInterfaces.BiasTMode biasTMode)
        {
            // change combobox entry to new selection if it is different from what the user selected
            // prone to avoid recursion
            int index = BiasTConversions.ConvertBiasTModeToIndex(biasTMode);
            if (index != m_intDCBiasComboBox.SelectedIndex)
                m_intDCBiasComboBox.SelectedIndex = index;
        }

        // respond to biast level change
        private void BiasTLevelChanged(double level)
        {
            // Same guard as the mode handlers: a level that maps to the current index causes no
            // new combo box event.
            int index = BiasTConversions.ConvertBiasTLevelToIndex(level);
            if (index != m_intDCBiasLvlComboBox.SelectedIndex)
                m_intDCBiasLvlComboBox.SelectedIndex = index;

        }

        private int m_selectedRow;
        /// <summary>
        /// Row index passed to the controller to load and store that measurement's BNC and bias
        /// settings.
        /// </summary>
        public int SelectedRow
        {
            get { return m_selectedRow; }
            set { m_selectedRow = value; }
        }

        private IBiasTController m_biasTController;
        /// <summary>
        /// Has to be set before SetHandlers, the combo box handlers or closing; every one of these
        /// uses it.
        /// </summary>
        public IBiasTController BiasTController
        {
            get { return m_biasTController; }
            set { m_biasTController = value; }
        }

        /// <summary>
        /// Runs for Ok, Cancel and any other close; removing a new delegate for the same method and
        /// target takes off the subscription made in SetHandlers.
        /// </summary>
        private void MeasurementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
                BiasTController.Bnc1ModeChangedEventHandler -= new Bnc1ModeChangedDelegate(Bnc1ModeChanged);
                BiasTController.Bnc2ModeChangedEventHandler -= new Bnc2ModeChangedDelegate(Bnc2ModeChanged);
                BiasTController.BiasTModeChangedEventHandler -= new BiasTModeChangedDelegate(BiasTModeChanged);
                BiasTController.BiasTLevelChangedEventHandler -= new BiasTLevelChangedDelegate(BiasTLevelChanged); 
        }

        /// <summary>
        /// The combo boxes update through the controller's change events, not here.
        /// </summary>
        private void m_defaultBncValuesbutton_Click(object sender, EventArgs e)
        {
            m_biasTController.ResetBncSettings();
        }

        private void m_selectPictButton_Click(object sender, EventArgs e)
        {
            // Opens in the last folder chosen, which is saved below after each successful load.
            m_openInstrPictureFileDialog.InitialDirectory = Util.Util.DeterMineBitmapFolder();
            DialogResult result = m_openInstrPictureFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // Any failure from this load or from the resize and conversion steps below
                    // goes to the catch block.
                    m_pictureBitmap = new Bitmap(m_openInstrPictureFileDialog.FileName);
                    // Resolution is adapted first, then the size is capped at m_maxWidth by MAX_PICTURE_HEIGHT,
                    // then the format is converted to 8bpp.
                    ImageUtil.AdaptBitmapResolutionToControl(m_pictureBitmap, this);
                    // shrink bitmap to fit to the form ( width < 640, height < 212)
                    m_pictureBitmap = ImageUtil.ResizeImageMaintainAspectRatio(m_pictureBitmap, m_maxWidth, Constants.MAX_PICTURE_HEIGHT);
                    // convert the bitmap to 8bpp
                    m_pictureBitmap = ImageUtil.ConvertImageTo8bppp(m_pictureBitmap);
                    // make the combined bitmap available for preview
                    m_combinedBitmap = ImageUtil.GenerateCombinedBitmap(m_bitmapGenerator, m_font,
                                                                    MeasurementName, MeasurementInstruction,
                                                                    m_pictureBitmap);
                    m_previewPictButton.Enabled = true;
                    // Only the file name is shown and stored as the picture name; the folder is
                    // kept only as the default for the next browse.
                    m_instrPictureTextBox.Text = m_openInstrPictureFileDialog.SafeFileName;
                    // keep last used directory as default
                    string strDefaultPath = System.IO.Path.GetDirectoryName(m_openInstrPictureFileDialog.FileName);
                    // Saved at once, so the folder is remembered even when the dialog is then
                    // cancelled.
                    Properties.Settings.Default.m_defaultBitmapFolder = strDefaultPath;
                    Properties.Settings.Default.Save();
                }
                catch (System.Exception )
                {
                    // ClearPictures also drops any picture loaded before, so a failed browse
                    // leaves the measurement with no picture when Ok is pressed.
                    MessageBox.Show("could not load bitmap", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ClearPictures();

                }
           }
            
        }

        // preview selected image
        Bitmap m_pictureBitmap;
        /// <summary>
        /// Name, instruction and picture rendered together for preview; it is rebuilt on each
        /// preview click.
        /// </summary>
        Bitmap m_combinedBitmap;
        FormClosedEventHandler m_previewFormClosedHandler;
        /// <summary>
        /// Holds only the latest preview; each click opens a new one, so several can be open at
        /// once.
        /// </summary>
        PreviewImageForm m_previewForm;
        BitmapGenerator m_bitmapGenerator;
        Font m_font;
        /// <summary>
        /// The preview is modeless, so the user can keep editing while it is open.
        /// </summary>
        private void m_previewPictButton_Click(object sender, EventArgs e)
        {
            // A new preview form is made on every click, so one already open is not reused.
            m_previewForm = new PreviewImageForm("Preview Instruction Image");
            // generate in any case (instruction line may have been changed)
            m_combinedBitmap = ImageUtil.GenerateCombinedBitmap(m_bitmapGenerator, m_font,
                                                                    MeasurementName, MeasurementInstruction,
                                                                    m_pictureBitmap);
            m_previewForm.PreviewImage = m_combinedBitmap;
            m_previewForm.Show();
            // The handler is kept in a field so PreviewFormClosed can remove it from whichever
            // preview closes.
            m_previewFormClosedHandler = new FormClosedEventHandler(PreviewFormClosed);
            m_previewForm.FormClosed += m_previewFormClosedHandler;
            
        }

        private void m_clearPictButton_Click(object sender, EventArgs e)
        {
            ClearPictures();
        }

        /// <summary>
        /// After this, Ok stores a null picture and an empty picture name, and Preview stays
        /// disabled until a new picture is loaded.
        /// </summary>
        private void ClearPictures()
        {
            m_pictureBitmap = null;
            m_combinedBitmap = null;
            m_instrPictureTextBox.Text = "";
            m_previewPictButton.Enabled = false;
        }
        /// <summary>
        /// Delegates for the same method and target compare equal, so removing the current field
        /// value also removes the handler attached for an older preview.
        /// </summary>
        private void PreviewFormClosed(Object sender, FormClosedEventArgs e)
        {
            // deregister unhandled event because we destroy preview form (the one closed, which
            // need not be the latest)
            ((Form)sender).FormClosed -= m_previewFormClosedHandler;
            // Cleared even when an older preview is the one that closed, so the field can become
            // null while a newer preview is still open.
            m_previewForm = null;
        }
    }
}
