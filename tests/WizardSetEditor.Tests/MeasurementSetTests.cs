/*
 * Builds an editor window for each test on a temporary folder with four sample datasets and a
 * password-protected one under a .set name. The folder also becomes the default set folder in the
 * settings and the file view's current folder. Helpers pick files in the list by name and press
 * the dataset panel's buttons. MakeSet builds a two-measurement set, and Type answers a password
 * dialog. Tests cover adding, ordering and editing measurements, previews, saving with its checks,
 * opening, encryption and the save offered by New and Close. Answering answers dialogs in order
 * with the given button texts or actions and returns their texts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;
using WizardSetEditor.Code.ModelViewController.View.Forms;
using WizardSetEditor.Code.View.Forms;
using Xunit;
using static WizardSetEditor.Tests.Dialogs;

namespace WizardSetEditor.Tests
{
    /// <summary>
    /// The measurements of a set and saving and opening sets (also from New and Close with a save),
    /// through the window that Program builds, on the safio stand-in's sample datasets.
    /// Dialogs are answered by a timer, with a button's text or an action on the dialog.
    /// </summary>
    public class MeasurementSetTests : IDisposable
    {
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "wizard-sets-" + Guid.NewGuid().ToString("N"));
        private readonly WizardDefEditorForm m_form;
        private readonly IWizardController m_wizard;

        public MeasurementSetTests()
        {
            Directory.CreateDirectory(m_folder);
            foreach (string name in new[] { "power_meter.set", "cable_loss.set", "spectrum_channel_power.set", "unsupported_model.set" })
            {
                File.Copy(Path.Combine(Samples, name), Path.Combine(m_folder, name));
            }
            // A dataset with a password, where the list shows it.
            File.Copy(Path.Combine(Samples, "protected_site.xset"), Path.Combine(m_folder, "protected.set"));
            // The Browse For Folder dialog starts here, so answering OK saves the set into this
            // folder, as the save tests check.
            Properties.Settings.Default.m_defaultMeasSetFolder = m_folder;

            // No arguments, so the window opens with an empty set.
            m_form = Program.CreateEditor(new string[0]);
            m_form.Show();
            m_form.DataSet.FileView.CurrentFullFolder = m_folder;
            m_wizard = m_form.IControllers.GetIWizardController();
        }

        public void Dispose()
        {
            // Clears the shared change flag so the next test starts without pending changes.
            Core.Instance().DataChanged = false;
            m_form.Dispose();
            Directory.Delete(m_folder, true);
        }

        private void Click(string button)
        {
            // Buttons are private fields of the dataset panel. PerformClick runs their Click
            // handlers as a user click would.
            Field<Button>(m_form.DataSet, button).PerformClick();
        }

        private void SelectFile(string name)
        {
            DataGridView files = Field<DataGridView>(m_form.DataSet.FileView, "m_filesDataGridView");
            files.ClearSelection();
            // Single throws unless exactly one row has the name, so a missing file fails here.
            files.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == name).Selected = true;
        }

        private void Add(params string[] names)
        {
            foreach (string name in names)
            {
                // One file at a time, because Add inserts after the selected row and selects the
                // new one, so the names end up in the order given.
                SelectFile(name);
                Click("m_addButton");
            }
        }

        private void SelectRow(int row)
        {
            // Column 1 of the given row; the panel's buttons act on this row.
            m_form.DataSet.MeasSetView.SelectedCell = new Point(1, row);
        }

        private string[] Datasets()
        {
            return m_wizard.MeasurementDataSource.Select(m => m.Dataset).ToArray();
        }

        /// <summary>
        /// A set of two named measurements, the second with a picture.
        /// </summary>
        private void MakeSet(string name)
        {
            Add("power_meter.set", "cable_loss.set");
            m_wizard.MeasurementDataSource[0].Name = "Power";
            m_wizard.MeasurementDataSource[1].Name = "Cable";
            // A blank 64 by 32 picture with its file name, so the set has one measurement with a
            // picture and one without.
            m_wizard.MeasurementDataSource[1].PictureBitmap = new Bitmap(64, 32);
            m_wizard.MeasurementDataSource[1].PictureBitmapName = "probe.png";
            m_form.GlobalParams.MeasSetTextBox.Text = name;
        }

        private static Action<Form> Type(string password)
        {
            return form =>
            {
                // Takes the dialog's first text box, whatever it is, types the password and
                // presses OK.
                Find<TextBox>(form, t => true).Text = password;
                Find<Button>(form, b => b.Text == "OK").PerformClick();
            };
        }

        [Fact]
        public void AddMakesAMeasurementAfterTheSelectedRowAndRefusesUnsupportedDatasets()
        {
            // Adds rows 0 and 1, then selects row 0, so the third dataset goes in at row 1 and
            // becomes the selected row.
            Add("power_meter.set", "cable_loss.set");
            SelectRow(0);
            Add("spectrum_channel_power.set");

            Assert.Equal(new[] { "power_meter.set", "spectrum_channel_power.set", "cable_loss.set" }, Datasets());
            Assert.Equal(1, m_form.DataSet.MeasSetView.SelectedCell.Y);
            // The protected dataset and the unsupported model draw the same refusal and leave the
            // list at three rows.
            foreach (string refused in new[] { "protected.set", "unsupported_model.set" })
            {
                Assert.Equal(new[] { "This Dataset is not supported by the Wizard Editor." },
                    Answering(() => Add(refused), "OK"));
            }
            Assert.Equal(3, Datasets().Length);
        }

        [Fact]
        public void RemoveDeletesTheSelectedRowAndUpAndDownReorder()
        {
            Add("power_meter.set", "cable_loss.set", "spectrum_channel_power.set");

            // The last added row, index 2, is selected. One up brings spectrum_channel_power.set
            // to row 1, and two more bring it to row 0 and then do nothing. Down returns it to row
            // 1.
            Click("m_moveUpButton");
            Assert.Equal(new[] { "power_meter.set", "spectrum_channel_power.set", "cable_loss.set" }, Datasets());
            Click("m_moveUpButton");
            Click("m_moveUpButton");
            Assert.Equal(new[] { "spectrum_channel_power.set", "power_meter.set", "cable_loss.set" }, Datasets());
            Click("m_moveDownButton");
            Assert.Equal(new[] { "power_meter.set", "spectrum_channel_power.set", "cable_loss.set" }, Datasets());

            // Remove takes the selected row, spectrum_channel_power.set at index 1, and marks the
            // set as changed.
            Click("m_removeButton");
            Assert.Equal(new[] { "power_meter.set", "cable_loss.set" }, Datasets());
            Assert.True(Core.Instance().DataChanged);
        }

        [Fact]
        public void EditStoresIntoTheEditedRowOnOkAndNothingOnCancel()
        {
            MakeSet("Edited");
            IMeasurement edited = m_wizard.MeasurementDataSource[1];
            SelectRow(1);

            // The settings come back through the mediating environment's callbacks; OK after a
            // picture preview still stores them into the edited row.
            Answering(() => Click("m_editButton"), (Action<Form>)(form =>
            {
                // Combo indices map to the row's values: BNC1 index 1 gives BNC1MODE_EXT_REF, BNC2
                // index 2 BNC2MODE_INTERNAL_BIAS, bias index 2 BIAS_T_MODE_PORT_2, level index 3
                // gives 15.0 and calibration index 4 Calibrate_S22.
                Field<TextBox>(form, "m_measurementNametextBox").Text = "Cable Loss";
                Field<TextBox>(form, "m_measurementInstrTextBox").Text = "Connect\r\nthe cable";
                Field<ComboBox>(form, "m_bnc1ComboBox").SelectedIndex = 1;
                Field<ComboBox>(form, "m_bnc2ComboBox").SelectedIndex = 2;
                Field<ComboBox>(form, "m_intDCBiasComboBox").SelectedIndex = 2;
                Field<ComboBox>(form, "m_intDCBiasLvlComboBox").SelectedIndex = 3;
                Field<ComboBox>(form, "m_specificCalComboBox").SelectedIndex = 4;
                // Two previews, the newer closed first.
                Field<Button>(form, "m_previewPictButton").PerformClick();
                Field<Button>(form, "m_previewPictButton").PerformClick();
                // OpenForms lists forms in opening order, so Reverse reaches the newest preview
                // first.
                Application.OpenForms.OfType<PreviewImageForm>().Reverse().ToList().ForEach(preview => preview.Close());
                Field<Button>(form, "m_okButton").PerformClick();
            }));

            Assert.Equal("Cable Loss", edited.Name);
            Assert.Equal("Connect\r\nthe cable", edited.Instructions);
            Assert.Equal(BiasTInterfaces.Bnc1Mode.BNC1MODE_EXT_REF, edited.Bnc1Mode);
            Assert.Equal(BiasTInterfaces.Bnc2Mode.BNC2MODE_INTERNAL_BIAS, edited.Bnc2Mode);
            Assert.Equal(BiasTInterfaces.BiasTMode.BIAS_T_MODE_PORT_2, edited.BiasTMode);
            Assert.Equal(15.0, edited.BiasTLevel);
            Assert.Equal(CalibrationTypeWrapper.CalibrationTypeEnum.Calibrate_S22, edited.CalibrationType);
            Assert.Equal("probe.png", edited.PictureBitmapName);
            // Row 0 keeps its BNC1 value, so OK writes only into the row being edited.
            Assert.Equal(BiasTInterfaces.Bnc1Mode.BNC1MODE_EXT_TRIG, m_wizard.MeasurementDataSource[0].Bnc1Mode);

            // The dialog shows the row's settings; "Set to default" brings the defaults back.
            int[] shown = null;
            int[] defaults = null;
            Answering(() => Click("m_editButton"), (Action<Form>)(form =>
            {
                string[] combos = { "m_bnc1ComboBox", "m_bnc2ComboBox", "m_intDCBiasComboBox", "m_intDCBiasLvlComboBox" };
                shown = combos.Select(c => Field<ComboBox>(form, c).SelectedIndex).ToArray();
                Field<Button>(form, "m_defaultBncValuesbutton").PerformClick();
                defaults = combos.Select(c => Field<ComboBox>(form, c).SelectedIndex).ToArray();
                Field<Button>(form, "m_clearPictButton").PerformClick();
                Field<TextBox>(form, "m_measurementNametextBox").Text = "Discarded";
                Field<Button>(form, "m_cancelButton").PerformClick();
            }));

            // The dialog showed the stored indices 1, 2, 2 and 3, and the default button set all
            // four to 0. Cancel then stored neither those, the cleared picture nor the new name.
            Assert.Equal(new[] { 1, 2, 2, 3 }, shown);
            Assert.Equal(new[] { 0, 0, 0, 0 }, defaults);
            Assert.Equal("Cable Loss", edited.Name);
            Assert.Equal(BiasTInterfaces.Bnc1Mode.BNC1MODE_EXT_REF, edited.Bnc1Mode);
            Assert.NotNull(edited.PictureBitmap);
        }

        [Fact]
        public void MeasurementForm_RefusesInvalidNameCharactersAndMoreThanFiveLines()
        {
            MakeSet("Checked");
            SelectRow(0);
            TextBox instructions = null;

            // Answers in order: the action fills the dialog, and OK dismisses the five-line
            // warning. The second action enters a bad name and presses OK, OK dismisses that
            // warning, and Cancel closes the dialog. So seen[1] and seen[3] are the two warnings.
            List<string> seen = Answering(() => Click("m_editButton"), (Action<Form>)(form =>
            {
                instructions = Field<TextBox>(form, "m_measurementInstrTextBox");
                instructions.Text = "1\r\n2\r\n3";
                instructions.Text = "1\r\n2\r\n3\r\n4\r\n5\r\n6";
            }), "OK", (Action<Form>)(form =>
            {
                Field<TextBox>(form, "m_measurementNametextBox").Text = "a,b";
                Field<Button>(form, "m_okButton").PerformClick();
            }), "OK", "Cancel");

            Assert.Equal("Only 5 lines are allowed.", seen[1]);
            // The comma is reported at zero-based position 1 of "a,b".
            Assert.Equal("Measurement Name has an invalid Character: , at Position: 1", seen[3]);
            // Six lines are refused, and the box keeps its last accepted three-line text.
            Assert.Equal("1\r\n2\r\n3", instructions.Text);
            // Cancel leaves the row's name as it was.
            Assert.Equal("Power", m_wizard.MeasurementDataSource[0].Name);
        }

        [Fact]
        public void PreviewShowsTheScreenshotOfADatasetFileAndOfAMeasurementInASavedSet()
        {
            Size shown = Size.Empty;
            // Records the previewed image's size and closes the preview so the click returns.
            Action<Form> look = form => { shown = ((PreviewImageForm)form).PreviewImage.Size; form.Close(); };

            SelectFile("power_meter.set");
            Assert.Equal(new[] { "Preview Dataset" }, Answering(() => Click("m_previewDataSetButton"), look));
            Size shot = shown;
            Assert.False(shot.IsEmpty);

            MakeSet("Shots");
            string file = Path.Combine(m_folder, "Shots.mdf");
            Assert.True(m_wizard.SaveMeasSetDef(file));
            Assert.True(m_form.LoadMeasSet(file));
            SelectRow(0);
            shown = Size.Empty;
            // After saving and opening, row 0 (power_meter.set) previews the same screenshot size
            // as the dataset file did.
            Assert.Equal(new[] { "Preview Measurement" }, Answering(() => Click("m_previewMeasurementButton"), look));
            Assert.Equal(shot, shown);

            SelectFile("protected.set");
            // The protected dataset cannot be loaded for a preview, and only a failure message
            // appears.
            Assert.Equal(new[] { "loading dataset failed" }, Answering(() => Click("m_previewDataSetButton"), "OK"));
        }

        [Fact]
        public void SaveChecksTheSetPointsAtTheFaultyCellAsksForAFolderAndBeforeOverwriting()
        {
            Func<string[], List<string>> save = answers => Answering(m_form.SaveMeasSetDefHandler, answers);
            m_form.GlobalParams.MeasSetTextBox.Text = "Checked";
            // Each save call answers every dialog it raises. The first check refuses a set without
            // measurements.
            Assert.StartsWith("A Measurement Set with no Measurements", save(new[] { "OK" }).Single());

            Add("power_meter.set", "cable_loss.set", "spectrum_channel_power.set");
            m_wizard.MeasurementDataSource[0].Name = "Step";
            // Rows 1 and 2 still have no name, and the view then selects column 1 of row 2.
            Assert.StartsWith("Empty Name Entry", save(new[] { "OK" }).Single());
            Assert.Equal(new Point(1, 2), m_form.DataSet.MeasSetView.SelectedCell);

            m_wizard.MeasurementDataSource[1].Name = "Other";
            m_wizard.MeasurementDataSource[2].Name = "STEP";
            // Names are compared without case, so "Step" and "STEP" clash. The view selects row 2,
            // the second of the pair.
            Assert.StartsWith("Duplicate Name Entry", save(new[] { "OK" }).Single());
            Assert.Equal(new Point(1, 2), m_form.DataSet.MeasSetView.SelectedCell);

            m_wizard.MeasurementDataSource[2].Name = "Third";
            m_form.GlobalParams.EncryptionEnabledCheckBox.Checked = true;
            // With encryption switched on, a set without a password is refused.
            Assert.Equal(new[] { "The Encrypted Measurement Set does not contain a Password." }, save(new[] { "OK" }));
            m_form.GlobalParams.EncryptionEnabledCheckBox.Checked = false;

            string file = Path.Combine(m_folder, "Checked.mdf");
            // Once the checks pass, the save asks for a folder and writes the file named after the
            // set. It then shows that name in the title and clears the change flag.
            Assert.Equal(new[] { "Browse For Folder" }, save(new[] { "OK" }));
            Assert.True(File.Exists(file));
            Assert.Equal("Wizard Set Editor - Checked.mdf", m_form.Text);
            Assert.False(Core.Instance().DataChanged);

            File.WriteAllText(file, "kept");
            // An existing file brings an overwrite question, and No leaves its content untouched.
            Assert.Equal(new[] { "Browse For Folder", "Checked already exists. \n\n Overwrite?" }, save(new[] { "OK", "No" }));
            Assert.Equal("kept", File.ReadAllText(file));
        }

        [Fact]
        public void Save_RefusesASetOverOneMiB()
        {
            string text = File.ReadAllText(Path.Combine(m_folder, "power_meter.set"));
            // 1100 × 1024 = 1,126,400 added ASCII characters, one byte each in UTF-8, push the
            // dataset past 1 MiB (1,048,576 bytes) inside its comments.
            File.WriteAllText(Path.Combine(m_folder, "big.set"),
                text.Replace("<comments>", "<comments>" + new string('x', 1100 * 1024)));
            // Setting the folder again reloads the list so big.set can be selected.
            m_form.DataSet.FileView.CurrentFullFolder = m_folder;
            Add("big.set");
            m_wizard.MeasurementDataSource[0].Name = "Big";
            m_form.GlobalParams.MeasSetTextBox.Text = "Big";

            List<string> seen = Answering(m_form.SaveMeasSetDefHandler, "OK", "OK");

            // The folder question comes first and the size warning second, and no file is written.
            Assert.StartsWith("The Measurement Set to be saved is too large!", seen[1]);
            Assert.False(File.Exists(Path.Combine(m_folder, "Big.mdf")));
        }

        [Fact]
        public void OpenShowsTheSetAsItWasSaved()
        {
            MakeSet("Round Trip");
            SettingsModelImpl settings = Settings(m_form);
            settings.Description = "Antenna check";
            settings.CableLength = "25";
            settings.SkipAndFinishMeasEnabled = true;
            settings.CalibrationType = CalibrationTypeWrapper.CalibrationTypeEnum.Full_2_Port;
            IMeasurement cable = m_wizard.MeasurementDataSource[1];
            cable.Instructions = "Connect\r\nthe cable";
            cable.Bnc2Mode = BiasTInterfaces.Bnc2Mode.BNC2MODE_BIAS_RF;
            cable.BiasTMode = BiasTInterfaces.BiasTMode.BIAS_T_MODE_PORT_1;
            cable.BiasTLevel = 20;
            cable.CalibrationType = CalibrationTypeWrapper.CalibrationTypeEnum.Normalize_S21;
            m_form.GlobalParams.FontComboBox.SelectedIndex = 2;
            string cableModel = Path.Combine(m_folder, "rg58.cblmod");
            File.WriteAllText(cableModel, "cable model");
            m_wizard.OpenCableModel(cableModel);
            string file = Path.Combine(m_folder, "Round Trip.mdf");
            Assert.True(m_wizard.SaveMeasSetDef(file));
            // Changed after saving, so the asserts below pass only if opening replaces these with
            // the saved values.
            m_form.GlobalParams.MeasSetTextBox.Text = "Changed";
            cable.Name = "Changed";

            Assert.True(m_form.LoadMeasSet(file));

            Assert.Equal("Round Trip", m_form.GlobalParams.MeasSetTextBox.Text);
            Assert.Equal("Antenna check", m_form.GlobalParams.DescTextBox.Text);
            Assert.Equal("25", m_form.GlobalParams.CableLengthTextBox.Text);
            Assert.True(m_form.GlobalParams.SkipAndFinishMeasCheckBox.Checked);
            // Each calibration item pairs a type with its display text, and Full_2_Port shows as
            // "Full 2 Port".
            Assert.Equal("Full 2 Port", ((KeyValuePair<CalibrationTypeWrapper.CalibrationTypeEnum, string>)m_form.GlobalParams.CalibrationComboBox.SelectedItem).Value);
            Assert.Equal(new[] { "Power", "Cable" }, m_wizard.MeasurementDataSource.Select(m => m.Name));
            Assert.Equal(new[] { "power_meter.set", "cable_loss.set" }, Datasets());
            IMeasurement loaded = m_wizard.MeasurementDataSource[1];
            Assert.Equal("Connect\r\nthe cable", loaded.Instructions);
            Assert.Equal(BiasTInterfaces.Bnc2Mode.BNC2MODE_BIAS_RF, loaded.Bnc2Mode);
            Assert.Equal(BiasTInterfaces.BiasTMode.BIAS_T_MODE_PORT_1, loaded.BiasTMode);
            Assert.Equal(20.0, loaded.BiasTLevel);
            Assert.Equal(CalibrationTypeWrapper.CalibrationTypeEnum.Normalize_S21, loaded.CalibrationType);
            Assert.Equal("probe.png", loaded.PictureBitmapName);
            // The picture comes back as the full-width strip of the saved screen.
            Assert.Equal(new Size(640, 32), loaded.PictureBitmap.Size);
            // The first measurement had no picture and still has none, and opening leaves no
            // pending change.
            Assert.Null(m_wizard.MeasurementDataSource[0].PictureBitmap);
            Assert.Equal(2, m_form.GlobalParams.FontComboBox.SelectedIndex);
            Assert.Equal("rg58.cblmod", m_form.GlobalParams.CableModelTextBox.Text);
            Assert.False(Core.Instance().DataChanged);

            // Saved again, the set keeps its cable model, though the file it came from is gone.
            File.Delete(cableModel);
            Assert.True(m_wizard.SaveMeasSetDef(file));
            Assert.True(m_form.LoadMeasSet(file));
            Assert.Equal("rg58.cblmod", m_form.GlobalParams.CableModelTextBox.Text);
        }

        [Fact]
        public void PasswordAndSerialNumbersAreKeptInTheEncryptedSetAndAskedForOnOpening()
        {
            MakeSet("Secret");
            m_form.GlobalParams.EncryptionEnabledCheckBox.Checked = true;
            // In the encryption dialog a password is typed, the all-instruments option is switched
            // off and two serial numbers are added one at a time.
            Answering(m_form.GlobalParams.ShowEncryptionSettingButton.PerformClick, (Action<Form>)(form =>
            {
                Field<TextBox>(form, "m_passWordTextBox").Text = "pw";
                Field<CheckBox>(form, "m_allInstrumentsCheckBox").Checked = false;
                foreach (string serial in new[] { "100123", "100777" })
                {
                    Field<ComboBox>(form, "m_serialComboBox").Text = serial;
                    Field<Button>(form, "m_addSerialButton").PerformClick();
                }
                Field<Button>(form, "m_okButton").PerformClick();
            }));
            string file = Path.Combine(m_folder, "Secret.xmdf");
            // An encrypted set is saved with the .xmdf extension instead of .mdf.
            Assert.Equal(new[] { "Browse For Folder" }, Answering(m_form.SaveMeasSetDefHandler, "OK"));
            Assert.True(File.Exists(file));
            // Empties the set so a failed open can be seen to load nothing.
            Assert.True(m_wizard.NewMeasSetDef());

            bool opened = true;
            // The password dialog gets a wrong one, and the refusal is dismissed. Opening returns
            // false and no measurement is loaded.
            Assert.Equal(new[] { "Password", "Invalid Password" }, Answering(() => opened = m_form.LoadMeasSet(file), Type("wrong"), "OK"));
            Assert.False(opened);
            Assert.Empty(m_wizard.MeasurementDataSource);

            // The right password opens the set with encryption on, the saved password,
            // all-instruments off and both serial numbers.
            Answering(() => opened = m_form.LoadMeasSet(file), Type("pw"));
            Assert.True(opened);
            SettingsModelImpl settings = Settings(m_form);
            Assert.True(m_form.GlobalParams.EncryptionEnabledCheckBox.Checked);
            Assert.Equal("pw", settings.PassWord);
            Assert.False(settings.UseAllSerialNumbers);
            Assert.Equal(new[] { "100123", "100777" }, settings.SerialNumbers);

            // Switched off, the set is saved plainly and opens without a password.
            m_form.GlobalParams.EncryptionEnabledCheckBox.Checked = false;
            string plain = Path.Combine(m_folder, "Secret.mdf");
            Assert.True(m_wizard.SaveMeasSetDef(plain));
            Assert.Empty(Answering(() => opened = m_form.LoadMeasSet(plain)));
            Assert.True(opened);
        }

        [Fact]
        public void NewAndCloseSaveTheChangedSetWhenAskedAndStopWhenTheFolderIsCancelled()
        {
            MakeSet("Kept");
            string file = Path.Combine(m_folder, "Kept.mdf");

            // Yes to the save question, then Cancel in the folder dialog: nothing is written and
            // the set is kept.
            Answering(m_form.NewMeasSetDefHandler, "Yes", "Cancel");
            Assert.Equal(2, Datasets().Length);
            Assert.False(File.Exists(file));

            // With OK the set is saved under its own name and only then emptied.
            Answering(m_form.NewMeasSetDefHandler, "Yes", "OK");
            Assert.True(File.Exists(file));
            Assert.Empty(Datasets());

            Assert.True(m_form.LoadMeasSet(file));
            m_wizard.MeasurementDataSource[0].Name = "Renamed";
            // Close answers Yes to save, OK for the folder and Yes to overwrite the existing file,
            // and then the window is disposed.
            Answering(Field<Button>(m_form.MeasSetButtons, "m_buttonClose").PerformClick, "Yes", "OK", "Yes");
            Assert.True(m_form.IsDisposed);
            // Opening through the controller with an empty password shows that the rename reached
            // the file.
            Assert.True(m_wizard.LoadMeasSet(file, ""));
            Assert.Equal("Renamed", m_wizard.MeasurementDataSource[0].Name);
        }
    }
}
