/*
 * Lists the loaded GPX files, shows all their GPS records in one grid, and turns button clicks
 * into calls on the controller's KmzController and SettingsControl. SetController must run before
 * any button is clicked. UpdateFileView, ReportError and SaveCompleted are the public entry points
 * for pushing results back into the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GeoTagMapping.Code.Model;
using GeoTagMapping.Code.Model.Gpx;
using GeoTagMapping.Code.Controller;

namespace GeoTagMapping.Code.View
{
    public partial class MainView : Form, ICoverageMappingView
    {
        private Controller.Controller mControl;

        public MainView()
        {
            InitializeComponent();
        }

        public void SetController(Controller.Controller control)
        {
            mControl = control;
        }

        /// <summary>
        /// Rebuilds both views from scratch on each call. The list box gets each file name, and the
        /// grid binds to a fresh list that joins every file's records in dictionary order.
        /// </summary>
        public void UpdateFileView(Model.Model model)
        {
            listGpxFiles.Items.Clear();

            List<GpsInfo> gpsInfoList = new List<GpsInfo>();
            
            foreach(IFileEntry file in model.Files.Values)
            {
                listGpxFiles.Items.Add(file.FileName);
                gpsInfoList.AddRange(file.GetGpsInfoList());
            }

            dgGpsPositions.DataSource = gpsInfoList;

            // Columns are generated from GpsInfo's public properties when the data source is set.
            // If one of these names is missing, the lookup yields no column and the assignment
            // throws. Enabled is made editable so the ticks are written to the bound GpsInfo
            // objects.
            dgGpsPositions.Columns["Enabled"].ReadOnly = false;
            dgGpsPositions.Columns["Enabled"].Width = 60;
            dgGpsPositions.Columns["Latitude"].Width = 100;
            dgGpsPositions.Columns["Longitude"].Width = 100;
            dgGpsPositions.Columns["Level"].Width = 80;
            dgGpsPositions.Columns["Name"].Width = 125;
            dgGpsPositions.Columns["Description"].Width = 125;
        }

        public void ReportError(string error)
        {
            MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btRemoveGpx_Click(object sender, EventArgs e)
        {
            // The names are copied out of the selection before the controller runs, so the list
            // passed on stays fixed even if the list box is refilled during the call.
            ListBox.SelectedObjectCollection items = listGpxFiles.SelectedItems;

            List<string> fileNames = new List<string>();

            foreach(object obj in items)
            {
                fileNames.Add(obj.ToString());
            }

            mControl.KmzController.RemoveFiles(fileNames);
        }

        private void btAddGpx_Click(object sender, EventArgs e)
        {
            DialogResult result = ofdAddFile.ShowDialog();

            if(result == DialogResult.OK)
            {
                foreach(string name in ofdAddFile.FileNames)
                {
                    mControl.KmzController.AddFile(name);
                }
            }
        }

        private void btSettings_Click(object sender, EventArgs e)
        {
            mControl.SettingsControl.ShowView();
        }

        private void btSaveAsKmz_Click(object sender, EventArgs e)
        {
            // Prefills the dialog with the controller's suggested name. Cancelling leaves the
            // controller untouched.
            sfdSaveKmz.FileName = mControl.KmzController.DefaultSaveName;
            DialogResult result = sfdSaveKmz.ShowDialog();

            if(result == DialogResult.OK)
            {
                mControl.KmzController.Save(sfdSaveKmz.FileName);
            }
        }

        /// <summary>
        /// Opens the saved file with the program the shell associates with its extension.
        /// ErrorDialog lets Windows show its own message if that fails, and any exception is also
        /// reported here. Disposing the Process only frees its handle, so the started program keeps
        /// running.
        /// </summary>
        public void SaveCompleted(string fileName)
        {
            try
            {
                using (System.Diagnostics.Process start = new System.Diagnostics.Process())
                {
                    start.StartInfo.FileName = fileName;
                    start.StartInfo.ErrorDialog = true;
                    start.Start();
                }
            }
            catch(Exception error)
            {
                ReportError("Not possible to start " + fileName + ". Reason: " + error.Message);
            }                
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
