/*
 * Starts the editor: Main sets up Windows Forms and runs the window that CreateEditor builds, and
 * shows any exception from either as a fatal error. CreateEditor makes one Model and one
 * Controllers object, gives the model to the wizard and file-view controllers, and gives the same
 * controllers to the form, its data set part and its global parameters part. It then binds the
 * global parameter controls to the model's settings and connects the wizard controller only after
 * all of this is in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Controller;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.UserControls;
using WizardSetEditor.Code.Util;
using WizardSetEditor.Code.View.Forms;

namespace WizardSetEditor
{
    /// <summary>
    /// main (MVC, 'composition point')
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// main entry-point; the optional first argument is a measurement set (.mdf, .xmdf) to open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Both calls have to come before any window exists, which is why they precede
                // CreateEditor; SetCompatibleTextRenderingDefault throws once a control has been
                // created.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Blocks until the main window closes.
                Application.Run(CreateEditor(args));
            }
            catch (Exception e)
            {
                // This is reached for exceptions thrown while the editor is built as well as from
                // the running window, and the program then ends.
                MessageBox.Show("Unknown Error occurred:" + ExceptionInformation.GetBaseExceptionInformation(e), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates the controllers, the model and the editor's window, and joins them.
        /// </summary>
        internal static WizardDefEditorForm CreateEditor(string[] args)
        {
            Controllers controllers = new Controllers();
            Model model = new Model();
            // Both controllers get the same Model instance, so a change made through one is seen
            // by the other.
            controllers.GetWizardController().SetModel(model);
            controllers.GetFileViewController().SetModel(model);

            WizardDefEditorForm form = new WizardDefEditorForm();
            form.IControllers = controllers;
            form.DataSet.IControllers = controllers;

            GlobalParamsUserControl globalParams = form.GlobalParams;
            globalParams.IControllers = controllers;
            SettingsModelImpl settings = model.GetSettingsModelImpl();
            globalParams.FontComboBox.DataSource = model.GetFontBindingSource();
            // Calibration items are shown by their Value and selected by their Key, and both
            // members are set before DataSource.
            globalParams.CalibrationComboBox.DisplayMember = "Value";
            globalParams.CalibrationComboBox.ValueMember = "Key";
            globalParams.CalibrationComboBox.DataSource = model.GetCalTypesBindingSource();
            List<Binding> bindings = new List<Binding>();
            // These bindings use Never, so they only carry settings into the control and the
            // chosen font and the cable model name are not written back through them. The
            // OnPropertyChanged bindings write every edit to settings at once.
            bindings.Add(globalParams.FontComboBox.DataBindings.Add("SelectedItem", settings, "CustomFont", false, DataSourceUpdateMode.Never));
            bindings.Add(globalParams.MeasSetTextBox.DataBindings.Add("Text", settings, "MeasurementSetName", false, DataSourceUpdateMode.OnPropertyChanged));
            bindings.Add(globalParams.DescTextBox.DataBindings.Add("Text", settings, "Description", false, DataSourceUpdateMode.OnPropertyChanged));
            bindings.Add(globalParams.CableModelTextBox.DataBindings.Add("Text", settings, "CableModelFileNameNoPath", false, DataSourceUpdateMode.Never));
            bindings.Add(globalParams.CableLengthTextBox.DataBindings.Add("Text", settings, "CableLength", false, DataSourceUpdateMode.OnPropertyChanged));
            bindings.Add(globalParams.EncryptionEnabledCheckBox.DataBindings.Add("Checked", settings, "EncryptionEnabled", false, DataSourceUpdateMode.OnPropertyChanged));
            bindings.Add(globalParams.SkipAndFinishMeasCheckBox.DataBindings.Add("Checked", settings, "SkipAndFinishMeasEnabled", false, DataSourceUpdateMode.OnPropertyChanged));
            bindings.Add(globalParams.VarNrOfMeasCheckBox.DataBindings.Add("Checked", settings, "VarNrOfMeasEnabled", false, DataSourceUpdateMode.OnPropertyChanged));
            bindings.Add(globalParams.ChangeCableModelCheckBox.DataBindings.Add("Checked", settings, "ChangeCableModelEnabled", false, DataSourceUpdateMode.OnPropertyChanged));
            // Mono's bindings follow "<Property>Changed" events only, not PropertyChanged: a
            // changed value is read into its control here, unless the control already shows it.
            settings.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                foreach (Binding binding in bindings)
                {
                    // The && restricts the reflection lookups to bindings of the changed property,
                    // so GetProperty on settings always finds it. The equality check stops an edit
                    // that has just been written to settings from being read back into the control
                    // that made it.
                    if (binding.BindingMemberInfo.BindingField == e.PropertyName &&
                        !Equals(binding.Control.GetType().GetProperty(binding.PropertyName).GetValue(binding.Control, null),
                                settings.GetType().GetProperty(e.PropertyName).GetValue(settings, null)))
                    {
                        binding.ReadValue();
                    }
                }
            };
            // The encryption settings control works on the same settings object as the bindings
            // above.
            globalParams.EncryptionSettings.SettingsModel = settings;
            globalParams.RegisterCallbacks();

            controllers.GetWizardController().Connect();

            if (args.Length > 0)
            {
                // Only the first argument is read, and any later ones are ignored.
                form.InitialMeasurementSet = args[0];
            }
            return form;
        }
    }
}
