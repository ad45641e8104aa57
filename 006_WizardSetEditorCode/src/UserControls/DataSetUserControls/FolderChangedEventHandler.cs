using System;

namespace WizardSetEditor.Code.UserControls.DataSetUserControls
{
    /// <summary>
    /// Delegate for then folder to find the dataset in is changed.
    /// Will be called if new folder is selected in folder browser
    /// as well as even if the user clicks open folder button,
    /// when this happens the dataset files will be relisted and the
    /// preview picture updated.
    /// </summary>
    /// <param name="Folder">
    /// The folder to find datasets in.
    /// </param>
    public delegate void FolderChangedEventHandler(string Folder);
}
