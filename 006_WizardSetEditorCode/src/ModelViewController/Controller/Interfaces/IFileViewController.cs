/*
 * Lists the files of a chosen folder, binds that listing to a BindingSource and returns one entry
 * by its index.
 */
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.Controller.Interfaces
{
    public interface IFileViewController
    {
        void ChangeFolder(string newFolder);
        void ConnectDataSource(BindingSource dataSource);
        IFileEntry GetFile(int indexFile);
    }
}
