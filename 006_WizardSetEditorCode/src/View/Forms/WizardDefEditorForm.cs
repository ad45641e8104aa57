/*
 * Runs the editor window for measurement set files, passing loading, creating and saving to the
 * wizard controller reached through IControllers. The button control's New, Open and Save events
 * and the window's first show and closing all pass through a few checks first. Before New, Open or
 * close, CheckAndSave offers to save when Core reports changed data, and a failed or cancelled
 * save stops the action. Saving first validates through the shared error provider, then asks for a
 * folder and writes name plus extension there. The title bar follows the file that was last loaded
 * or saved.
 */
using System.Windows.Forms;
using WizardSetEditor.Code.View.Forms;
using WizardSetEditor.Code.UserControls;
using System.IO;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Properties;
using WizardSetEditor.Code.ModelViewController.View.Forms;
using WizardSetEditor.Code.Util;
using Report.Code.ModelViewController.View.Forms;
using System.ComponentModel;
using System;

namespace WizardSetEditor.Code.View.Forms
{
    public class WizardDefEditorForm : Form
    {
        #region Fields (8)

        private System.ComponentModel.IContainer components;
        private GlobalParamsUserControl m_globalParamsUserControl;
        private MeasSetButtonsUserControl m_measSetButtonsUserControl;
        private DataSetUserControl m_dataSetUserControl;
        /// <summary>
        /// The handlers call through it without a null check, so it has to be assigned before the
        /// user can trigger New, Open, Save or closing.
        /// </summary>
        private IControllers m_controllers;
        /// <summary>
        /// Set by the caller before the form is shown; the Shown handler loads it once and then
        /// clears it.
        /// </summary>
        private string m_initialMeasurementSet = null;
        /// <summary>
        /// Reused for every open; its FileName is cleared after each use.
        /// </summary>
        private OpenFileDialog m_openMeasSetFileDialog;
        private FolderBrowserDialog m_saveMeasSetfolderBrowserDialog;

        #endregion Fields

        #region Constructors (1)

        public WizardDefEditorForm()
        {
            // Subscribed after InitializeComponent because MeasSetButtons returns the control
            // created there and is null before it.
            this.InitializeComponent();
            this.MinimizeBox = false;
            MeasSetButtons.NewMeasSetDef += new WizardSetEditor.Code.UserControls.NewMeasSetDefEventHandler(NewMeasSetDefHandler);
            MeasSetButtons.OpenMeasSetDef += new WizardSetEditor.Code.UserControls.OpenMeasSetDefEventHandler(OpenMeasSetDefHandler);
            MeasSetButtons.SaveMeasSetDef += new WizardSetEditor.Code.UserControls.SaveMeasSetDefEventHandler(SaveMeasSetDefHandler);
        }

        #endregion Constructors

        #region Methods (9)

        // Public Methods (5) 

        public bool LoadMeasSet(string filename)
        {
            FileInfo fileInfo = new FileInfo(filename);
            bool succes = false;
            if (fileInfo.Exists)
            {
                string pass = string.Empty;
                succes = true;
               
                // Only an exact, case-sensitive ".xmdf" extension prompts for a password; for
                // other files pass stays empty. Cancelling the prompt fails the load without
                // calling the controller.
                if (fileInfo.Extension == ".xmdf")
                {
                    succes = (PassWordForm.ShowDialog(ref pass) == DialogResult.OK);
                }
                if (succes)
                {
                    succes = this.IControllers.GetIWizardController().LoadMeasSet(filename, pass);
                }
            }
            // A missing file, a cancelled password or a failed load resets the title, so an
            // earlier file name does not stay in the title bar.
            if (succes)
            {
                ChangeTitleFormText(filename);
            }
            else
            {
                ChangeTitleFormText("");
            }
            return succes;
        }

        public void NewMeasSetDefHandler()
        {
            // Stops only when the user agreed to save and that save failed or was cancelled;
            // answering No continues without saving.
            bool ret = CheckAndSave();
            if (ret)
                ret = this.IControllers.GetIWizardController().NewMeasSetDef();
            if (ret)
                ChangeTitleFormText("");
        }

        public void OpenMeasSetDefHandler()
        {
            bool ret = CheckAndSave();
            if (ret)
            {
                // Keeps only the file-name part so a stored full path does not override the
                // measurement-set starting folder.
                m_openMeasSetFileDialog.InitialDirectory = WizardSetEditor.Code.Util.Util.DeterMineMeasSetFolder();
                m_openMeasSetFileDialog.FileName = Path.GetFileName(m_openMeasSetFileDialog.FileName);
                DialogResult result = m_openMeasSetFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    LoadMeasSet(m_openMeasSetFileDialog.FileName);
                    // The folder is remembered whether or not the load succeeded, since
                    // LoadMeasSet's result is not checked here.
                    string dir = Path.GetDirectoryName(m_openMeasSetFileDialog.FileName);
                    Properties.Settings.Default.m_defaultMeasSetFolder = dir;
                    Properties.Settings.Default.Save();
                }
                m_openMeasSetFileDialog.FileName = "";
            }
        }

