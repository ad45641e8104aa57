namespace Report.Code.ModelViewController.Model
{
    /// <summary>
    /// The report's file entry also serves as a row of this editor's file list.
    /// </summary>
    partial class FileEntryImpl : WizardSetEditor.Code.ModelViewController.Model.Interfaces.IFileEntry
    {
    }
}
