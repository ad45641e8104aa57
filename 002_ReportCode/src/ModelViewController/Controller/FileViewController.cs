/*
 * Hands the form's file view control a shared FileEntriesDataSource and keeps that data source's
 * selected folder in step with the folder chosen in the control.
 */
using Report.Code.ModelViewController.Controller.Interfaces;
using Report.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.Model;
using Report.Code.ModelViewController.View.Forms;
using Report.Code.ModelViewController.View.UserControls.DataSetUserControls;

namespace Report.Code.ModelViewController.Controller
{
	internal class FileViewController : IController
	{
		public FileViewController(MeasReportGenForm form, FileEntriesDataSource fileDataSource)
		{
            m_form = form;
			m_fileDataSource = fileDataSource;
		}

		#region IController Members

		public void Connect()
		{
            m_form.fileViewUserControl.FolderChanged += new FolderChangedEventHandler(OnFolderChanged);

            m_form.fileViewUserControl.DataSource = m_fileDataSource;
		}

		#endregion

        /// <summary>
        /// Runs on each FolderChanged event and passes the folder string on as given, with no check
        /// for null or empty.
        /// </summary>
        private void OnFolderChanged(string newFolder)
        {
            m_fileDataSource.SelectedFolder = newFolder;
        }

		/// <summary>
		/// Both references come from the constructor and are not replaced, so Connect and
		/// OnFolderChanged work on the same objects.
		/// </summary>
		private FileEntriesDataSource	m_fileDataSource;
		private MeasReportGenForm	 	m_form;
	} // FileViewController
}