        public void SaveMeasSetDefHandler()
        {
            CheckFieldsAndSave();
        }

        /// <summary>
        /// Null or empty gives the bare title; otherwise only the name part is shown, e.g.
        /// D:\Sets\Demo.mdf gives "Wizard Set Editor - Demo.mdf".
        /// </summary>
        public void ChangeTitleFormText(string text)
        {
            if (text == "" || text == null)
            {
                this.Text = "Wizard Set Editor";
                return;
            }
            this.Text = "Wizard Set Editor - " + new FileInfo(text).Name;
        }

        // Private Methods (4) 

        private bool CheckAndSave()
        {
            // True when nothing changed or the user declines to save; only a Yes answer makes the
            // result depend on validation and the save dialog.
            bool continueProcess = true;

            if (Core.Instance().DataChanged) 
                if (MessageBox.Show("Data has Changed, Save to File?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                continueProcess = CheckFieldsAndSave();

            return continueProcess;
        }

        private bool CheckFieldsAndSave()
        {
              // Runs before any of the checks below reads the error provider.
              IControllers.GetIWizardController().PreSaveEvent();
            bool ret = true;
            WizardErrorProvider errorProvider = Core.Instance().ErrorProvider;
              

            // Each check runs only while ret is still true, so at most one warning appears, in
            // this order: no measurements, global fields, password, empty name, duplicate name.
            if (ret && errorProvider.AreMeasurementsInSet == false)
            {
                string error = "A Measurement Set with no Measurements is not allowed.\n Please select at least one Measurement in the Measurements Table.";
                MessageBox.Show(error, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ret = false;
            }
               

            if (ret && !m_globalParamsUserControl.CheckFields()) 
                ret = false;
            if (ret && errorProvider.HasPasswordError)
            {
                MessageBox.Show("The Encrypted Measurement Set does not contain a Password.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ret = false;
            }

            if (ret && errorProvider.HasEmptyNameLineNumber())
            {
                // Selects column 1 of the reported row in the measurements view so the entry named
                // in the message is highlighted.
                System.Drawing.Point pt = new System.Drawing.Point(1, errorProvider.EmptyNameLineNumber);
                m_dataSetUserControl.MeasSetView.SelectedCell = pt;
                string error = "Empty Name Entry found in Measurements Table. \nPlease correct the blue highlighted Entry in the Measurements Table.";
                MessageBox.Show(error, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ret = false;
            }
            if (ret && errorProvider.HasDuplicateLineNumbers())
            {
                System.Drawing.Point pt = new System.Drawing.Point(1, errorProvider.DuplicateNameLineNumber);
                m_dataSetUserControl.MeasSetView.SelectedCell = pt;
                string error = "Duplicate Name Entry found in Measurements Table. \nPlease correct the blue highlighted Entry in the Measurements Table.";
                MessageBox.Show(error, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ret = false;
            }

            if (ret)
            {
                // ret is true on entry, as SaveMeasSet expects, and comes back false if the folder
                // dialog is cancelled, overwrite is refused or the controller's save fails.
                SaveMeasSet(ref ret);
            }

            return ret;
        }

        /// <summary>
        /// Places the three user controls and wires Shown and FormClosing to the handlers below;
        /// the fixed border and the size limits keep the window width at 995 pixels while its
        /// height can vary between 660 and 800.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardDefEditorForm));
            this.m_openMeasSetFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_saveMeasSetfolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.m_dataSetUserControl = new WizardSetEditor.Code.UserControls.DataSetUserControl();
            this.m_measSetButtonsUserControl = new WizardSetEditor.Code.UserControls.MeasSetButtonsUserControl();
            this.m_globalParamsUserControl = new WizardSetEditor.Code.UserControls.GlobalParamsUserControl();
            this.SuspendLayout();
            // 
            // m_openMeasSetFileDialog
            // 
            this.m_openMeasSetFileDialog.Filter = "Measurement Set files (*.mdf;*.xmdf)|*.mdf;*.xmdf";
            // 
            // m_dataSetUserControl
            // 
            this.m_dataSetUserControl.IControllers = null;
            this.m_dataSetUserControl.Location = new System.Drawing.Point(7, 346);
            this.m_dataSetUserControl.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            this.m_dataSetUserControl.Name = "m_dataSetUserControl";
            this.m_dataSetUserControl.Size = new System.Drawing.Size(955, 395);
            this.m_dataSetUserControl.TabIndex = 21;
            // 
            // m_measSetButtonsUserControl
            // 
            this.m_measSetButtonsUserControl.Location = new System.Drawing.Point(833, 12);
            this.m_measSetButtonsUserControl.Name = "m_measSetButtonsUserControl";
            this.m_measSetButtonsUserControl.Size = new System.Drawing.Size(81, 115);
            this.m_measSetButtonsUserControl.TabIndex = 20;
            // 
            // m_globalParamsUserControl
            // 
            this.m_globalParamsUserControl.IControllers = null;
            this.m_globalParamsUserControl.Location = new System.Drawing.Point(7, 0);
            this.m_globalParamsUserControl.Name = "m_globalParamsUserControl";
            this.m_globalParamsUserControl.Size = new System.Drawing.Size(686, 352);
            this.m_globalParamsUserControl.TabIndex = 19;
            // 
            // WizardDefEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(989, 737);
            this.Controls.Add(this.m_dataSetUserControl);
            this.Controls.Add(this.m_measSetButtonsUserControl);
            this.Controls.Add(this.m_globalParamsUserControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(995, 800);
            this.MinimumSize = new System.Drawing.Size(995, 660);
            this.Name = "WizardDefEditorForm";
            this.Text = "Wizard Set Editor";
            this.Shown += new System.EventHandler(this.WizardFormShowingFirstTime);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WizardFormClosing);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The caller passes succes as true, and this method only ever lowers it. Cancelling the
        /// folder dialog lowers it too, so callers do not continue as if saved.
        /// </summary>
        private void SaveMeasSet(ref bool succes)
        {
            FolderBrowserDialog dial = m_saveMeasSetfolderBrowserDialog;

            // The name comes straight from the measurement-set text box and the extension from the
            // encryption setting, so name Demo with encryption on and folder D:\Sets gives
            // D:\Sets\Demo.xmdf.
            string localMeasSetName = m_globalParamsUserControl.MeasSetTextBox.Text;
            string extension;
            if (IControllers.GetIWizardController().IsEncrytionEnabled())
            {
                extension = ".xmdf";
            }
            else
            {
                extension = ".mdf";
            }

            //Forces the SaveMeasSET Dialog to reside in MeasurementSets Folder
            dial.SelectedPath = WizardSetEditor.Code.Util.Util.DeterMineMeasSetFolder();

               dial.Description = "Select a location for the file " + localMeasSetName + extension;
            DialogResult result = dial.ShowDialog();

            if (result == DialogResult.OK)
            {
                string folder = dial.SelectedPath;
                string file = folder + Path.DirectorySeparatorChar + localMeasSetName + extension;

                // Answering No leaves the existing file untouched and fails the save; Yes falls
                // through and the controller receives the full path.
                if (File.Exists(file))
                {
                    DialogResult res = MessageBox.Show(localMeasSetName + " already exists. \n\n Overwrite?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.No)
                    {
                        succes = false;
                    }
                }
                if (succes)
                {
                    succes = this.IControllers.GetIWizardController().SaveMeasSetDef(file);
                    // The title and the remembered folder change only after the controller reports
                    // success.
                    if (succes)
                    {
                        ChangeTitleFormText(file);
                        Properties.Settings.Default.m_defaultMeasSetFolder = folder;
                        Properties.Settings.Default.Save();
                    }
                }
            }
            else
            {
                succes = false;
            }
        }

        #endregion Methods

        #region Other Methods (3)

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        // Private Methods (2) 

        private void WizardFormClosing(object sender, FormClosingEventArgs e)
        {
            // A failed or cancelled save cancels the close, so the window and its unsaved data
            // stay open.
            bool proceed = CheckAndSave();
            if (!proceed)
            {
                e.Cancel = true;
            }
            // Tests e.Cancel rather than proceed, so a close already cancelled elsewhere also
            // skips the shutdown, which runs only when the window is going to close.
            if (!e.Cancel)
            {
                IControllers.GetIBiasTController().ShutDown();
            }
        }

        private void WizardFormShowingFirstTime(object sender, System.EventArgs e)
        {
            // Null or empty means no file was given; clearing the value after loading keeps a
            // later Shown event from loading it again.
            if (InitialMeasurementSet != null && InitialMeasurementSet.CompareTo("") != 0)
            {
                LoadMeasSet(InitialMeasurementSet);
                InitialMeasurementSet = null;
            }
        }

        #endregion Other Methods

        #region Pros (5)

        // Public Pros (5) 

        public GlobalParamsUserControl GlobalParams
        {
            get
            {
                return m_globalParamsUserControl;
            }
        }

        /// <summary>
        /// Hidden from the designer's property grid, and write-only from outside because the getter
        /// is private.
        /// </summary>
        [Browsable(false)]
        public string InitialMeasurementSet
        {
            private get
            {
                return m_initialMeasurementSet;
            }
            set
            {
                this.m_initialMeasurementSet = value;
            }
        }

        public MeasSetButtonsUserControl MeasSetButtons
        {
            get
            {
                return m_measSetButtonsUserControl;
            }
        }

        public DataSetUserControl DataSet
        {
            get
            {
                return m_dataSetUserControl;
            }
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

        #endregion Pros

       
    }
}
