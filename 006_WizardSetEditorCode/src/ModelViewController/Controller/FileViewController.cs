using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.Controller
{
    /// <summary>
    /// Fills the model's list of sub-folders and dataset files for the folder chosen in the file
    /// view, and hands out its entries by row.
    /// </summary>
    public class FileViewController : IFileViewController
    {
        private FileEntriesDataSource m_fileEntriesDataSource;

        public FileViewController()
        {
        }

        internal void SetModel(Model.Model model)
        {
            this.m_fileEntriesDataSource = model.GetFileEntriesDataSource();
        }

        public void ChangeFolder(string newFolder)
        {
            this.m_fileEntriesDataSource.SelectedFolder = newFolder;
        }

        public void ConnectDataSource(BindingSource dataSource)
        {
            dataSource.DataSource = this.m_fileEntriesDataSource;
        }

        public IFileEntry GetFile(int indexFile)
        {
            return this.m_fileEntriesDataSource[indexFile];
        }

        public int GetFileCount()
        {
            return this.m_fileEntriesDataSource.Count;
        }
    }
}
