/*
 * Starts the editor window through Program.CreateEditor on a temporary folder holding two sample
 * datasets, an empty "sub" folder and a text file that is no dataset. Start keeps every window it
 * opens so Dispose can close and dispose them. Before that, Dispose clears the change flag on
 * Core.Instance(), which every window and test shares. Tests set control values and read the
 * settings model back, or the reverse, and they drive the file list, New and Close. Answering
 * returns the texts of the dialogs it answered, in the order they appeared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.ModelViewController.Controller;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.UserControls.DataSetUserControls;
using WizardSetEditor.Code.View.Forms;
using Xunit;
using static WizardSetEditor.Tests.Dialogs;

namespace WizardSetEditor.Tests
{
    /// <summary>
    /// The editor's start, global parameters, dataset folder, New and Close, through the window
    /// that Program builds. Message boxes are answered by clicking their buttons.
    /// </summary>
    public class EditorStartTests : IDisposable
    {
        /// <summary>
        /// Compared character for character with the texts of the dialogs seen, including the line
        /// break and the space after it.
        /// </summary>
        private const string SaveQuestion = "Data has Changed, Save to File?";
        private const string NoMeasurementsWarning = "A Measurement Set with no Measurements is not allowed.\n"
            + " Please select at least one Measurement in the Measurements Table.";
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "wizard-start-" + Guid.NewGuid().ToString("N"));
        private readonly List<Form> m_forms = new List<Form>();

        public EditorStartTests()
        {
            Directory.CreateDirectory(Path.Combine(m_folder, "sub"));
            File.Copy(Path.Combine(Samples, "power_meter.set"), Path.Combine(m_folder, "power_meter.set"));
            File.Copy(Path.Combine(Samples, "cable_loss.set"), Path.Combine(m_folder, "cable_loss.set"));
            // Neither a folder nor a dataset, so it never appears in the list. The folder test
            // expects three rows here, not four.
            File.WriteAllText(Path.Combine(m_folder, "notes.txt"), "not a dataset");
        }

        public void Dispose()
        {
            // Cleared first so that closing a window which still holds changes goes through
            // without the save question.
            Core.Instance().DataChanged = false;
            foreach (Form form in m_forms)
            {
                form.Close();
                form.Dispose();
            }
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Arguments are passed as on the command line, and a set file path makes the window open
        /// that set. Every window is recorded so Dispose can close it.
        /// </summary>
        private WizardDefEditorForm Start(params string[] args)
        {
            WizardDefEditorForm form = Program.CreateEditor(args);
            m_forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        [Fact]
        public void TheWindowOpensAndOpensTheSetGivenAsArgument()
        {
            WizardDefEditorForm first = Start();
            first.DataSet.FileView.CurrentFullFolder = m_folder;
            // The wizard controller owns the measurement list. AddMeasurement takes the folder and
            // the dataset's row in the file list.
            IWizardController wizard = first.IControllers.GetIWizardController();
            FileViewController files = (FileViewController)first.IControllers.GetIFileViewController();
            // The list's order is not fixed, so the dataset's row is looked up by name.
            int powerMeter = Enumerable.Range(0, files.GetFileCount()).First(i => files.GetFile(i).Name == "power_meter.set");
            Assert.True(wizard.AddMeasurement(m_folder, powerMeter, -1));
            wizard.MeasurementDataSource[0].Name = "Step 1";
            first.GlobalParams.MeasSetTextBox.Text = "Start";
            string setFile = Path.Combine(m_folder, "Start.mdf");
            // Saves what this window built, so the second window can be started on a real set
            // file.
            Assert.True(wizard.SaveMeasSetDef(setFile));

            WizardDefEditorForm editor = Start(setFile);

            // The title carries the opened file's name, the fields and the measurement come back,
            // and opening leaves no pending change.
            Assert.Equal("Wizard Set Editor - Start.mdf", editor.Text);
            Assert.Equal("Start", editor.GlobalParams.MeasSetTextBox.Text);
            Assert.Equal("Step 1", editor.IControllers.GetIWizardController().MeasurementDataSource.Single().Name);
            Assert.Equal(new[] { "Instrument", "Chinese/Japanese", "Korean" },
                editor.GlobalParams.FontComboBox.Items.Cast<CustomFont>().Select(f => f.DisplayName));
            Assert.Equal(15, editor.GlobalParams.CalibrationComboBox.Items.Count);
            Assert.False(Core.Instance().DataChanged);
        }

        [Fact]
        public void GlobalParametersShowTheModelAndChangeIt()
        {
            WizardDefEditorForm form = Start();
            var globalParams = form.GlobalParams;
            SettingsModelImpl settings = Settings(form);

            globalParams.MeasSetTextBox.Text = "Bias Test";
            globalParams.DescTextBox.Text = "Antenna check";
            // Letters typed into the cable length are dropped, so "12a5" becomes "125" in both the
            // box and the model.
            globalParams.CableLengthTextBox.Text = "12a5";
            globalParams.ChangeCableModelCheckBox.Checked = true;
            globalParams.VarNrOfMeasCheckBox.Checked = true;
            globalParams.SkipAndFinishMeasCheckBox.Checked = true;
            globalParams.EncryptionEnabledCheckBox.Checked = true;
            // Index 2 selects GULIM_FONT, which the description box also takes on. Calibration
            // index 3 gives Calibrate_S21.
            globalParams.FontComboBox.SelectedIndex = 2;
            globalParams.CalibrationComboBox.SelectedIndex = 3;
            // The cable model box shows only the file name of the opened model.
            form.IControllers.GetIWizardController().OpenCableModel(Path.Combine(m_folder, "rg58.cblmod"));

            Assert.Equal("Bias Test", settings.MeasurementSetName);
            Assert.Equal("Antenna check", settings.Description);
            Assert.Equal("125", globalParams.CableLengthTextBox.Text);
            Assert.Equal("125", settings.CableLength);
            Assert.True(settings.ChangeCableModelEnabled && settings.VarNrOfMeasEnabled && settings.SkipAndFinishMeasEnabled && settings.EncryptionEnabled);
            Assert.Same(CustomFont.GULIM_FONT, settings.CustomFont);
            Assert.Same(CustomFont.GULIM_FONT.Font, globalParams.DescTextBox.Font);
            Assert.Equal(CalibrationTypeWrapper.CalibrationTypeEnum.Calibrate_S21, settings.CalibrationType);
            Assert.Equal("rg58.cblmod", globalParams.CableModelTextBox.Text);
            Assert.True(Core.Instance().DataChanged);

            Field<Button>(globalParams, "m_clearCableModelbutton").PerformClick();
            Assert.Equal("", globalParams.CableModelTextBox.Text);

            // Clearing the model empties the controls too, and both combo boxes go back to index
            // 0.
            settings.Clear();
            Assert.Equal("", globalParams.MeasSetTextBox.Text);
            Assert.Equal("", globalParams.CableLengthTextBox.Text);
            Assert.False(globalParams.EncryptionEnabledCheckBox.Checked || globalParams.ChangeCableModelCheckBox.Checked);
            Assert.Equal(0, globalParams.FontComboBox.SelectedIndex);
            Assert.Equal(0, globalParams.CalibrationComboBox.SelectedIndex);
        }

        [Fact]
        public void CheckFields_RefusesBadNamesAndCableLengthsOutside3To1500()
        {
            var globalParams = Start().GlobalParams;
            Func<string, string, bool> check = (name, length) =>
            {
                globalParams.MeasSetTextBox.Text = name;
                globalParams.CableLengthTextBox.Text = length;
                bool ok = true;
                // A refusal shows exactly one warning, answered with OK; an accepted entry shows
                // none.
                List<string> warnings = Answering(() => ok = globalParams.CheckFields(), "OK");
                Assert.Equal(ok ? 0 : 1, warnings.Count);
                return ok;
            };

            // An empty length is allowed, and 3 and 1500 are inclusive bounds. An empty name or
            // one with a comma is refused.
            Assert.True(check("Set 1", ""));
            Assert.True(check("Set 1", "3"));
            Assert.True(check("Set 1", "1500"));
            Assert.False(check("Set 1", "2"));
            Assert.False(check("Set 1", "1501"));
            Assert.False(check("", "10"));
            Assert.False(check("Set,1", "10"));
        }

        [Fact]
        public void TheFolderListShowsSubFoldersAndDatasetsAndMovesBetweenFolders()
        {
            FileViewUserControl fileView = Start().DataSet.FileView;
            DataGridView grid = Field<DataGridView>(fileView, "m_filesDataGridView");
            Func<string[]> names = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();

            fileView.CurrentFullFolder = m_folder;
            // The folder is listed first. The datasets are sorted here because their listed order
            // is not fixed.
            Assert.Equal(new[] { "sub", "cable_loss.set", "power_meter.set" }, names().Take(1).Concat(names().Skip(1).OrderBy(n => n)));
            // A folder's size cell is empty, while a dataset shows its size in KB.
            Assert.Equal("", grid.Rows[0].Cells[2].Value);
            Assert.EndsWith("KB", (string)grid.Rows[1].Cells[2].Value);
            Assert.Equal("\\" + Path.GetFileName(m_folder), fileView.CurrentFolder);

            grid.Sort(grid.Columns[1], ListSortDirection.Descending);
            Assert.Equal(new[] { "sub", "power_meter.set", "cable_loss.set" }, names());

            // Row 0 is still "sub" after the sort. Entering it lists nothing, since it is empty.
            Call(fileView, "m_filesDataGridView_CellContentDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(Path.Combine(m_folder, "sub"), fileView.CurrentFullFolder);
            Assert.Empty(names());

            // A .set file whose content is only an empty dataset element still appears once F5
            // reloads the list. Going up then shows the parent's three entries again.
            File.WriteAllText(Path.Combine(m_folder, "sub", "later.set"), "<dataset/>");
            Call(fileView, "m_filesDataGridView_KeyDown", grid, new KeyEventArgs(Keys.F5));
            Assert.Equal(new[] { "later.set" }, names());

            Field<Button>(fileView, "m_folderUpButton").PerformClick();
            Assert.Equal(m_folder, fileView.CurrentFullFolder);
            Assert.Equal(3, names().Length);
        }

        [Fact]
        public void NewOffersToSaveTheChangesThenEmptiesTheSet()
        {
            WizardDefEditorForm form = Start();
            form.GlobalParams.MeasSetTextBox.Text = "Unsaved";

            // Yes: the save is refused (no measurements), so the set stays.
            Assert.Equal(new[] { SaveQuestion, NoMeasurementsWarning }, Answering(form.NewMeasSetDefHandler, "Yes", "OK"));
            Assert.Equal("Unsaved", form.GlobalParams.MeasSetTextBox.Text);

            // Answering No discards the changes: the text box, the model and the title are reset
            // and the change flag is cleared.
            Assert.Equal(new[] { SaveQuestion }, Answering(form.NewMeasSetDefHandler, "No"));
            Assert.Equal("", form.GlobalParams.MeasSetTextBox.Text);
            Assert.Equal("", Settings(form).MeasurementSetName);
            Assert.False(Core.Instance().DataChanged);
            Assert.Equal("Wizard Set Editor", form.Text);

            // Nothing changed: no question.
            Assert.Empty(Answering(form.NewMeasSetDefHandler));
        }

        [Fact]
        public void CloseOffersToSaveTheChangesThenEnds()
        {
            WizardDefEditorForm form = Start();
            form.GlobalParams.VarNrOfMeasCheckBox.Checked = true;
            Button close = Field<Button>(form.MeasSetButtons, "m_buttonClose");

            // Yes tries to save, the empty set is refused, and the window stays open and visible.
            Answering(close.PerformClick, "Yes", "OK");
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);

            // No closes without saving and disposes the window.
            Assert.Equal(new[] { SaveQuestion }, Answering(close.PerformClick, "No"));
            Assert.True(form.IsDisposed);
        }
    }
}
